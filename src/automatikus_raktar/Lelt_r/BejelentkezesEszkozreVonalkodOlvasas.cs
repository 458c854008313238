/*
 * Lets the operator pick a device by its barcode. Load fetches the device list once into eszkozok
 * and fills the list view with each device's name and barcode. Both the scanner event and Enter in
 * the text box lead into eszkoz, which matches the barcode against that cached list. A match
 * reports the device id, sets two static flags in ProgramCommunication and closes the form. The
 * scanner is switched off in Closing so this form stops handling scans once it is gone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Bejelentkezes egy eszkozre (pl. targonca) a vonalkodjaval: az eszkozok listaja
    /// (GET_ESZKOZ_LIST) kozul a beolvasott vonalkodu eszkoz kerul mentesre (SAVE_RUNNING_JOB),
    /// az azonositoja a ProgramCommunication.getJobUjEszkoz_id-be, es a BejelentkezesEszkozre true.
    /// </summary>
    public partial class BejelentkezesEszkozreVonalkodOlvasas : Form
    {
        private Label cimLabel;
        private TextBox vonalkodTextBox;
        private ListView listView1;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        /// <summary>
        /// Null until Load runs. It stays null if the fetch returns null, and then eszkoz rejects
        /// every barcode as unknown.
        /// </summary>
        private List<BejelentkezesEszkozreVonalkodOlvasasModel> eszkozok = null;

        public BejelentkezesEszkozreVonalkodOlvasas()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The box is cleared first so a rejected code is not left behind for the next Enter.
        /// Matching is an exact, case-sensitive string compare, and if two devices share a barcode
        /// the first one in the list wins. With no match, or no list at all, the unknown-device
        /// message is shown and the form stays open.
        /// </summary>
        private void eszkoz(string vonalkod)
        {
            this.vonalkodTextBox.Text = "";
            if (this.eszkozok != null)
            {
                foreach (BejelentkezesEszkozreVonalkodOlvasasModel model in this.eszkozok)
                {
                    if (model.vonalkod == vonalkod)
                    {
                        Program.getPC().sendBejelentkezesEszkozreVonalkodEllenorzes(model.eszkoz_id);
                        ProgramCommunication.getJobUjEszkoz_id = model.eszkoz_id;
                        ProgramCommunication.BejelentkezesEszkozre = true;
                        this.Close();
                        return;
                    }
                }
            }
            MessageBox.Show("Ismeretlen eszköz!");
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            // Only the first item of the scan collection is used. A failed read is dropped without
            // any message.
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.eszkoz(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box is ignored, so it never triggers the unknown-device message.
            if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
            {
                this.eszkoz(this.vonalkodTextBox.Text);
            }
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BejelentkezesEszkozreVonalkodOlvasas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void BejelentkezesEszkozreVonalkodOlvasas_Load(object sender, EventArgs e)
        {
            this.eszkozok = Program.getPC().getBejelentkezesEszkozreVonalkodEllenorzes();
            // A lista sikeres lekerese nyitva hagyja a toltes ablakot.
            Program.removeLoadWindow();
            if (this.eszkozok == null)
            {
                return;
            }
            foreach (BejelentkezesEszkozreVonalkodOlvasasModel model in this.eszkozok)
            {
                ListViewItem item = new ListViewItem(model.eszkoz_nev);
                item.SubItems.Add(model.vonalkod);
                this.listView1.Items.Add(item);
            }
        }

        private void BejelentkezesEszkozreVonalkodOlvasas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.cimLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // cimLabel
            // 
            this.cimLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.cimLabel.Location = new System.Drawing.Point(4, 4);
            this.cimLabel.Size = new System.Drawing.Size(472, 30);
            this.cimLabel.Text = "Olvassa be az eszköz vonalkódját!";
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 38);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("Eszköz", 280, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Vonalkód", 175, HorizontalAlignment.Left);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(4, 80);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 330);
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.Details;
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
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // BejelentkezesEszkozreVonalkodOlvasas
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.cimLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "BejelentkezesEszkozreVonalkodOlvasas";
            this.Text = "Bejelentkezés eszközre";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BejelentkezesEszkozreVonalkodOlvasas_KeyDown);
            this.Load += new System.EventHandler(this.BejelentkezesEszkozreVonalkodOlvasas_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BejelentkezesEszkozreVonalkodOlvasas_Closing);
            this.ResumeLayout(false);
        }
    }
}
