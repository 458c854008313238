/*
 * Works through the items of one surplus stack, identified by the stack barcode and a mode string
 * that is passed to every server call. Each scanned barcode goes through vonalkod, which reads the
 * static dekom_mode right after the request to choose among three outcomes: an error message, a
 * narrowed list to pick from, or DekomissiozasRakat opened for the single item. Once that dialog
 * closes, the list is reloaded. Pressing Mentés turns on tarhelyre, and from then on the next
 * barcode is sent as the stack's storage location, which closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.Leltár.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Dekomisszio / tobblet rakatok. dekom_mode: a legutobbi tobblet tetel valasz fajtaja
    /// ("DEKOM" vagy "RAKAT"), a ProgramCommunication allitja.
    /// A rakat tetelei (WM_GET_TOBBLET_TETELEK); egy tetel vonalkodja (WM_GET_TOBBLET_TETEL_BY_VK)
    /// vagy kivalasztasa (WM_GET_TOBBLET_TETEL_BY_ID) a DekomissiozasRakat kepernyon helyezi el a
    /// tetelt. A Mentes (WM_TOBBLET_MARADEK_SAVE) utan a rakat tarhelyenek vonalkodja zarja a
    /// rakatot (WM_TOBBLET_MARADEK_SAVE_END); kezi polcos betarolasnal a Mentes maga.
    /// </summary>
    public partial class DekomissioTobbletRakatok : Form
    {
        /// <summary>
        /// It is read here right after each request, and DekomissiozasRakat copies it in its
        /// constructor. It therefore has to be checked before another request can change it.
        /// </summary>
        public static string dekom_mode = "";

        private Label cimLabel;
        private Label uzenetLabel;
        private TextBox vonalkodTextBox;
        private ListView listView1;
        private Button mentesButton;
        private Button felbehagyButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        private string rakat_vk;
        private string mode;
        /// <summary>
        /// Holds whichever list is currently displayed: the full list or, after a MULTI answer,
        /// only the matching items. A row index from listView1 maps into it because mutat sets both
        /// together, in the same order.
        /// </summary>
        private List<DekomTobbletRakatModel> tetelek = null;
        // true: a Mentes utan a kovetkezo vonalkod a rakat tarhelye.
        private bool tarhelyre = false;

        public DekomissioTobbletRakatok(string rakat_vk, string mode)
        {
            this.InitializeComponent();
            this.rakat_vk = rakat_vk;
            this.mode = mode;
            this.cimLabel.Text = "Rakat: " + rakat_vk;
        }

        private void loadList()
        {
            this.mutat(Program.getPC().getDekomTobbletRakat(this.rakat_vk, this.mode));
        }

        /// <summary>
        /// Replaces the cache and the rows in one step so their indexes stay aligned. A null list
        /// leaves the view empty and tetelek null.
        /// </summary>
        private void mutat(List<DekomTobbletRakatModel> lista)
        {
            this.tetelek = lista;
            this.listView1.Items.Clear();
            if (lista == null)
            {
                return;
            }
            foreach (DekomTobbletRakatModel model in lista)
            {
                ListViewItem item = new ListViewItem(model.cikk);
                item.SubItems.Add(model.cikk_nev);
                item.SubItems.Add(model.menny);
                this.listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// The tarhelyre check comes first, because after Mentés any barcode counts as the storage
        /// location and no longer as an item. Otherwise the real type of the answer object depends
        /// on dekom_mode. For ERROR and MULTI it is a DekomTobbletRakatMultiWrapperModel. Every
        /// other value passes it to tetel as a list, and tetel ignores it unless the mode is DEKOM
        /// or RAKAT.
        /// </summary>
        private void vonalkod(string vk)
        {
            this.vonalkodTextBox.Text = "";
            if (this.tarhelyre)
            {
                Program.getPC().saveDekomissioTHVk(this.rakat_vk, vk, this.mode);
                this.Close();
                return;
            }
            object valasz = Program.getPC().getDekomTobbletRakatVk(this.rakat_vk, vk, this.mode);
            if (dekom_mode == "ERROR")
            {
                MessageBox.Show(((DekomTobbletRakatMultiWrapperModel)valasz).MSG);
            }
            else if (dekom_mode == "MULTI")
            {
                // Tobb tetel illik a vonalkodra: a lista ezeket mutatja, kivalasztani kell.
                DekomTobbletRakatMultiWrapperModel multi = (DekomTobbletRakatMultiWrapperModel)valasz;
                this.uzenetLabel.Text = multi.MSG;
                this.mutat(multi.DATA);
            }
            else
            {
                this.tetel(valasz);
            }
        }

        private void tetel(object valasz)
        {
            // Nothing happens for any other mode, or for a null or empty list. Only the first item
            // of the list is placed.
            if (dekom_mode != "DEKOM" && dekom_mode != "RAKAT")
            {
                return;
            }
            List<DekomTobbletRakatInfoModel> info = (List<DekomTobbletRakatInfoModel>)valasz;
            if (info == null || info.Count == 0)
            {
                return;
            }
            // The scanner stays off while the modal dialog is open, so this form does not act on
            // scans meant for the dialog. It is turned back on afterwards, and the list is
            // reloaded to show the stack after the placement.
            this.barcode21.EnableScanner = false;
            new DekomissiozasRakat(info[0], this.mode).ShowDialog();
            this.barcode21.EnableScanner = true;
            this.uzenetLabel.Text = "Olvassa be a tételt!";
            this.loadList();
            this.vonalkodTextBox.Focus();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Ignored after Mentés and when nothing is selected. The index is read from tetelek,
            // so after a MULTI answer it picks from the narrowed list. The reply goes to tetel,
            // which checks the dekom_mode set by this call.
            if (this.tarhelyre || this.listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            string rakatkesz_id = this.tetelek[this.listView1.SelectedIndices[0]].rakatkesz_id;
            this.tetel(Program.getPC().getDekomTobbletRakatKivalaszt(this.rakat_vk, rakatkesz_id, this.mode));
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            // A non-null reply moves the form to the storage-location step and disables Mentés so
            // the save cannot be sent twice. A null reply leaves the form open, except in
            // kezibetar mode, where it closes.
            DekomTobbletRakatInfoWrapperModel valasz = Program.getPC().saveDekomTobbletRakat(this.rakat_vk, this.mode);
            if (valasz != null)
            {
                this.tarhelyre = true;
                this.uzenetLabel.Text = valasz.MSG + " Olvassa be a tárhelyet!";
                this.mentesButton.Enabled = false;
                this.vonalkodTextBox.Focus();
            }
            else if (this.mode == "kezibetar")
            {
                // Kezi polcos betarolasnal nincs tarhely lepes (hiba eseten az uzenet mar latszott).
                this.Close();
            }
        }

        private void felbehagyButton_Click(object sender, EventArgs e)
        {
            // The form closes right after the call whatever its outcome.
            Program.getPC().saveDekomissioTobbletFelbehagy(this.rakat_vk, this.mode);
            this.Close();
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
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

        private void DekomissioTobbletRakatok_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The list is fetched on Load, so it is in place before the first scan arrives.
        /// </summary>
        private void DekomissioTobbletRakatok_Load(object sender, EventArgs e)
        {
            this.loadList();
        }

        private void DekomissioTobbletRakatok_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.cimLabel = new System.Windows.Forms.Label();
            this.uzenetLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.mentesButton = new System.Windows.Forms.Button();
            this.felbehagyButton = new System.Windows.Forms.Button();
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
            // uzenetLabel
            // 
            this.uzenetLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.uzenetLabel.Location = new System.Drawing.Point(4, 30);
            this.uzenetLabel.Name = "uzenetLabel";
            this.uzenetLabel.Size = new System.Drawing.Size(472, 44);
            this.uzenetLabel.Text = "Olvassa be a tételt!";
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 76);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("Cikk", 110, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Név", 260, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Menny", 85, HorizontalAlignment.Left);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 118);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 252);
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // mentesButton
            // 
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.mentesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mentesButton.Location = new System.Drawing.Point(4, 376);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(234, 38);
            this.mentesButton.TabIndex = 2;
            this.mentesButton.Text = "Mentés";
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
            // 
            // felbehagyButton
            // 
            this.felbehagyButton.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.felbehagyButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.felbehagyButton.Location = new System.Drawing.Point(242, 376);
            this.felbehagyButton.Name = "felbehagyButton";
            this.felbehagyButton.Size = new System.Drawing.Size(234, 38);
            this.felbehagyButton.TabIndex = 3;
            this.felbehagyButton.Text = "Félbehagy";
            this.felbehagyButton.Click += new System.EventHandler(this.felbehagyButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 4;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // DekomissioTobbletRakatok
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.cimLabel);
            this.Controls.Add(this.uzenetLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.felbehagyButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "DekomissioTobbletRakatok";
            this.Text = "Többlet rakat";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DekomissioTobbletRakatok_KeyDown);
            this.Load += new System.EventHandler(this.DekomissioTobbletRakatok_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DekomissioTobbletRakatok_Closing);
            this.ResumeLayout(false);
        }
    }
}
