/*
 * Shows the items on one pallet of a put-away document and lets the user store them. loadList
 * fetches the rows from Program.getPC() and fills the list view. From there the user can open
 * BetarolasRogzites for the selected row or for a scanned product, put the whole pallet on one
 * scanned storage place, or close the pallet. After a recording or a whole-pallet send, the list
 * is reloaded so the stored quantities are current. A scan goes to whichever of the two barcode
 * fields has focus, and the scanner is turned off when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.betarolas.models;

namespace GalbeTro.raktar.betarolas
{
	/// <summary>
	/// Egy bizonylat egy raklapjának tételei (GET_BETAROLAS_RAKLAP_TETELEK). A kiválasztott tétel vagy
	/// a beolvasott termék a BetarolasRogzites-ben tárolható be; a raklap tárhely vonalkódja az egész
	/// raklapot egy tárhelyre teszi; a Raklap kész lezárja a raklapot (BETAROLAS_KESZ).
	/// </summary>
	internal class BetarolasTetelekListaja : Form
	{
		/// <summary>
		/// Supplies bizonylatId and raklapId to every server call on this form.
		/// </summary>
		private BetarolasBizonylat bizonylat;
		/// <summary>
		/// Row i of listView1 is built from tetelek[i], so kivalaszt reads the selected item by
		/// index. This list must only be replaced at the same time as the rows are rebuilt.
		/// </summary>
		private List<BetarolasRaklapTetelek> tetelek = new List<BetarolasRaklapTetelek>();
		private Label fejLabel;
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private Label tarhelyLabel;
		private TextBox tarhelyTextBox;
		private CheckBox csakAruCheckBox;
		private ListView listView1;
		private Button kivalasztButton;
		private Button keszButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public BetarolasTetelekListaja(BetarolasBizonylat bizonylat)
		{
			this.bizonylat = bizonylat;
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
			// The header shows the document number and the pallet barcode.
			this.fejLabel.Text = bizonylat.bizonylatSzam + " / " + bizonylat.raklapVonalkod;
		}

		private void loadList()
		{
			// The checkbox is sent as 1 or 0. A null reply returns early, so the previous tetelek
			// and rows stay on screen.
			object lista = Program.getPC().getBetarolasRaklapTetelek(this.bizonylat.bizonylatId, this.bizonylat.raklapId, this.csakAruCheckBox.Checked ? 1 : 0);
			if (lista == null)
			{
				return;
			}
			this.tetelek = (List<BetarolasRaklapTetelek>)lista;
			this.listView1.Items.Clear();
			foreach (BetarolasRaklapTetelek t in this.tetelek)
			{
				ListViewItem item = new ListViewItem(t.cikkszam);
				item.SubItems.Add(t.nev);
				item.SubItems.Add(t.mennyiseg);
				item.SubItems.Add(t.betaroltMennyiseg);
				item.SubItems.Add(t.sor + "-" + t.oszlop + "-" + t.szint);
				// The colour parts arrive as strings and are turned into integers. For example
				// "255", "200", "0" gives a light orange row. A value that is not a number, or is
				// outside 0–255, throws while the list is being built.
				item.BackColor = Color.FromArgb(Convert.ToInt32(t.szinR), Convert.ToInt32(t.szinG), Convert.ToInt32(t.szinB));
				this.listView1.Items.Add(item);
			}
			// The first row is preselected so that Enter or Kiválaszt works at once, without a
			// tap.
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
		}

		private void rogzit(BetarolasRogzitesTetel termek)
		{
			// null: a ProgramCommunication már jelezte a hibát.
			if (termek == null)
			{
				return;
			}
			// ShowDialog blocks until the recording form closes. Only then are the barcode cleared
			// and the list reloaded, so the Betárolt column shows the new quantity.
			new BetarolasRogzites(this.bizonylat.bizonylatId, this.bizonylat.raklapId, termek).ShowDialog();
			this.vonalkodTextBox.Text = "";
			this.loadList();
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy tételt!");
				return;
			}
			// The row's pdakId goes with the item number, so a specific row is looked up rather
			// than just the product.
			BetarolasRaklapTetelek t = this.tetelek[this.listView1.SelectedIndices[0]];
			this.rogzit(Program.getPC().betarolasGetTermekByCikkszamAndPdakid(t.cikkszam, this.bizonylat.raklapId, t.pdakId));
		}

		private void keresTermek()
		{
			if (this.vonalkodTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			this.rogzit(Program.getPC().betarolasGetTermek(this.vonalkodTextBox.Text, this.bizonylat.raklapId));
		}

		/// <summary>
		/// Az egész raklap a beolvasott tárhelyre kerül (BETAROLAS_SAVE_TERMEKEK_BY_RAKLAP).
		/// </summary>
		private void egeszRaklap()
		{
			if (this.tarhelyTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			BetarolasRogzitesTetelRaklap tarhely = Program.getPC().betarolasGetTermekTarhely(this.tarhelyTextBox.Text);
			// The field is cleared before the null check, so a failed lookup also leaves it empty
			// for the next scan.
			this.tarhelyTextBox.Text = "";
			if (tarhely == null)
			{
				return;
			}
			// The send's result is not checked here; the reload shows the new state.
			Program.getPC().egeszRaklapTarhelyBetarSend(this.bizonylat.bizonylatId, this.bizonylat.raklapId, tarhely.tarhelyId);
			this.loadList();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			// Only the first scan in the collection is used, and a failed read is ignored.
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result != Symbol.Barcode2.Results.SUCCESS)
			{
				return;
			}
			// A tárhely mezőben állva a beolvasás a raklap tárhelye, máskor termék vonalkód.
			if (this.ActiveControl == this.tarhelyTextBox)
			{
				this.tarhelyTextBox.Text = scanData.Text;
				this.egeszRaklap();
			}
			else
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.keresTermek();
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.keresTermek();
			}
		}

		private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.egeszRaklap();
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

		private void keszButton_Click(object sender, EventArgs e)
		{
			// A null reply means nothing happens. An empty reply means the pallet is closed and
			// the form closes. Any other text is shown, and the form stays open.
			string valasz = Program.getPC().betarolasKesz(this.bizonylat.raklapId);
			if (valasz == null)
			{
				return;
			}
			if (valasz.Length == 0)
			{
				this.Close();
			}
			else
			{
				MessageBox.Show(valasz);
			}
		}

		private void csakAruCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.loadList();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BetarolasTetelekListaja_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void BetarolasTetelekListaja_Load(object sender, EventArgs e)
		{
			// The list is loaded on Load rather than in the constructor, after all the controls
			// exist.
			this.loadList();
		}

		private void BetarolasTetelekListaja_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops the scanner so it no longer raises OnScan for this form.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.fejLabel = new System.Windows.Forms.Label();
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.tarhelyLabel = new System.Windows.Forms.Label();
			this.tarhelyTextBox = new System.Windows.Forms.TextBox();
			this.csakAruCheckBox = new System.Windows.Forms.CheckBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.keszButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// fejLabel
			// 
			this.fejLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.fejLabel.Location = new System.Drawing.Point(4, 4);
			this.fejLabel.Name = "fejLabel";
			this.fejLabel.Size = new System.Drawing.Size(472, 26);
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 38);
			this.vonalkodLabel.Size = new System.Drawing.Size(170, 24);
			this.vonalkodLabel.Text = "Termék vonalkód:";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.vonalkodTextBox.Location = new System.Drawing.Point(178, 34);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(298, 29);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// tarhelyLabel
			// 
			this.tarhelyLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.tarhelyLabel.Location = new System.Drawing.Point(4, 72);
			this.tarhelyLabel.Size = new System.Drawing.Size(170, 24);
			this.tarhelyLabel.Text = "Egész raklap tárhely:";
			// 
			// tarhelyTextBox
			// 
			this.tarhelyTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.tarhelyTextBox.Location = new System.Drawing.Point(178, 68);
			this.tarhelyTextBox.Name = "tarhelyTextBox";
			this.tarhelyTextBox.Size = new System.Drawing.Size(298, 29);
			this.tarhelyTextBox.TabIndex = 1;
			this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
			// 
			// csakAruCheckBox
			// 
			this.csakAruCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.csakAruCheckBox.Location = new System.Drawing.Point(4, 102);
			this.csakAruCheckBox.Name = "csakAruCheckBox";
			this.csakAruCheckBox.Size = new System.Drawing.Size(200, 24);
			this.csakAruCheckBox.TabIndex = 2;
			this.csakAruCheckBox.Text = "Csak áru";
			this.csakAruCheckBox.CheckedChanged += new System.EventHandler(this.csakAruCheckBox_CheckedChanged);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Cikkszám", 80, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Név", 150, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Menny.", 70, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Betárolt", 70, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Tárhely", 98, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 130);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 240);
			this.listView1.TabIndex = 3;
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
			this.kivalasztButton.Size = new System.Drawing.Size(232, 38);
			this.kivalasztButton.TabIndex = 4;
			this.kivalasztButton.Text = "Kiválaszt (enter)";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// keszButton
			// 
			this.keszButton.BackColor = System.Drawing.Color.DarkOrange;
			this.keszButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.keszButton.Location = new System.Drawing.Point(244, 376);
			this.keszButton.Name = "keszButton";
			this.keszButton.Size = new System.Drawing.Size(232, 38);
			this.keszButton.TabIndex = 5;
			this.keszButton.Text = "Raklap kész";
			this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 6;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// BetarolasTetelekListaja
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.fejLabel);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.tarhelyLabel);
			this.Controls.Add(this.tarhelyTextBox);
			this.Controls.Add(this.csakAruCheckBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.keszButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "BetarolasTetelekListaja";
			this.Text = "Raklap tételei";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BetarolasTetelekListaja_KeyDown);
			this.Load += new System.EventHandler(this.BetarolasTetelekListaja_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BetarolasTetelekListaja_Closing);
			this.ResumeLayout(false);
		}
	}
}
