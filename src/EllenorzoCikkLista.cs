/*
 * Shows the items of one order for checking and opens a product view for the item the user picks.
 * A derived class fills the list through feltolt, which keeps cikkek in row order so a selected
 * row index finds its item. A row chosen by Enter, double-click or the button goes through
 * termekLekerdezes, while a typed or scanned barcode goes through termekVonalkodra; an empty
 * barcode falls back to the selected row. Either way megnyit shows the product view modally with
 * the scanner off, then asks frissites whether the list stays open. Every close runs the Closing
 * handler, which turns the scanner off and calls kilepes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro
{
	/// <summary>
	/// A kivalasztott rendeles ellenorizendo tetelei, a vevoi rendeles, a turas komissiozas es a
	/// kitarolas ellenorzesenek kozos kepernyoje. Egy sor (enter) vagy a termek vonalkodja (beirva +
	/// enter, vagy beolvasva) a termeket nyitja meg a VevoiRendelesEllenorzoCikkTermekView-ban. A
	/// leszarmazott adja a sort, a termek lekerdezeset, a beirt mennyiseg utani frissitest es a
	/// kilepest, amelyet bezaraskor a szerver megkap.
	/// </summary>
	public abstract class EllenorzoCikkLista<TCikk, TTermek> : Form where TTermek : VevoiRendelesEllenorzesCikkTermekElemekModel
	{
		private Label vonalkodLabel;
		protected TextBox vonalkodTextBox;
		protected ListView listView1;
		private ColumnHeader termekColumn;
		private ColumnHeader elsoMennyisegColumn;
		private ColumnHeader masodikMennyisegColumn;
		private ColumnHeader kulonbsegColumn;
		protected Button kivalasztButton;
		protected Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;
		/// <summary>
		/// Holds the items in the same order as the rows of listView1, so SelectedIndices[0]
		/// indexes it directly; only feltolt sets it.
		/// </summary>
		private List<TCikk> cikkek;

		/// <summary>
		/// A ket mennyiseg oszlop cime a termek neve es az elteres kozott.
		/// </summary>
		protected EllenorzoCikkLista(string nev, string elsoMennyiseg, string masodikMennyiseg)
		{
			// Must run first, because it creates the column headers that the next lines label.
			this.InitializeComponent();
			this.Name = nev;
			this.elsoMennyisegColumn.Text = elsoMennyiseg;
			this.masodikMennyisegColumn.Text = masodikMennyiseg;
			this.Text = Program.formTitlePlusUser("Ell.: " + Program.getCurrentVevoiRendelesSzam());
		}

		protected abstract ListViewItem sor(TCikk cikk);

		/// <summary>A kivalasztott sor termeke; null, ha nincs.</summary>
		protected abstract TTermek termekLekerdezes(TCikk cikk);

		/// <summary>A vonalkod termeke; null, ha nincs.</summary>
		protected abstract TTermek termekVonalkodra(string vonalkod);

		/// <summary>
		/// A termek nezet bezarasa utan frissiti a listat; false, ha mar nincs mit mutatni (ekkor a
		/// lista bezarul).
		/// </summary>
		protected abstract bool frissites(VevoiRendelesEllenorzoCikkTermekView termekView);

		protected abstract void kilepes();

		/// <summary>
		/// A beirt mennyiseg kuldese a termek nezetben; null eseten a nezet a vevoi rendeleset kuldi.
		/// </summary>
		protected virtual Action<double, double, int, string> mennyisegKuldes()
		{
			return null;
		}

		/// <summary>
		/// Builds a row with the product name in the first column, then the two quantities and the
		/// difference in column order. Each colour component must be 0 to 255, as Color.FromArgb
		/// requires.
		/// </summary>
		protected static ListViewItem ujSor(string termekNev, string elsoMennyiseg, string masodikMennyiseg, string kulonbseg, int szinR, int szinG, int szinB)
		{
			ListViewItem item = new ListViewItem(termekNev);
			item.SubItems.Add(elsoMennyiseg);
			item.SubItems.Add(masodikMennyiseg);
			item.SubItems.Add(kulonbseg);
			item.BackColor = Color.FromArgb(szinR, szinG, szinB);
			return item;
		}

		/// <summary>
		/// Replaces the items and the rows together so they stay aligned. The first row is selected
		/// and focused so Enter works at once; on an empty list nothing is selected, and kivalaszt
		/// then asks the user to pick an item.
		/// </summary>
		protected void feltolt(List<TCikk> lista)
		{
			this.cikkek = lista;
			this.listView1.Items.Clear();
			foreach (TCikk cikk in this.cikkek)
			{
				this.listView1.Items.Add(this.sor(cikk));
			}
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
		}

		private void megnyit(TTermek termek)
		{
			// A null product, meaning nothing was found, returns without any message.
			if (termek == null)
			{
				return;
			}
			VevoiRendelesEllenorzoCikkTermekView termekView = new VevoiRendelesEllenorzoCikkTermekView();
			termekView.setModel(termek, termek.vonalkod);
			termekView.setMennyisegKuldes(this.mennyisegKuldes());
			// The scanner stays off while the modal product view is open, so this form's OnScan
			// handler does not fire behind it.
			this.barcode21.EnableScanner = false;
			termekView.ShowDialog();
			this.barcode21.EnableScanner = true;
			// On false the form closes, which runs the Closing handler and so kilepes.
			if (!this.frissites(termekView))
			{
				this.Close();
				return;
			}
			// Focus goes back to the barcode box, ready for the next scan.
			this.vonalkodTextBox.Focus();
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy tételt!");
				return;
			}
			this.megnyit(this.termekLekerdezes(this.cikkek[this.listView1.SelectedIndices[0]]));
		}

		private void vonalkodKeres()
		{
			string vonalkod = this.vonalkodTextBox.Text;
			// The box is cleared before the lookup, so it is empty for the next entry whatever the
			// lookup returns.
			this.vonalkodTextBox.Text = "";
			// An empty Enter acts like choosing the selected row.
			if (vonalkod.Length == 0)
			{
				this.kivalaszt();
				return;
			}
			this.megnyit(this.termekVonalkodra(vonalkod));
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			// Failed reads are ignored; a good read takes the same path as a typed barcode
			// followed by Enter.
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.vonalkodKeres();
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.vonalkodKeres();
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

		private void EllenorzoCikkLista_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so Escape closes the form whichever control has focus.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void EllenorzoCikkLista_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close path: the button, Escape, or frissites returning false.
			this.barcode21.EnableScanner = false;
			this.kilepes();
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.termekColumn = new System.Windows.Forms.ColumnHeader();
			this.elsoMennyisegColumn = new System.Windows.Forms.ColumnHeader();
			this.masodikMennyisegColumn = new System.Windows.Forms.ColumnHeader();
			this.kulonbsegColumn = new System.Windows.Forms.ColumnHeader();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 4);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 24);
			this.vonalkodLabel.Text = "Termék vonalkódja (enter):";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 30);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.Columns.Add(this.termekColumn);
			this.listView1.Columns.Add(this.elsoMennyisegColumn);
			this.listView1.Columns.Add(this.masodikMennyisegColumn);
			this.listView1.Columns.Add(this.kulonbsegColumn);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 72);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 298);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.termekColumn.Text = "Termék";
			this.termekColumn.Width = 226;
			this.elsoMennyisegColumn.Width = 80;
			this.masodikMennyisegColumn.Width = 80;
			this.kulonbsegColumn.Text = "Elt.";
			this.kulonbsegColumn.Width = 80;
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = Program.getCurrentButtonFont();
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
			this.kilepesButton.Font = Program.getCurrentButtonFont();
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
			// EllenorzoCikkLista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EllenorzoCikkLista_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EllenorzoCikkLista_Closing);
			this.ResumeLayout(false);
		}
	}
}
