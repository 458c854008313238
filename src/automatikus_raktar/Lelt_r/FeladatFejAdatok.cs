/*
 * Drives one warehouse job item by item, starting on Load from the first entry of
 * ProgramCommunication.FeladatAtvetelModel2. For each item the storage location barcode must be
 * scanned first, which sets th_id. Only after that do Kész or Raklap tele accept the quantity,
 * save it and show the next item the server returns. When no next item comes and the shared
 * message is GET_JOB_END, or a not-feasible report says the pallet is full, vegeAllapot switches
 * the form to its end state. There the item buttons hide, the list shows drop-off locations, and
 * scans go to the end-of-job check. Much of the state passes through static ProgramCommunication
 * fields that a call sets and the form reads immediately afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.models;
using GalbeTro.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Egy automata raktari feladat (ProgramCommunication.FeladatAtvetelModel2) tetelrol tetelre:
    /// a tetel tarhelyenek vonalkodja (WM_GET_BETAR_TH), majd a Kesz (SAVE_JOBITEM, reszmennyiseg
    /// eseten elotte SAVE_JOBITEM_PART) vagy a Raklap tele (SAVE_JOBITEM_PART_TELI) a kovetkezo
    /// tetelt hozza. A lista a feladat tetelei (GET_JOBITEM_LIST), egy sor kivalasztasa azt a tetelt
    /// hozza (GET_JOBITEM). A feladat vegen (GET_JOB_END, vagy betelt raklap) a lista a lerakas
    /// tarhelyei (GET_WM_ATVET_TH_LIST): egy kivalasztva (SET_WM_ATVET_TH_LIST), Megerkeztem
    /// (WM_GET_JOB_END_INFO), majd a tarhely vonalkodja (WM_GET_JOB_END_TH) zarja a feladatot.
    /// </summary>
    public partial class FeladatFejAdatok : Form
    {
        private Label fejLabel;
        private Label tetelLabel;
        private Label vonalkodLabel;
        private TextBox vonalkodTextBox;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private ListView listView1;
        private Button keszButton;
        private Button teliButton;
        private Button nemTeljButton;
        private Button thProblemaButton;
        private Button megerkeztemButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        private string mode;
        private FeladatAtvetelModel tetel;
        // A beolvasott, elfogadott tarhely; null, amig nincs.
        private string th_id = null;
        /// <summary>
        /// Rows of listView1 are in the same order as this list, so a selected index picks the
        /// matching job item.
        /// </summary>
        private List<FeladatTetelekModel> tetelek = null;
        // true: a feladat vege, a lista a lerakas tarhelyei.
        private bool vege = false;
        /// <summary>
        /// The drop-off location chosen by double click in the end state. If none is chosen it
        /// stays null, and empty row, position and level are sent with the closing scan.
        /// </summary>
        private AtvetPozKivalasztasModel hely = null;

        public FeladatFejAdatok(string mode)
        {
            this.InitializeComponent();
            this.mode = mode;
        }

        /// <summary>
        /// Clears th_id so each new item needs its own location scan, and pre-fills the quantity
        /// with the planned amount. kesz compares the box against that same text to decide whether
        /// a partial quantity is sent.
        /// </summary>
        private void mutat()
        {
            this.fejLabel.Text = this.tetel.task_nev + " - " + this.tetel.partner_nev + "\n" + this.tetel.bizonylat + " " + this.tetel.tura_desc;
            this.tetelLabel.Text = "Tárhely: " + this.tetel.th_kod + " (" + this.tetel.sor + "/" + this.tetel.poz + "/" + this.tetel.em + ")\n"
                + this.tetel.cikk + " " + this.tetel.cikk_nev + "\n"
                + "Menny: " + this.tetel.menny + "  Sarzs: " + this.tetel.sarzs + "  Tétel: " + this.tetel.item_counter;
            this.mennyisegTextBox.Text = this.tetel.menny;
            this.th_id = null;
            this.vonalkodTextBox.Focus();
        }

        private void loadList()
        {
            this.tetelek = Program.getPC().getFeladatTetelekLista();
            this.listView1.Items.Clear();
            if (this.tetelek == null)
            {
                return;
            }
            foreach (FeladatTetelekModel model in this.tetelek)
            {
                ListViewItem item = new ListViewItem(model.th_kod);
                item.SubItems.Add(model.cikk_nev);
                item.SubItems.Add(model.menny);
                this.listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// A kovetkezo tetel, vagy a feladat vege.
        /// </summary>
        private void kovetkezo(List<FeladatAtvetelModel> lista)
        {
            // A null or empty list with any other message leaves the current item and its accepted
            // location on screen unchanged.
            if (lista != null && lista.Count > 0)
            {
                this.tetel = lista[0];
                this.mutat();
                this.loadList();
            }
            else if (ProgramCommunication.sendFeladatJobIdMSG == "GET_JOB_END")
            {
                if (!string.IsNullOrEmpty(ProgramCommunication.feladatAtvetelMSG))
                {
                    MessageBox.Show(ProgramCommunication.feladatAtvetelMSG);
                }
                this.vegeAllapot();
            }
        }

        private void mentes()
        {
            // Cleared before the call so a GET_JOB_END left over from an earlier call cannot end
            // the job here.
            ProgramCommunication.sendFeladatJobIdMSG = "";
            this.kovetkezo(Program.getPC().sendFeladatJobId(this.tetel.jobitem_id, this.th_id, this.mode));
        }

        /// <summary>
        /// Guards both Kész and Raklap tele. Zero passes; negative or non-numeric text fails.
        /// decimal.TryParse follows the device's current culture, so the accepted decimal separator
        /// depends on its settings.
        /// </summary>
        private bool mennyisegRendben()
        {
            if (this.th_id == null)
            {
                MessageBox.Show("Előbb olvassa be a tárhelyet!");
                return false;
            }
            decimal menny;
            if (!decimal.TryParse(this.mennyisegTextBox.Text, out menny) || menny < 0)
            {
                MessageBox.Show("Hibás mennyiség!");
                return false;
            }
            return true;
        }

        private void kesz()
        {
            if (!this.mennyisegRendben())
            {
                return;
            }
            // This is a plain text comparison. Typing 10.0 for a planned 10 counts as different,
            // so the partial quantity is sent before saving.
            if (this.mennyisegTextBox.Text != this.tetel.menny)
            {
                Program.getPC().sendFeladatTetelAdatMennyiség(this.mennyisegTextBox.Text, this.mode);
            }
            this.mentes();
        }

        private void teliButton_Click(object sender, EventArgs e)
        {
            if (!this.mennyisegRendben())
            {
                return;
            }
            // Unlike kesz, this always sends the quantity, even when it equals the planned amount,
            // before saving.
            Program.getPC().sendFeladatTetelAdatMennyiség2(this.mennyisegTextBox.Text, this.mode);
            this.mentes();
        }

        private void nemTeljButton_Click(object sender, EventArgs e)
        {
            // Cleared first so only this call's answer is checked. Only the exact text "raklap
            // betelt" leads to the end state; any other answer closes the form.
            ProgramCommunication.FeladatTeteladatNemTeljMSG = "";
            Program.getPC().FeladatTeteladatNemTelj(this.mode);
            if (ProgramCommunication.FeladatTeteladatNemTeljMSG == "raklap betelt")
            {
                MessageBox.Show(ProgramCommunication.FeladatTeteladatRaklapBeteltMSG);
                this.vegeAllapot();
            }
            else
            {
                this.Close();
            }
        }

        private void thProblemaButton_Click(object sender, EventArgs e)
        {
            Program.getPC().sendFeladatTetelAdatMennyiségTarhelyProblema(this.tetel.jobitem_id, this.mode);
            // The list is reloaded, but the current item stays on screen.
            this.loadList();
        }

        private void vegeAllapot()
        {
            // vege is set first so scans, double clicks and Vissza switch to their end-state
            // meaning. Location rows follow the static AtvetPozKivalasztasModel1 order, so a
            // double click can index it. If that list is null, the view stays empty and a later
            // scan sends empty row, position and level.
            this.vege = true;
            this.keszButton.Visible = false;
            this.teliButton.Visible = false;
            this.nemTeljButton.Visible = false;
            this.thProblemaButton.Visible = false;
            this.megerkeztemButton.Visible = true;
            this.mennyisegTextBox.Enabled = false;
            this.tetelLabel.Text = "A feladat véget ért. Válasszon tárhelyet, majd Megérkeztem, és olvassa be a tárhelyet!";
            this.listView1.Items.Clear();
            Program.getPC().getTarhelyValasztas();
            if (ProgramCommunication.AtvetPozKivalasztasModel1 == null)
            {
                return;
            }
            foreach (AtvetPozKivalasztasModel model in ProgramCommunication.AtvetPozKivalasztasModel1)
            {
                ListViewItem item = new ListViewItem(model.sor + "/" + model.poz + "/" + model.em);
                this.listView1.Items.Add(item);
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = this.listView1.SelectedIndices[0];
            if (this.vege)
            {
                // In the end state the index reads the static location list, which must not change
                // between vegeAllapot and the click.
                this.hely = ProgramCommunication.AtvetPozKivalasztasModel1[index];
                Program.getPC().sendTarhelyValasztas(this.hely.th_id, this.tetel.rakat_id);
                this.tetelLabel.Text = "Választott tárhely: " + this.listView1.Items[index].Text;
                return;
            }
            // Outside the end state, the selected job item is shown if the server returns one.
            // mutat then clears th_id, so the location must be scanned again.
            List<FeladatAtvetelModel> lista = Program.getPC().getFeladatTetelekKivalaszt(this.mode, "", this.tetelek[index].jobitem_id);
            if (lista != null && lista.Count > 0)
            {
                this.tetel = lista[0];
                this.mutat();
            }
        }

        private void megerkeztemButton_Click(object sender, EventArgs e)
        {
            // The server's answer appears in tetelLabel, and focus moves to the barcode box for
            // the closing scan.
            Program.getPC().TarhelyValasztas4Megerkeztem();
            this.tetelLabel.Text = ProgramCommunication.Tarhelyvalasztas4MSG;
            this.vonalkodTextBox.Focus();
        }

        private void vonalkod(string vk)
        {
            this.vonalkodTextBox.Text = "";
            if (this.vege)
            {
                // Cleared before the call so a stale value cannot close the form. The form closes
                // only when the answer is exactly WM_GET_JOB_END_TH_OK; otherwise it stays in the
                // end state.
                ProgramCommunication.TarhelyValasztas3_end = "";
                Program.getPC().getTarhelyValasztas3(vk, this.hely == null ? "" : this.hely.sor, this.hely == null ? "" : this.hely.poz, this.hely == null ? "" : this.hely.em, this.mode, this.tetel.rakat_id);
                if (ProgramCommunication.TarhelyValasztas3_end == "WM_GET_JOB_END_TH_OK")
                {
                    this.Close();
                }
                return;
            }
            // The current item's row, position and level are sent along with the barcode. A null
            // reply leaves th_id as it was, so a location already accepted for this item stays
            // valid.
            TarhelyValasztasModel2 tarhely = Program.getPC().getTarhelyValasztas2(vk, this.tetel.sor, this.tetel.poz, this.tetel.em);
            if (tarhely != null)
            {
                this.th_id = tarhely.th_id;
                this.vonalkodLabel.Text = tarhely.th_kod;
                this.mennyisegTextBox.Focus();
            }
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

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box acts as Kész, with the same checks.
            if (e.KeyCode == Keys.Enter)
            {
                this.kesz();
            }
        }

        private void keszButton_Click(object sender, EventArgs e)
        {
            this.kesz();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            // The back call with the item's bf_id is sent only before the end state; in the end
            // state the form simply closes. Escape goes through this same handler.
            if (!this.vege)
            {
                Program.getPC().sendFejadatVissza(this.tetel.bf_id);
            }
            this.Close();
        }

        private void FeladatFejAdatok_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.visszaButton_Click(null, null);
            }
        }

        private void FeladatFejAdatok_Load(object sender, EventArgs e)
        {
            // A feladat lekerese (GET_JOBITEM_OK) nyitva hagyja a toltes ablakot.
            Program.removeLoadWindow();
            // In egyedi_betar and egyedi_kitar modes a device login must have happened first.
            // Without it, or with no item at all, FeladatFejadatNoData is set and the form closes
            // at once.
            bool eszkozNelkul = (this.mode == "egyedi_betar" || this.mode == "egyedi_kitar") && !ProgramCommunication.BejelentkezesEszkozre;
            if (eszkozNelkul || ProgramCommunication.FeladatAtvetelModel2 == null || ProgramCommunication.FeladatAtvetelModel2.Count == 0)
            {
                ProgramCommunication.FeladatFejadatNoData = true;
                this.Close();
                return;
            }
            this.tetel = ProgramCommunication.FeladatAtvetelModel2[0];
            this.mutat();
            this.loadList();
        }

        private void FeladatFejAdatok_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        /// <summary>
        /// Builds a bold button 38 pixels high, wires its click handler and adds it to Controls
        /// straight away. These buttons therefore join Controls before the labels and list that
        /// InitializeComponent adds later.
        /// </summary>
        private Button gomb(string nev, string szoveg, int x, int y, int szeles, System.Drawing.Color szin, EventHandler katt)
        {
            Button b = new Button();
            b.BackColor = szin;
            b.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            b.Location = new System.Drawing.Point(x, y);
            b.Name = nev;
            b.Size = new System.Drawing.Size(szeles, 38);
            b.Text = szoveg;
            b.Click += katt;
            this.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// The Kész and Megérkeztem buttons share the same top-left spot. Megérkeztem starts hidden
        /// and vegeAllapot swaps them, so only one of the two is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.fejLabel = new System.Windows.Forms.Label();
            this.tetelLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.mennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // fejLabel
            // 
            this.fejLabel.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.fejLabel.Location = new System.Drawing.Point(4, 2);
            this.fejLabel.Name = "fejLabel";
            this.fejLabel.Size = new System.Drawing.Size(472, 40);
            // 
            // tetelLabel
            // 
            this.tetelLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.tetelLabel.Location = new System.Drawing.Point(4, 44);
            this.tetelLabel.Name = "tetelLabel";
            this.tetelLabel.Size = new System.Drawing.Size(472, 66);
            // 
            // vonalkodLabel
            // 
            this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.vonalkodLabel.Location = new System.Drawing.Point(4, 118);
            this.vonalkodLabel.Name = "vonalkodLabel";
            this.vonalkodLabel.Size = new System.Drawing.Size(130, 26);
            this.vonalkodLabel.Text = "Tárhely:";
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(138, 114);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(338, 30);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // mennyisegLabel
            // 
            this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.mennyisegLabel.Location = new System.Drawing.Point(4, 154);
            this.mennyisegLabel.Size = new System.Drawing.Size(130, 26);
            this.mennyisegLabel.Text = "Mennyiség:";
            // 
            // mennyisegTextBox
            // 
            this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.mennyisegTextBox.Location = new System.Drawing.Point(138, 150);
            this.mennyisegTextBox.Name = "mennyisegTextBox";
            this.mennyisegTextBox.Size = new System.Drawing.Size(338, 30);
            this.mennyisegTextBox.TabIndex = 1;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("Tárhely", 140, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Cikk", 240, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Menny", 75, HorizontalAlignment.Left);
            this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 186);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 142);
            this.listView1.TabIndex = 2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // gombok
            // 
            this.keszButton = this.gomb("keszButton", "Kész (enter)", 4, 334, 234, System.Drawing.Color.FromArgb(128, 255, 128), this.keszButton_Click);
            this.teliButton = this.gomb("teliButton", "Raklap tele", 242, 334, 234, System.Drawing.Color.FromArgb(128, 255, 255), this.teliButton_Click);
            this.nemTeljButton = this.gomb("nemTeljButton", "Nem teljesíthető", 4, 375, 234, System.Drawing.Color.FromArgb(255, 255, 128), this.nemTeljButton_Click);
            this.thProblemaButton = this.gomb("thProblemaButton", "Tárhely hiba", 242, 375, 234, System.Drawing.Color.FromArgb(255, 255, 128), this.thProblemaButton_Click);
            this.megerkeztemButton = this.gomb("megerkeztemButton", "Megérkeztem", 4, 334, 472, System.Drawing.Color.FromArgb(128, 255, 128), this.megerkeztemButton_Click);
            this.megerkeztemButton.Visible = false;
            this.visszaButton = this.gomb("visszaButton", "Vissza (esc)", 4, 417, 472, System.Drawing.Color.Red, this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // FeladatFejAdatok
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.fejLabel);
            this.Controls.Add(this.tetelLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.listView1);
            this.KeyPreview = true;
            this.Name = "FeladatFejAdatok";
            this.Text = "Feladat";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FeladatFejAdatok_KeyDown);
            this.Load += new System.EventHandler(this.FeladatFejAdatok_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FeladatFejAdatok_Closing);
            this.ResumeLayout(false);
        }
    }
}
