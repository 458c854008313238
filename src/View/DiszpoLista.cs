/*
 * Fills a three-column list with the dispatch orders from getKommisio. Enter, double-click or the
 * green button fetch the selected order's product with selectDispo and show it in a modal
 * TermekView. Escape and the red button close the form. Program holds a reference to the form from
 * Load until Closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro.View
{
	/// <summary>
	/// A kiadhato diszpok listaja (GET_KOMMISIO). A kivalasztott diszpo (SELECT_DISPO) termekei a
	/// TermekView-ban jelennek meg; a szerver REDIRECT valasza a Program-on at zarja be vagy
	/// tolti ujra ezt a listat.
	/// </summary>
	public class DiszpoLista : Form
	{
		private ListView listView1;
		private ColumnHeader diszposzamColumn;
		private ColumnHeader vevoRendelesSzamColumn;
		private ColumnHeader tetelekSzamaColumn;
		private Button kivalasztButton;
		private Button visszaButton;

		public DiszpoLista()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// Betolti a listat; false, ha nincs mit mutatni (hiba vagy nincs diszpo).
		/// </summary>
		public bool loadList()
		{
			object lista = Program.getPC().getKommisio();
			// Rows are cleared before the null check, so a failed reload leaves an empty list
			// rather than stale rows.
			this.listView1.Items.Clear();
			if (lista == null)
			{
				return false;
			}
			foreach (DiszpoModel diszpo in (List<DiszpoModel>)lista)
			{
				ListViewItem item = new ListViewItem(diszpo.diszposzam);
				item.SubItems.Add(diszpo.vevo_rendeles_szam);
				item.SubItems.Add(diszpo.tetelek_szama);
				this.listView1.Items.Add(item);
			}
			// An empty but non-null list still returns true, so the form can open with no rows.
			// Preselecting row 0 lets Enter work at once.
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
			return true;
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy diszpót!");
				return;
			}
			// MultiSelect is off, so there is at most one selected index. The first column's text
			// is the diszposzam sent to selectDispo.
			string diszposzam = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
			TermekModel model = Program.getPC().selectDispo(diszposzam);
			// A null model opens nothing, and the list stays as it is.
			if (model == null)
			{
				return;
			}
			TermekView termekView = new TermekView();
			termekView.setModel(model);
			termekView.ShowDialog();
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			this.kivalaszt();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// KeyPreview is set, so the form sees Enter and Escape before the focused list does.
		/// </summary>
		private void DiszpoLista_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.kivalaszt();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void DiszpoLista_Load(object sender, EventArgs e)
		{
			Program.setDiszpoLista(this);
		}

		private void DiszpoLista_Closed(object sender, EventArgs e)
		{
			Program.setDiszpoLista(null);
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.diszposzamColumn = new System.Windows.Forms.ColumnHeader();
			this.vevoRendelesSzamColumn = new System.Windows.Forms.ColumnHeader();
			this.tetelekSzamaColumn = new System.Windows.Forms.ColumnHeader();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add(this.diszposzamColumn);
			this.listView1.Columns.Add(this.vevoRendelesSzamColumn);
			this.listView1.Columns.Add(this.tetelekSzamaColumn);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 4);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 366);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			this.diszposzamColumn.Text = "Diszpó";
			this.diszposzamColumn.Width = 150;
			this.vevoRendelesSzamColumn.Text = "Vevő rendelés";
			this.vevoRendelesSzamColumn.Width = 220;
			this.tetelekSzamaColumn.Text = "Tétel";
			this.tetelekSzamaColumn.Width = 98;
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
			this.kivalasztButton.TabIndex = 1;
			this.kivalasztButton.Text = "Kiválaszt (enter)";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 2;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// DiszpoLista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "DiszpoLista";
			this.Text = "Diszpó lista";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DiszpoLista_KeyDown);
			this.Load += new System.EventHandler(this.DiszpoLista_Load);
			this.Closed += new System.EventHandler(this.DiszpoLista_Closed);
			this.ResumeLayout(false);
		}
	}
}
