/*
 * Takes barcodes for one supplier order and opens the matching product's data sheet. A scan, or a
 * typed code followed by Enter, goes to termekKereses. It asks the server for the product in this
 * order by BF_id and barcode, clears the input, and on a hit opens
 * BevetelezesSzallitoiTermekAdatlap modally with the scanner paused. Kilépés and Escape tell the
 * server the order was left before closing; the Closing handler only switches the scanner off.
 */
using System;
using System.Windows.Forms;
using GalbeTro.Bevetelezes.Szallitoi.models;

namespace GalbeTro.Bevetelezes
{
	/// <summary>
	/// Egy szallitoi rendeles termekeinek beolvasasa: a beolvasott (vagy beirt) vonalkodu termek a
	/// rendelesben a BevetelezesSzallitoiTermekAdatlap-on kap mennyiseget. Kilepeskor a szerver
	/// megtudja, hogy a rendelest elhagytak.
	/// </summary>
	class BevetelezesSzallitoiTermekValasztas : Form
	{
		private Label rendelesLabel;
		private Label cimLabel;
		private TextBox vonalkodTextBox;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode2;

		private BevetelezesSzallitoiRendelesModel rendeles;

		public BevetelezesSzallitoiTermekValasztas(BevetelezesSzallitoiRendelesModel rendeles)
		{
			this.rendeles = rendeles;
			this.InitializeComponent();
			this.rendelesLabel.Text = rendeles.szallito_rendeles_szam + " " + rendeles.szallito_nev;
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void termekKereses(string vonalkod)
		{
			// Empty input gets a message and no server call.
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			BevetelezesSzallitoiRendelesTermekModel termek = Program.getPC().selectBevetelezesSzallitotolSzallitorendelesTermek(this.rendeles.BF_id, vonalkod);
			// Cleared before the null check, so a failed lookup also leaves the box empty for the
			// next code.
			this.vonalkodTextBox.Text = "";
			if (termek == null)
			{
				return;
			}
			// Scanning stays off while the modal sheet is open, so a scan cannot start a second
			// lookup behind it. Unlike the alternative screen, there is no list to reload
			// afterwards.
			this.barcode2.EnableScanner = false;
			new BevetelezesSzallitoiTermekAdatlap(termek, vonalkod).ShowDialog();
			this.barcode2.EnableScanner = true;
			this.vonalkodTextBox.Focus();
		}

		private void barcode2_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			// Only the first scan result is read; failed reads are dropped silently.
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.termekKereses(scanData.Text);
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.termekKereses(this.vonalkodTextBox.Text);
			}
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			// Only this handler, reached by the button or Escape, sends the leave call to the
			// server.
			Program.getPC().bevetelezesSzallitotolSzallitoirendelesKilepes(this.rendeles.BF_id);
			this.Close();
		}

		private void BevetelezesSzallitoiTermekValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.kilepesButton_Click(null, null);
			}
		}

		private void BevetelezesSzallitoiTermekValasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.barcode2.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.rendelesLabel = new System.Windows.Forms.Label();
			this.cimLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode2 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// rendelesLabel
			// 
			this.rendelesLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.rendelesLabel.Location = new System.Drawing.Point(4, 4);
			this.rendelesLabel.Name = "rendelesLabel";
			this.rendelesLabel.Size = new System.Drawing.Size(472, 24);
			// 
			// cimLabel
			// 
			this.cimLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.cimLabel.Location = new System.Drawing.Point(4, 60);
			this.cimLabel.Size = new System.Drawing.Size(472, 40);
			this.cimLabel.Text = "Olvassa be a termék vonalkódját!";
			this.cimLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 110);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 38);
			this.kilepesButton.TabIndex = 1;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode2
			// 
			this.barcode2.EnableScanner = true;
			this.barcode2.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode2_OnScan);
			// 
			// BevetelezesSzallitoiTermekValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.rendelesLabel);
			this.Controls.Add(this.cimLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "BevetelezesSzallitoiTermekValasztas";
			this.Text = "Bevételezés szállítótól";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BevetelezesSzallitoiTermekValasztas_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BevetelezesSzallitoiTermekValasztas_Closing);
			this.ResumeLayout(false);
		}
	}
}
