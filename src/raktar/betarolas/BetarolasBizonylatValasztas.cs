/*
 * Lets the user pick a pallet to put away. On Load the pallet list is fetched and shown, with each
 * row coloured by its R, G and B values. A pallet opens either from the selected row (button,
 * Enter or double-click) or by matching a barcode typed into the field or read by the scanner.
 * Opening shows BetarolasTetelekListaja modally, then clears the field and reloads the list. The
 * scanner is switched on at setup and off when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.betarolas.models;

namespace GalbeTro.raktar.betarolas
{
	/// <summary>
	/// Betárolás: a betárolandó bizonylatok raklapjai (GET_BETAROLAS_BIZONYLATOK). A kiválasztott sor,
	/// vagy a beolvasott raklap vonalkód raklapja, a BetarolasTetelekListaja-ban nyílik meg; onnan
	/// visszatérve a lista újratöltődik.
	/// </summary>
	public class BetarolasBizonylatValasztas : Form
	{
		/// <summary>
		/// Same order as the rows, so a selected index picks its item.
		/// </summary>
		private List<BetarolasBizonylat> bizonylatok = new List<BetarolasBizonylat>();
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Button kivalasztButton;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public BetarolasBizonylatValasztas()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void loadList()
		{
			// Hiba esetén (null) a lista marad, ami volt.
			object lista = Program.getPC().getBetarolasBizonylatok();
			if (lista == null)
			{
				return;
			}
			this.bizonylatok = (List<BetarolasBizonylat>)lista;
			this.listView1.Items.Clear();
			foreach (BetarolasBizonylat b in this.bizonylatok)
			{
				ListViewItem item = new ListViewItem(b.bizonylatSzam);
				item.SubItems.Add(b.partnerNev);
				item.SubItems.Add(b.raklapVonalkod);
				item.SubItems.Add(b.tarhely);
				// Each colour string must be an integer from 0 to 255; for example 255, 255, 0
				// gives yellow.
				item.BackColor = Color.FromArgb(Convert.ToInt32(b.szinR), Convert.ToInt32(b.szinG), Convert.ToInt32(b.szinB));
				this.listView1.Items.Add(item);
			}
			if (this.listView1.Items.Count > 0)
			{
				// Preselecting the first row lets the button open it at once.
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
		}

		private void megnyit(BetarolasBizonylat bizonylat)
		{
			new BetarolasTetelekListaja(bizonylat).ShowDialog();
			// Clearing the field keeps the opened barcode from lingering for the next search.
			this.vonalkodTextBox.Text = "";
			this.loadList();
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy raklapot!");
				return;
			}
			this.megnyit(this.bizonylatok[this.listView1.SelectedIndices[0]]);
		}

		/// <summary>
		/// A beolvasott raklap vonalkód sorát nyitja meg.
		/// </summary>
		private void keresVonalkod()
		{
			if (this.vonalkodTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			foreach (BetarolasBizonylat b in this.bizonylatok)
			{
				// Exact, case-sensitive match over the loaded rows only; with duplicate barcodes
				// the first row wins.
				if (this.vonalkodTextBox.Text.Equals(b.raklapVonalkod))
				{
					this.megnyit(b);
					return;
				}
			}
			MessageBox.Show("Nincs ilyen raklap a listában!");
			// A miss clears and refocuses the field for the next try.
			this.vonalkodTextBox.Text = "";
			this.vonalkodTextBox.Focus();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			// Failed reads are ignored without a message.
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				// A scan fills the field and runs the same search as Enter.
				this.vonalkodTextBox.Text = scanData.Text;
				this.keresVonalkod();
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.keresVonalkod();
			}
		}

		private void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.kivalaszt();
			}
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			this.kivalaszt();
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BetarolasBizonylatValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void BetarolasBizonylatValasztas_Load(object sender, EventArgs e)
		{
			this.loadList();
		}

		private void BetarolasBizonylatValasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 8);
			this.vonalkodLabel.Size = new System.Drawing.Size(150, 24);
			this.vonalkodLabel.Text = "Raklap vonalkód:";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.vonalkodTextBox.Location = new System.Drawing.Point(158, 4);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(318, 29);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Bizonylat", 130, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Partner", 140, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Raklap", 110, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Tárhely", 88, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 40);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 330);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
			this.kivalasztButton.TabIndex = 2;
			this.kivalasztButton.Text = "Kiválaszt (enter)";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 38);
			this.kilepesButton.TabIndex = 3;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// BetarolasBizonylatValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "BetarolasBizonylatValasztas";
			this.Text = "Betárolás";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BetarolasBizonylatValasztas_KeyDown);
			this.Load += new System.EventHandler(this.BetarolasBizonylatValasztas_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BetarolasBizonylatValasztas_Closing);
			this.ResumeLayout(false);
		}
	}
}
