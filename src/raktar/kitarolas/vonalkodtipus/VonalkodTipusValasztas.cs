/*
 * Lets the user choose a type for a new barcode from a list the caller gives. The constructor adds
 * one row per type, in list order. The selected row index is then used directly as an index into
 * that same list, so the rows and the list must stay in step. Choosing checks the type's length
 * against the barcode before it stores the type and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;

namespace GalbeTro.raktar.kitarolas.vonalkodtipus
{
	/// <summary>
	/// Az uj vonalkod tipusanak valasztasa (a VAKBEVET_/KITAROLAS_GET_VONALKOD_TIPUS listajabol). Egy
	/// tipus csak akkor valaszthato, ha a hossza 0, vagy megegyezik a vonalkod hosszaval. A
	/// valasztott tipus a bezaras utan getTipus()-sal olvashato; null, ha nem valasztottak.
	/// </summary>
	public class VonalkodTipusValasztas : Form
	{
		private List<VonalkodTipus> tipusok;
		private string vonalkod;
		private VonalkodTipus kivalasztott;
		private Label vonalkodLabel;
		private ListView listView1;
		private Button kivalasztButton;
		private Button visszaButton;

		public VonalkodTipusValasztas(List<VonalkodTipus> tipusok, string vonalkod)
		{
			this.tipusok = tipusok;
			this.vonalkod = vonalkod;
			this.InitializeComponent();
			this.vonalkodLabel.Text = "Új vonalkód: " + vonalkod;
			this.listView1.Columns.Add("Típus", 300, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Hossz", 100, HorizontalAlignment.Left);
			foreach (VonalkodTipus t in tipusok)
			{
				ListViewItem item = new ListViewItem(t.nev);
				item.SubItems.Add(t.hossz.ToString());
				this.listView1.Items.Add(item);
			}
			// Selects the first row in advance so that Enter picks it straight away. With an empty
			// list no row is selected, and Enter only shows the prompt.
			if (this.listView1.Items.Count > 0)
				this.listView1.Items[0].Selected = true;
		}

		public VonalkodTipus getTipus()
		{
			return this.kivalasztott;
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon ki egy típust!");
				return;
			}
			VonalkodTipus t = this.tipusok[this.listView1.SelectedIndices[0]];
			// A length of 0 accepts a barcode of any length. For example, a type with hossz 13
			// rejects a 12-character barcode, and the dialog stays open.
			if (t.hossz > 0 && t.hossz != this.vonalkod.Length)
			{
				MessageBox.Show("A vonalkód hossza nem megfelelő ehhez a típushoz! (" + t.hossz + ")");
				return;
			}
			this.kivalasztott = t;
			this.Close();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void VonalkodTipusValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.kivalasztButton_Click(null, null);
			else if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 4);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 28);
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 36);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 330);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.kivalasztButton.Font = Program.getCurrentButtonFont();
			this.kivalasztButton.Location = new System.Drawing.Point(4, 375);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(472, 35);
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
			this.visszaButton.Size = new System.Drawing.Size(472, 35);
			this.visszaButton.TabIndex = 2;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// VonalkodTipusValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "VonalkodTipusValasztas";
			this.Text = "Vonalkód típusa";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VonalkodTipusValasztas_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
