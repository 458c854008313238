/*
 * Records product counts for one storage location of a stack. A scanned or typed code goes to
 * termekKeres, which loads the first product the server returns into termek and fills the quantity
 * and batch fields. rogzit then requires a loaded product and a valid quantity, sends the record,
 * and clears the form for the next product. The "no more" button closes the dialog only on an "OK"
 * reply, setting the shared flag to "true" first. Every request also carries the special pallet
 * checkbox as "1" or "0".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.Leltár.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// A rakat egy tarhelyenek termekei: a termek vonalkodjara (GET_WM_CIKK_LELTAR) a termek
    /// adatai jelennek meg, a beirt mennyiseg es sarzs rogzitheto (SAVE_WM_LELTAR). A "Nincs tobb"
    /// (WM_LELTAR_CHECK) OK valasza lezarja a rakatot: ekkor LeltarTermekadatokReturn "true".
    /// </summary>
    public partial class LeltarTermekadatok : Form
    {
        /// <summary>
        /// "true", ha a rakat elkeszult; "false" (a LeltarPozKivalasztas allitja be), ha nem.
        /// </summary>
        public static string LeltarTermekadatokReturn;

        private Label cimLabel;
        private TextBox vonalkodTextBox;
        private Label termekLabel;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private Label sarzsLabel;
        private TextBox sarzsTextBox;
        private CheckBox specCheckBox;
        private Button rogzitButton;
        private Button nincsTobbButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        private string rakat_id;
        private string th_id;
        private string mode;
        /// <summary>
        /// Null means no product is loaded. termekKeres sets it, and rogzit clears it after
        /// sending.
        /// </summary>
        private LeltarTermekadatokModel termek = null;

        public LeltarTermekadatok(string rakat_id, string th_id, string mode)
        {
            this.InitializeComponent();
            this.rakat_id = rakat_id;
            this.th_id = th_id;
            this.mode = mode;
            this.cimLabel.Text = "Rakat: " + rakat_id + "  Tárhely: " + th_id;
        }

        private string specRaklap()
        {
            return this.specCheckBox.Checked ? "1" : "0";
        }

        private void termekKeres(string vonalkod)
        {
            this.vonalkodTextBox.Text = "";
            List<LeltarTermekadatokModel> lista = Program.getPC().sendLeltarTermekadatokVKEllenorzes(vonalkod, this.rakat_id, this.th_id, this.mode, this.specRaklap());
            // On a null or empty reply the previously loaded product and its fields remain; only
            // the code box has been cleared.
            if (lista == null || lista.Count == 0)
            {
                return;
            }
            // Only the first element is used, and any further ones are ignored.
            this.termek = lista[0];
            this.termekLabel.Text = this.termek.cikk + " " + this.termek.cikk_nev;
            this.mennyisegTextBox.Text = this.termek.menny;
            this.sarzsTextBox.Text = this.termek.sarzs;
            // Focus moves to the quantity box so that Enter there records the product right away.
            this.mennyisegTextBox.Focus();
        }

        private void rogzit()
        {
            if (this.termek == null)
            {
                MessageBox.Show("Előbb olvassa be a terméket!");
                return;
            }
            decimal menny;
            // Parsed with the current culture, so the accepted decimal separator depends on the
            // device setting. Zero is accepted; negative values and non-numbers are rejected.
            if (!decimal.TryParse(this.mennyisegTextBox.Text, out menny) || menny < 0)
            {
                MessageBox.Show("Hibás mennyiség!");
                return;
            }
            // The quantity is sent as the original text, not the parsed value.
            Program.getPC().LeltarTermekadatokOK(this.termek.cikk, this.mennyisegTextBox.Text, this.sarzsTextBox.Text, this.th_id, this.rakat_id, this.mode, this.specRaklap());
            // Clearing termek means a second press without a new scan shows the "read the product
            // first" message.
            this.termek = null;
            this.termekLabel.Text = "Olvassa be a következő terméket!";
            this.mennyisegTextBox.Text = "";
            this.sarzsTextBox.Text = "";
            this.vonalkodTextBox.Focus();
        }

        private void nincsTobbButton_Click(object sender, EventArgs e)
        {
            // Only an exact "OK" closes the dialog. Any other reply leaves it open and the flag
            // unchanged.
            if (Program.getPC().LeltarTermekadatokNincsTobb(this.rakat_id, this.specRaklap(), this.mode) == "OK")
            {
                LeltarTermekadatokReturn = "true";
                this.Close();
            }
        }

        private void rogzitButton_Click(object sender, EventArgs e)
        {
            this.rogzit();
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.termekKeres(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
            {
                this.termekKeres(this.vonalkodTextBox.Text);
            }
        }

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box records, while the batch box has no Enter handler.
            if (e.KeyCode == Keys.Enter)
            {
                this.rogzit();
            }
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LeltarTermekadatok_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the dialog from any field.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void LeltarTermekadatok_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The calling form turns its own scanner back on after ShowDialog returns.
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.cimLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.termekLabel = new System.Windows.Forms.Label();
            this.mennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegTextBox = new System.Windows.Forms.TextBox();
            this.sarzsLabel = new System.Windows.Forms.Label();
            this.sarzsTextBox = new System.Windows.Forms.TextBox();
            this.specCheckBox = new System.Windows.Forms.CheckBox();
            this.rogzitButton = new System.Windows.Forms.Button();
            this.nincsTobbButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // cimLabel
            // 
            this.cimLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cimLabel.Location = new System.Drawing.Point(4, 4);
            this.cimLabel.Size = new System.Drawing.Size(472, 26);
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 34);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // termekLabel
            // 
            this.termekLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.termekLabel.Location = new System.Drawing.Point(4, 76);
            this.termekLabel.Name = "termekLabel";
            this.termekLabel.Size = new System.Drawing.Size(472, 60);
            this.termekLabel.Text = "Olvassa be a terméket!";
            // 
            // mennyisegLabel
            // 
            this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.mennyisegLabel.Location = new System.Drawing.Point(4, 146);
            this.mennyisegLabel.Size = new System.Drawing.Size(140, 30);
            this.mennyisegLabel.Text = "Mennyiség:";
            // 
            // mennyisegTextBox
            // 
            this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mennyisegTextBox.Location = new System.Drawing.Point(150, 142);
            this.mennyisegTextBox.Name = "mennyisegTextBox";
            this.mennyisegTextBox.Size = new System.Drawing.Size(326, 35);
            this.mennyisegTextBox.TabIndex = 1;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // sarzsLabel
            // 
            this.sarzsLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.sarzsLabel.Location = new System.Drawing.Point(4, 188);
            this.sarzsLabel.Size = new System.Drawing.Size(140, 30);
            this.sarzsLabel.Text = "Sarzs:";
            // 
            // sarzsTextBox
            // 
            this.sarzsTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.sarzsTextBox.Location = new System.Drawing.Point(150, 184);
            this.sarzsTextBox.Name = "sarzsTextBox";
            this.sarzsTextBox.Size = new System.Drawing.Size(326, 35);
            this.sarzsTextBox.TabIndex = 2;
            // 
            // specCheckBox
            // 
            this.specCheckBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.specCheckBox.Location = new System.Drawing.Point(4, 228);
            this.specCheckBox.Name = "specCheckBox";
            this.specCheckBox.Size = new System.Drawing.Size(472, 30);
            this.specCheckBox.TabIndex = 3;
            this.specCheckBox.Text = "Speciális raklap";
            // 
            // rogzitButton
            // 
            this.rogzitButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.rogzitButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.rogzitButton.Location = new System.Drawing.Point(4, 335);
            this.rogzitButton.Name = "rogzitButton";
            this.rogzitButton.Size = new System.Drawing.Size(472, 38);
            this.rogzitButton.TabIndex = 4;
            this.rogzitButton.Text = "Rögzít (enter)";
            this.rogzitButton.Click += new System.EventHandler(this.rogzitButton_Click);
            // 
            // nincsTobbButton
            // 
            this.nincsTobbButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.nincsTobbButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.nincsTobbButton.Location = new System.Drawing.Point(4, 376);
            this.nincsTobbButton.Name = "nincsTobbButton";
            this.nincsTobbButton.Size = new System.Drawing.Size(472, 38);
            this.nincsTobbButton.TabIndex = 5;
            this.nincsTobbButton.Text = "Nincs több termék";
            this.nincsTobbButton.Click += new System.EventHandler(this.nincsTobbButton_Click);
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
            // LeltarTermekadatok
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.cimLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.termekLabel);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.sarzsLabel);
            this.Controls.Add(this.sarzsTextBox);
            this.Controls.Add(this.specCheckBox);
            this.Controls.Add(this.rogzitButton);
            this.Controls.Add(this.nincsTobbButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "LeltarTermekadatok";
            this.Text = "Termékadatok";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeltarTermekadatok_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LeltarTermekadatok_Closing);
            this.ResumeLayout(false);
        }
    }
}
