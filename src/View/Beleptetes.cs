/*
 * Login screen where Enter, the button and a scan all end in belepes. A successful login opens the
 * main menu modally. When the menu closes, the session keys are cleared and the screen is ready to
 * scan again.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.View
{
	/// <summary>
	/// Belepes a dolgozo kartyajanak vonalkodjaval (beirva + Enter, vagy beolvasva). Sikeres
	/// belepes utan a fomenu nyilik; annak bezarasa kijelentkezes, vissza erre a kepernyore.
	/// </summary>
	public class Beleptetes : Form
	{
		private Label cimLabel;
		private TextBox vonalkodTextBox;
		private Button belepesButton;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public Beleptetes()
		{
			this.InitializeComponent();
		}

		private void belepes()
		{
			// A scan that produced empty text also ends here.
			if (this.vonalkodTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			string vonalkod = this.vonalkodTextBox.Text;
			// The box is cleared before sending, so after a failed login it is already empty for
			// the next attempt.
			this.vonalkodTextBox.Text = "";
			// On a failed login the screen stays as it is, with the scanner still on.
			if (!Program.getPC().sendBeleptetes(vonalkod))
			{
				return;
			}

			// A fomenu alatt ez a kepernyo nem olvas vonalkodot.
			this.barcode21.EnableScanner = false;
			FoMenu foMenu = new FoMenu();
			foMenu.ShowDialog();

			// Kijelentkezes: a munkamenet adatai torlodnek.
			foreach (string kulcs in new string[] { "SESSIONID", "USERID", "SEKID", "USER_TELJES_NEV", "USER_ROVID_NEV", "CEGID" })
			{
				// Writes null under each session key after the menu closes.
				MemoryStore.add(kulcs, null);
			}
			// Scanning resumes only after the menu has closed.
			this.barcode21.EnableScanner = true;
			this.vonalkodTextBox.Focus();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.belepes();
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.belepes();
			}
		}

		private void belepesButton_Click(object sender, EventArgs e)
		{
			this.belepes();
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Beleptetes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The scanner is switched off whenever the form closes, including by the exit button.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.cimLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.belepesButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// cimLabel
			// 
			this.cimLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.cimLabel.Location = new System.Drawing.Point(4, 40);
			this.cimLabel.Size = new System.Drawing.Size(472, 60);
			this.cimLabel.Text = "Olvassa be a belépőkártyáját!";
			this.cimLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 110);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// belepesButton
			// 
			this.belepesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.belepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.belepesButton.Location = new System.Drawing.Point(4, 160);
			this.belepesButton.Name = "belepesButton";
			this.belepesButton.Size = new System.Drawing.Size(472, 40);
			this.belepesButton.TabIndex = 1;
			this.belepesButton.Text = "Belépés";
			this.belepesButton.Click += new System.EventHandler(this.belepesButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 40);
			this.kilepesButton.TabIndex = 2;
			this.kilepesButton.Text = "Kilépés";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// Beleptetes
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.cimLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.belepesButton);
			this.Controls.Add(this.kilepesButton);
			this.Name = "Beleptetes";
			this.Text = "Belépés";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Beleptetes_Closing);
			this.ResumeLayout(false);
		}
	}
}
