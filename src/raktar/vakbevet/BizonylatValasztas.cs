/*
 * Lists the open documents from the server and keeps them in bizonylatok. The list order matches
 * the row order, so a selected row index finds its document. Load adds the columns once and fills
 * the list. Choosing a document opens its pallets modally and reloads the list on return.
 * Finishing a document reloads the list only when the server reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.vakbevet.models;

namespace GalbeTro.raktar.vakbevet
{
	/// <summary>
	/// Vakbevét: a nyitott bizonylatok listaja (GET_VAKBEVET_BIZONYLATOK). A kivalasztott bizonylat
	/// raklapjai a VakbevetRaklapok kepernyon nyilnak meg; a Kesz gomb lezarja a bizonylatot
	/// (VAKBEVET_KESZ).
	/// </summary>
	public class BizonylatValasztas : Form
	{
		private ListView listView1;
		private Button kivalasztButton;
		private Button keszButton;
		private Button kilepesButton;
		private List<VakbevetBizonylat> bizonylatok;

		public BizonylatValasztas()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void BizonylatValasztas_Load(object sender, EventArgs e)
		{
			this.listView1.Columns.Add("Bizonylatszám", 150, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Partner", 210, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Dátum", 100, HorizontalAlignment.Left);
			this.loadList();
			this.listView1.Focus();
		}

		private void loadList()
		{
			// If the fetch fails (null), the old rows and bizonylatok are left as they were, so
			// row indices still match.
			List<VakbevetBizonylat> lista = Program.getPC().getVakbevetBizonylatok();
			if (lista == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			this.bizonylatok = lista;
			this.listView1.Items.Clear();
			foreach (VakbevetBizonylat b in this.bizonylatok)
			{
				ListViewItem item = new ListViewItem(b.bizonylatSzam);
				item.SubItems.Add(b.partner);
				item.SubItems.Add(b.datum);
				this.listView1.Items.Add(item);
			}
			// Selecting and focusing the first row lets Enter or 1 act on it without touching the
			// list first.
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
		}

		private VakbevetBizonylat kivalasztott()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon ki egy bizonylatot!");
				return null;
			}
			return this.bizonylatok[this.listView1.SelectedIndices[0]];
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			VakbevetBizonylat b = this.kivalasztott();
			if (b == null)
				return;
			new VakbevetRaklapok(b.bizonylatId, b.bizonylatSzam).ShowDialog();
			this.loadList();
		}

		private void keszButton_Click(object sender, EventArgs e)
		{
			VakbevetBizonylat b = this.kivalasztott();
			if (b == null)
				return;
			// The reply is read three ways: null means there was no answer, non-empty text is a
			// message from the server, and empty text means the document was finished.
			string valasz = Program.getPC().vakbevetKesz(b.bizonylatId);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
			}
			else if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
			}
			else
			{
				MessageBox.Show("A bizonylat kész.");
				this.loadList();
			}
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BizonylatValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter and 1 both choose a document, and 2 finishes one. The handlers never read
			// sender or e, so passing null does not matter.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
				this.kivalasztButton_Click(null, null);
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
				this.keszButton_Click(null, null);
			else if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.keszButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 4);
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
			this.kivalasztButton.Location = new System.Drawing.Point(4, 340);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(232, 35);
			this.kivalasztButton.TabIndex = 1;
			this.kivalasztButton.Text = "1. Kiválaszt";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// keszButton
			// 
			this.keszButton.BackColor = System.Drawing.Color.Yellow;
			this.keszButton.Font = Program.getCurrentButtonFont();
			this.keszButton.Location = new System.Drawing.Point(244, 340);
			this.keszButton.Name = "keszButton";
			this.keszButton.Size = new System.Drawing.Size(232, 35);
			this.keszButton.TabIndex = 2;
			this.keszButton.Text = "2. Kész";
			this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 35);
			this.kilepesButton.TabIndex = 3;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// BizonylatValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.keszButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "BizonylatValasztas";
			this.Text = "Vakbevét";
			this.Load += new System.EventHandler(this.BizonylatValasztas_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatValasztas_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
