/*
 * Places one surplus item handed over by DekomissioTobbletRakatok. The kind of placement is fixed
 * when the form is built, by copying the static DekomissioTobbletRakatok.dekom_mode, so later
 * requests that change that field do not affect this form. In DEKOM mode the New stack button is
 * hidden and only the item's own stack barcode is accepted. In any other mode, any scanned stack
 * or a new stack is used, both tied to ProgramCommunication.dakomRakatRakatkesz_id. Each accepted
 * path ends by closing the form, after which the caller reloads its list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.Leltár.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Dekomisszios rakat. print_mode: a rakat cimke nyomtatasanak modja.
    /// Egy tobblet tetel elhelyezese. DEKOM: a tetel a megadott dekomisszios rakatra kerul, annak
    /// vonalkodja nyugtazza (WM_GET_TOBBLET_TETEL_DEKOM_OK). RAKAT: a tetel tobblet rakatra kerul:
    /// egy beolvasott rakatra (SAVE_WM_TOBBLET_RAKAT), vagy uj rakatra (SAVE_WM_TOBBLET_RAKAT_NEW),
    /// aminek a cimkeje ki is nyomtatodik.
    /// </summary>
    public partial class DekomissiozasRakat : Form
    {
        /// <summary>
        /// Set to DEKOM only while the RakatCimkeNyomtatas dialog opened by ujRakatButton_Click is
        /// shown, and put back to empty afterwards.
        /// </summary>
        public static string print_mode = "";

        private Label infoLabel;
        private Label uzenetLabel;
        private TextBox vonalkodTextBox;
        private Button ujRakatButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        private DekomTobbletRakatInfoModel info;
        private string mode;
        /// <summary>
        /// A copy taken in the constructor, used instead of the shared static field for the whole
        /// life of the form.
        /// </summary>
        private string dekom_mode;

        public DekomissiozasRakat(DekomTobbletRakatInfoModel info, string mode)
        {
            this.InitializeComponent();
            this.info = info;
            this.mode = mode;
            this.dekom_mode = DekomissioTobbletRakatok.dekom_mode;
            // Cikk and stack details go on two separate lines of the label.
            this.infoLabel.Text = info.cikk_info + "\n" + info.rakat_info;
            if (this.dekom_mode == "DEKOM")
            {
                this.uzenetLabel.Text = "Tegye a dekomissziós rakatra (" + info.rakat_vk + "), olvassa be a rakatot!";
                this.ujRakatButton.Visible = false;
            }
            else
            {
                this.uzenetLabel.Text = "Tegye többlet rakatra, olvassa be a rakatot, vagy új rakat!";
            }
        }

        /// <summary>
        /// In DEKOM mode, any barcode other than info.rakat_vk is rejected and the form stays open;
        /// the comparison is exact. In the other mode nothing is checked here, and the server call
        /// receives the shared rakatkesz id instead of info.rakatkesz_id. After either call the
        /// form closes without looking at the result.
        /// </summary>
        private void vonalkod(string vk)
        {
            this.vonalkodTextBox.Text = "";
            if (this.dekom_mode == "DEKOM")
            {
                if (vk != this.info.rakat_vk)
                {
                    MessageBox.Show("Nem a dekomissziós rakat!");
                    return;
                }
                Program.getPC().getDekomissioRakatVk(vk, this.info.rakatkesz_id, this.mode);
            }
            else
            {
                Program.getPC().getDekomissioTobbletRakat(ProgramCommunication.dakomRakatRakatkesz_id, vk, this.mode);
            }
            this.Close();
        }

        private void ujRakatButton_Click(object sender, EventArgs e)
        {
            // A null or empty reply keeps the form open so the operator can scan a stack instead.
            // Only the first new stack's id appears in the print dialog's title.
            List<DekomTobbletRakatSaveNewModel> uj = Program.getPC().getDekomissioTobbletRakatNew(ProgramCommunication.dakomRakatRakatkesz_id, this.mode);
            if (uj == null || uj.Count == 0)
            {
                return;
            }
            // The scanner is turned off before the print dialog so this form ignores scans
            // meanwhile. It is not turned back on because the form closes right after the dialog.
            this.barcode21.EnableScanner = false;
            // DEKOM nyomtatasi mod: a tobblet rakat cimkeje (PRINT_RAKAT_TOBBLET).
            print_mode = "DEKOM";
            new RakatCimkeNyomtatas("Új rakat: " + uj[0].rakat_id, this.mode).ShowDialog();
            print_mode = "";
            this.Close();
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            // Only a successful read of the first scan item is passed on.
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.vonalkod(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
            {
                this.vonalkod(this.vonalkodTextBox.Text);
            }
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DekomissiozasRakat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void DekomissiozasRakat_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.infoLabel = new System.Windows.Forms.Label();
            this.uzenetLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.ujRakatButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.infoLabel.Location = new System.Drawing.Point(4, 4);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(472, 90);
            // 
            // uzenetLabel
            // 
            this.uzenetLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.uzenetLabel.Location = new System.Drawing.Point(4, 100);
            this.uzenetLabel.Name = "uzenetLabel";
            this.uzenetLabel.Size = new System.Drawing.Size(472, 70);
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 176);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // ujRakatButton
            // 
            this.ujRakatButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.ujRakatButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ujRakatButton.Location = new System.Drawing.Point(4, 376);
            this.ujRakatButton.Name = "ujRakatButton";
            this.ujRakatButton.Size = new System.Drawing.Size(472, 38);
            this.ujRakatButton.TabIndex = 1;
            this.ujRakatButton.Text = "Új rakat";
            this.ujRakatButton.Click += new System.EventHandler(this.ujRakatButton_Click);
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
            // DekomissiozasRakat
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.uzenetLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.ujRakatButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "DekomissiozasRakat";
            this.Text = "Tétel elhelyezése";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DekomissiozasRakat_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DekomissiozasRakat_Closing);
            this.ResumeLayout(false);
        }
    }
}
