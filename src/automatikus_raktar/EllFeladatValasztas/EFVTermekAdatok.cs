/*
 * Handles the per-product step of checking one stack: a scanned or typed product barcode is looked
 * up for this stack, then quantity and batch are entered and mentes sends them. The server's
 * answer is read back from static fields of ProgramCommunication (RakatTYPE, RakatMSG,
 * EFVTermekadatMSG), which the form clears before each call. Depending on that answer it opens a
 * stack-selection or label-printing dialog, shows a message, or stops; after a handled answer the
 * inputs are cleared for the next product. Focus moves from barcode to quantity to batch, and
 * Enter on the batch saves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// Egy ellenorzott rakat termekei: a termek vonalkodja (GET_WM_CIKK_INSP) a rakaton levo termeket
	/// adja, a mennyiseg es a sarzs mentese (SAVE_WM_INSP) utan a szerver valasza szerint rakat
	/// valasztas (EFVRakatValaszto), cimke nyomtatas, vagy a kovetkezo termek jon. Nincs tobb
	/// (WM_INSP_RAKAT_DONE): a rakat kesz; Gongyoleg: a rakat gongyolegei; Felbehagy (WM_INSP_SUSPEND).
	/// </summary>
	public class EFVTermekAdatok : Form
	{
		private Label rakatLabel;
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Label sarzsLabel;
		private TextBox sarzsTextBox;
		private Label uzenetLabel;
		private Button nincsTobbButton;
		private Button gongyolegButton;
		private Button felbehagyButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		private string rakat;
		/// <summary>
		/// Products returned for the last barcode, in the same order as the listView1 rows, because
		/// mentes indexes it by the selected row; null before a lookup and after a handled save.
		/// </summary>
		private List<EFVTermekVonalkodModel> termekek = null;

		public EFVTermekAdatok(string rakat)
		{
			this.InitializeComponent();
			this.rakat = rakat;
			this.rakatLabel.Text = "Rakat: " + rakat;
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void termek(string vonalkod)
		{
			this.vonalkodTextBox.Text = vonalkod;
			this.listView1.Items.Clear();
			// A null result leaves the list empty, so mentes will refuse to save until a barcode
			// matches.
			this.termekek = Program.getPC().EFVTermekVonalkodEllenorzes(vonalkod, this.rakat);
			if (this.termekek == null)
			{
				return;
			}
			foreach (EFVTermekVonalkodModel model in this.termekek)
			{
				ListViewItem item = new ListViewItem(model.cikk_id);
				item.SubItems.Add(model.cikk_nev);
				this.listView1.Items.Add(item);
			}
			if (this.listView1.Items.Count > 0)
			{
				// The first match is preselected so Enter on quantity and batch can save without
				// touching the list.
				this.listView1.Items[0].Selected = true;
			}
			this.mennyisegTextBox.Focus();
		}

		private void mentes()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb olvassa be a terméket!");
				return;
			}
			decimal menny;
			// The quantity only has to parse as a decimal in the current culture; the text as
			// typed, not the parsed value, is sent.
			if (!decimal.TryParse(this.mennyisegTextBox.Text, out menny))
			{
				MessageBox.Show("Hibás mennyiség!");
				return;
			}
			string cikk = this.termekek[this.listView1.SelectedIndices[0]].cikk_id;
			// Cleared first so a type left over from an earlier call cannot choose a branch below.
			ProgramCommunication.RakatTYPE = "";
			Program.getPC().EFVsendTermekAdatok(cikk, this.mennyisegTextBox.Text, this.sarzsTextBox.Text);
			// For example, SAVE_WM_INSP_PRINT opens the label dialog with RakatMSG, and once it
			// closes the inputs below are cleared for the next product.
			if (ProgramCommunication.RakatTYPE == "SAVE_WM_INSP_RAKAT")
			{
				new EFVRakatValaszto().ShowDialog();
			}
			else if (ProgramCommunication.RakatTYPE == "SAVE_WM_INSP_PRINT")
			{
				new EFVRakatCimkeNyomtatas(ProgramCommunication.RakatMSG).ShowDialog();
			}
			else if (ProgramCommunication.RakatTYPE == "SAVE_WM_INSP_OK")
			{
				this.uzenetLabel.Text = ProgramCommunication.RakatVonalkodokModel1MSG;
			}
			else
			{
				// Mas valasznal a toltes ablak nyitva marad.
				Program.removeLoadWindow();
				// Returning here keeps the product, quantity and batch on screen, so the user can
				// try again.
				return;
			}
			// A kovetkezo termek jon.
			this.vonalkodTextBox.Text = "";
			this.mennyisegTextBox.Text = "";
			this.sarzsTextBox.Text = "";
			this.listView1.Items.Clear();
			this.termekek = null;
			this.vonalkodTextBox.Focus();
		}

		private void nincsTobb()
		{
			// Cleared first so only the reply to this call decides whether the form closes.
			ProgramCommunication.EFVTermekadatMSG = "";
			Program.getPC().EFVTermekadatNincstobb();
			// Nyitott rakat eseten az Igen valasz a rakaton marad.
			if (ProgramCommunication.EFVTermekadatMSG == "WM_INSP_RAKAT_DONE_OK" || ProgramCommunication.EFVTermekadatMSG == "WM_INSP_RAKAT_DONE_ERROR_NO")
			{
				// Only these two replies close the form; any other keeps it open on the same
				// stack.
				this.Close();
			}
		}

		private void felbehagy()
		{
			// The form closes after the suspend call whatever the server answered.
			Program.getPC().EFVsendTermekAdatokFelbehagy();
			this.Close();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.termek(scanData.Text);
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
			{
				this.termek(this.vonalkodTextBox.Text);
			}
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.sarzsTextBox.Focus();
			}
		}

		private void sarzsTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.mentes();
			}
		}

		private void nincsTobbButton_Click(object sender, EventArgs e)
		{
			this.nincsTobb();
		}

		private void gongyolegButton_Click(object sender, EventArgs e)
		{
			// The packaging dialog is modal; this form keeps its inputs while it is open.
			new EFVRakatValasztasRakatGongy(this.rakat).ShowDialog();
		}

		private void felbehagyButton_Click(object sender, EventArgs e)
		{
			this.felbehagy();
		}

		private void EFVTermekAdatok_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape suspends the check on the server, not just closes the form.
				this.felbehagy();
			}
		}

		private void EFVTermekAdatok_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.rakatLabel = new System.Windows.Forms.Label();
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.sarzsLabel = new System.Windows.Forms.Label();
			this.sarzsTextBox = new System.Windows.Forms.TextBox();
			this.uzenetLabel = new System.Windows.Forms.Label();
			this.nincsTobbButton = new System.Windows.Forms.Button();
			this.gongyolegButton = new System.Windows.Forms.Button();
			this.felbehagyButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// rakatLabel
			// 
			this.rakatLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.rakatLabel.Location = new System.Drawing.Point(4, 4);
			this.rakatLabel.Size = new System.Drawing.Size(472, 30);
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 36);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 26);
			this.vonalkodLabel.Text = "Termék vonalkód (enter):";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 62);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Cikk", 120, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Név", 335, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 102);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 90);
			this.listView1.TabIndex = 5;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 200);
			this.mennyisegLabel.Size = new System.Drawing.Size(150, 35);
			this.mennyisegLabel.Text = "Mennyiség:";
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(160, 197);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(316, 35);
			this.mennyisegTextBox.TabIndex = 1;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// sarzsLabel
			// 
			this.sarzsLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.sarzsLabel.Location = new System.Drawing.Point(4, 241);
			this.sarzsLabel.Size = new System.Drawing.Size(150, 35);
			this.sarzsLabel.Text = "Sarzs (enter):";
			// 
			// sarzsTextBox
			// 
			this.sarzsTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.sarzsTextBox.Location = new System.Drawing.Point(160, 238);
			this.sarzsTextBox.Name = "sarzsTextBox";
			this.sarzsTextBox.Size = new System.Drawing.Size(316, 35);
			this.sarzsTextBox.TabIndex = 2;
			this.sarzsTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sarzsTextBox_KeyDown);
			// 
			// uzenetLabel
			// 
			this.uzenetLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.uzenetLabel.Location = new System.Drawing.Point(4, 280);
			this.uzenetLabel.Name = "uzenetLabel";
			this.uzenetLabel.Size = new System.Drawing.Size(472, 90);
			// 
			// nincsTobbButton
			// 
			this.nincsTobbButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.nincsTobbButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nincsTobbButton.Location = new System.Drawing.Point(4, 376);
			this.nincsTobbButton.Name = "nincsTobbButton";
			this.nincsTobbButton.Size = new System.Drawing.Size(234, 38);
			this.nincsTobbButton.TabIndex = 3;
			this.nincsTobbButton.Text = "Nincs több";
			this.nincsTobbButton.Click += new System.EventHandler(this.nincsTobbButton_Click);
			// 
			// gongyolegButton
			// 
			this.gongyolegButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.gongyolegButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.gongyolegButton.Location = new System.Drawing.Point(242, 376);
			this.gongyolegButton.Name = "gongyolegButton";
			this.gongyolegButton.Size = new System.Drawing.Size(234, 38);
			this.gongyolegButton.TabIndex = 4;
			this.gongyolegButton.Text = "Göngyöleg";
			this.gongyolegButton.Click += new System.EventHandler(this.gongyolegButton_Click);
			// 
			// felbehagyButton
			// 
			this.felbehagyButton.BackColor = System.Drawing.Color.Red;
			this.felbehagyButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.felbehagyButton.Location = new System.Drawing.Point(4, 417);
			this.felbehagyButton.Name = "felbehagyButton";
			this.felbehagyButton.Size = new System.Drawing.Size(472, 38);
			this.felbehagyButton.TabIndex = 6;
			this.felbehagyButton.Text = "Félbehagy (esc)";
			this.felbehagyButton.Click += new System.EventHandler(this.felbehagyButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// EFVTermekAdatok
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.rakatLabel);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.sarzsLabel);
			this.Controls.Add(this.sarzsTextBox);
			this.Controls.Add(this.uzenetLabel);
			this.Controls.Add(this.nincsTobbButton);
			this.Controls.Add(this.gongyolegButton);
			this.Controls.Add(this.felbehagyButton);
			this.KeyPreview = true;
			this.Name = "EFVTermekAdatok";
			this.Text = "Ellenőrzés - termékek";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVTermekAdatok_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EFVTermekAdatok_Closing);
			this.ResumeLayout(false);
		}
	}
}
