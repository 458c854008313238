/*
 * Shows a message with print and back buttons. Printing asks for label jobs through cimkeLekeres
 * and sends each job to its printer over FTP, then closes the form. Enter and the print button
 * both run nyomtatas; Escape and the back button close without printing. A subclass changes only
 * where the jobs come from by overriding cimkeLekeres.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.models;
using GalbeTro.FTP;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Rakat cimke nyomtatasa: a Nyomtatas a szervertol kert cimkeket (PRINT_RAKAT, vagy
    /// DekomissiozasRakat.print_mode "DEKOM" es rakatra szedes eseten PRINT_RAKAT_TOBBLET) FTP-n
    /// kuldi a cimkek nyomtatojara, majd bezarul.
    /// </summary>
    public partial class RakatCimkeNyomtatas : Form
    {
        private Label uzenetLabel;
        private Button nyomtatasButton;
        private Button visszaButton;

        /// <summary>
        /// Passed unchanged to sendPrintRakat; the one-argument constructor leaves it null.
        /// </summary>
        private string mode;

        public RakatCimkeNyomtatas(string uzenet, string mode)
            : this(uzenet)
        {
            this.mode = mode;
        }

        protected RakatCimkeNyomtatas(string uzenet)
        {
            this.InitializeComponent();
            this.uzenetLabel.Text = uzenet;
        }

        /// <summary>
        /// A nyomtatando cimkek a szervertol; null, ha nincs valasz. Az EFVRakatCimkeNyomtatas az
        /// ellenorzott rakat cimkeit keri.
        /// </summary>
        private protected virtual List<RakatCimkeNyomtatasModel> cimkeLekeres()
        {
            return Program.getPC().sendPrintRakat(this.mode);
        }

        private void nyomtatas()
        {
            List<RakatCimkeNyomtatasModel> cimkek = this.cimkeLekeres();
            if (cimkek == null)
            {
                MessageBox.Show("Hálózati hiba, e-erp nem érhető el!");
                return;
            }
            foreach (RakatCimkeNyomtatasModel model in cimkek)
            {
                // celNyomtato is a host alone, which gives port 21, or host:port; for example
                // "prn:2121" splits into ip "prn" and port 2121.
                string ip = model.celNyomtato;
                int port = 21;
                if (model.celNyomtato.Contains(":"))
                {
                    string[] split = model.celNyomtato.Split(new char[] { ':' });
                    ip = split[0];
                    port = Convert.ToInt32(split[1]);
                }
                // A failed check shows the address and returns at once: jobs earlier in the list
                // have already been sent, later ones are not, and the form stays open.
                if (!RemoteCommunication.checkIP(ip, port))
                {
                    MessageBox.Show("Nyomtató hiba: Hibás IP cím (" + ip + ") vagy port (" + port + ")!");
                    return;
                }
                string remoteDir = model.remoteDir;
                // A remoteDir of a single space counts as no directory.
                if (remoteDir == " ") remoteDir = "";

                // A cimke helyi fajlba kerul (fileName.fileExt), az FtpClient a "*.fileExt" fajlokat kuldi.
                File.WriteAllBytes(model.fileName + "." + model.fileExt, System.Text.Encoding.UTF8.GetBytes(model.cimkeAdat));
                FtpClient client = new FtpClient(ip, port, model.user, model.passw, "*." + model.fileExt, remoteDir);
                client.GetLocalFiles();
                client.SendFiles();
            }
            // Reached only after the loop finishes; a null reply or a failed printer check returns
            // earlier and leaves the form open.
            this.Close();
        }

        private void nyomtatasButton_Click(object sender, EventArgs e)
        {
            this.nyomtatas();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RakatCimkeNyomtatas_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees these keys even while a button has focus because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == Keys.Enter)
            {
                this.nyomtatas();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.uzenetLabel = new System.Windows.Forms.Label();
            this.nyomtatasButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uzenetLabel
            // 
            this.uzenetLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.uzenetLabel.Location = new System.Drawing.Point(4, 40);
            this.uzenetLabel.Name = "uzenetLabel";
            this.uzenetLabel.Size = new System.Drawing.Size(472, 100);
            this.uzenetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nyomtatasButton
            // 
            this.nyomtatasButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.nyomtatasButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.nyomtatasButton.Location = new System.Drawing.Point(4, 376);
            this.nyomtatasButton.Name = "nyomtatasButton";
            this.nyomtatasButton.Size = new System.Drawing.Size(472, 38);
            this.nyomtatasButton.TabIndex = 0;
            this.nyomtatasButton.Text = "Nyomtatás (enter)";
            this.nyomtatasButton.Click += new System.EventHandler(this.nyomtatasButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 1;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // RakatCimkeNyomtatas
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.uzenetLabel);
            this.Controls.Add(this.nyomtatasButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "RakatCimkeNyomtatas";
            this.Text = "Rakat címke";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RakatCimkeNyomtatas_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
