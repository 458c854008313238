using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.turarendeles.Models;

namespace GalbeTro.turarendeles
{
	/// <summary>
	/// A turas komissiozas ellenorizheto rendelesei (GET_TURA_ELLENORZES_LISTA). A megnyito elobb
	/// a loadRemote-ot hivja, es csak akkor mutatja a listat, ha az nem null. A kivalasztott
	/// rendeles (SELECT_TURA_ELLENORZES) tetelei a TuraEllenorzoCikkLista-ban jelennek meg.
	/// </summary>
	public class TuraEllenorzoLista : Form
	{
		private ListView listView1;
		private ColumnHeader rendelesColumn;
		private ColumnHeader vevoColumn;
		private ColumnHeader datumColumn;
		private Button kivalasztButton;
		private Button visszaButton;
		private List<TuraRendelesEllenorzesModel> rendelesek;

		public TuraEllenorzoLista()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// Betolti a rendeleseket; null, ha nincs mit mutatni.
		/// </summary>
		public object loadRemote()
		{
			TuraRendelesEllenorzesListaModel lista = Program.getPC().getTuraRendelesEllenorzesLista();
			if (lista == null)
			{
				return null;
			}
			this.rendelesek = lista.DATA;
			this.listView1.Items.Clear();
			foreach (TuraRendelesEllenorzesModel rendeles in this.rendelesek)
			{
				ListViewItem item = new ListViewItem(rendeles.vevo_rendeles_szam);
				item.SubItems.Add(rendeles.vevo_nev);
				item.SubItems.Add(rendeles.szallitasi_datum);
				item.BackColor = Color.FromArgb(rendeles.szinR, rendeles.szinG, rendeles.szinB);
				this.listView1.Items.Add(item);
			}
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
			return lista;
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy rendelést!");
				return;
			}
			TuraRendelesEllenorzesModel rendeles = this.rendelesek[this.listView1.SelectedIndices[0]];
			Program.getPC().sendSelectTuraRendelesEllenorzes(rendeles);
			Program.setCurrentBF_id(rendeles.BF_id);
			Program.setCurrentVevoiRendelesSzam(rendeles.vevo_rendeles_szam);
			TuraRendelesEllenorzesCikkListaModel cikkek = Program.getPC().getTuraRendelesEllenorzesCikkLista();
			if (cikkek == null)
			{
				Program.getPC().sendKilepesTuraRendelesEllenorzesCikk();
				return;
			}
			new TuraEllenorzoCikkLista(cikkek).ShowDialog();
			if (this.loadRemote() == null)
			{
				this.Close();
			}
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			this.kivalaszt();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void TuraEllenorzoLista_KeyDown(object sender, KeyEventArgs e)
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

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.rendelesColumn = new System.Windows.Forms.ColumnHeader();
			this.vevoColumn = new System.Windows.Forms.ColumnHeader();
			this.datumColumn = new System.Windows.Forms.ColumnHeader();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add(this.rendelesColumn);
			this.listView1.Columns.Add(this.vevoColumn);
			this.listView1.Columns.Add(this.datumColumn);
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
			this.rendelesColumn.Text = "Rendelés";
			this.rendelesColumn.Width = 150;
			this.vevoColumn.Text = "Vevő";
			this.vevoColumn.Width = 190;
			this.datumColumn.Text = "Szállítás";
			this.datumColumn.Width = 128;
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = Program.getCurrentButtonFont();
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
			this.visszaButton.Font = Program.getCurrentButtonFont();
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 2;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// TuraEllenorzoLista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "TuraEllenorzoLista";
			this.Text = "Túra ellenőrzés";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TuraEllenorzoLista_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
