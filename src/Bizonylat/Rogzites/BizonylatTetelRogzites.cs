using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Bizonylat.Rogzites.models;
using GalbeTro.Models;

namespace GalbeTro.Bizonylat.Rogzites
{
    /// <summary>
    /// Tetel rogzitese a bizonylatra (BizonylatLista.model) a kivalasztott gazdasagi esemeny
    /// tetellel (BizonylatTetelFejRogzites.model): termek vonalkodra vagy nev szerint, mennyiseg,
    /// szavatossagi ido, eladasi ar, es ha beolvastak, tarhely. Gongyoleg modban a vonalkod
    /// gongyoleget keres es a gongyoleg mentese megy.
    /// </summary>
    class BizonylatTetelRogzites : Form
    {
        private BizonylatRogzitesTetel model;
        private KomissioGongyolegRogzitese gongyolegModel;
        private string raklapAzonosito;
        private string kiszedesiSorrend;
        private string tarhelyId;
        private List<BizonylatTetelRogzitesSearchCikk> talalatok;

        private Label fejLabel;
        private Label vonalkodLabel;
        private TextBox vonalkodTextBox;
        private Label nevLabel;
        private TextBox nevTextBox;
        private Label termekLabel;
        private ListView talalatokListView;
        private ColumnHeader talalatNevColumn;
        private CheckBox gongyolegCheckBox;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private Label szavatossagLabel;
        private DateTimePicker szavatossagDateTimePicker;
        private Label arLabel;
        private TextBox nettoTextBox;
        private TextBox bruttoTextBox;
        private Label tarhelyLabel;
        private TextBox tarhelyTextBox;
        private Label tarhelyErtekLabel;
        private Button mentesButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        public BizonylatTetelRogzites(BizonylatRogzitesTetel model, string raklapAzonosito, string kiszedesiSorrend)
        {
            this.raklapAzonosito = raklapAzonosito;
            this.kiszedesiSorrend = kiszedesiSorrend;
            this.InitializeComponent();
            if (model != null)
            {
                this.model = model;
                this.mutat(model.megnevezes, model.mee, model.marRogzitettMeny, model.bizonylatiArNetto, model.bizonylatiArBrutto);
            }
        }

        private void BizonylatTetelRogzites_Load(object sender, EventArgs e)
        {
            this.fejAdatok();
            this.vonalkodTextBox.Focus();
        }

        /// <summary>
        /// A bizonylat fejadatai (a mentesek utan a tetelek szama is frissul).
        /// </summary>
        private void fejAdatok()
        {
            GazdasagiEsemenyTetelAdatokModel fej = Program.getPC().getBizonylatRogzitesRogzitesFejAdatok(BizonylatLista.model.bizonylatId);
            if (fej == null)
            {
                this.fejLabel.Text = BizonylatLista.model.bizonylatSzam + " - " + BizonylatTetelFejRogzites.model.nev;
                return;
            }
            this.fejLabel.Text = fej.bizonylatSzam + " - " + fej.partner + "\n" + BizonylatTetelFejRogzites.model.nev + ", tételek: " + fej.tetelekSzama;
        }

        private void termekKeres(string vonalkod)
        {
            if (vonalkod.Length == 0)
            {
                MessageBox.Show("A vonalkód kitöltése kötelező!");
                return;
            }
            this.model = null;
            this.gongyolegModel = null;
            this.mutat("", "", "", "", "");
            if (this.gongyolegCheckBox.Checked)
            {
                this.gongyolegModel = Program.getPC().getKomissioGongyolegRogzites(vonalkod, BizonylatTetelFejRogzites.model.id, BizonylatLista.model.bizonylatId);
                if (this.gongyolegModel != null)
                {
                    this.mutat(this.gongyolegModel.megnevezes, this.gongyolegModel.mee, this.gongyolegModel.marRogzitettMeny, this.gongyolegModel.bizonylatiArNetto, this.gongyolegModel.bizonylatiArBrutto);
                }
            }
            else
            {
                this.model = Program.getPC().getBizonylatRogzitesRogzitesTermekByVonalkod(vonalkod, BizonylatTetelFejRogzites.model.id, BizonylatLista.model.bizonylatId);
                if (this.model != null)
                {
                    this.mutat(this.model.megnevezes, this.model.mee, this.model.marRogzitettMeny, this.model.bizonylatiArNetto, this.model.bizonylatiArBrutto);
                }
            }
            if (this.model != null || this.gongyolegModel != null)
            {
                Logger.bizonylatLog("termek: " + vonalkod);
                this.mennyisegTextBox.Focus();
            }
        }

        private void mutat(string megnevezes, string mee, string marRogzitett, string netto, string brutto)
        {
            this.termekLabel.Text = megnevezes.Length == 0 ? "" : megnevezes + " (" + mee + ")\nMár rögzített: " + marRogzitett;
            this.nettoTextBox.Text = netto;
            this.bruttoTextBox.Text = brutto;
            this.mennyisegTextBox.Text = "";
        }

        private void nevKeres()
        {
            if (this.nevTextBox.Text.Length < 3)
            {
                MessageBox.Show("Minimum 3 karaktert kell megadni");
                return;
            }
            this.talalatok = Program.getPC().getBizonylatTetelRogzitesSearchCikkByNev(this.nevTextBox.Text);
            if (this.talalatok == null || this.talalatok.Count == 0)
            {
                MessageBox.Show("Nincs találat");
                return;
            }
            this.talalatokListView.Items.Clear();
            foreach (BizonylatTetelRogzitesSearchCikk cikk in this.talalatok)
            {
                this.talalatokListView.Items.Add(new ListViewItem(cikk.nev));
            }
            this.talalatokListView.Items[0].Selected = true;
            this.talalatokListView.Items[0].Focused = true;
            this.talalatokListView.Visible = true;
            this.talalatokListView.BringToFront();
            this.talalatokListView.Focus();
        }

        private void talalatValaszt()
        {
            if (this.talalatokListView.SelectedIndices.Count == 0)
            {
                return;
            }
            BizonylatTetelRogzitesSearchCikk cikk = this.talalatok[this.talalatokListView.SelectedIndices[0]];
            this.talalatokListView.Visible = false;
            this.vonalkodTextBox.Text = cikk.vonalkod;
            this.termekKeres(cikk.vonalkod);
        }

        private void tarhelyKeres(string vonalkod)
        {
            this.tarhelyId = null;
            this.tarhelyErtekLabel.Text = "";
            Program.createLoadWindow();
            raktar.egyeb_kiadas.models.TarhelyModel tarhely = Program.getPC().getEgyebBizonylatTermekTarhely(vonalkod);
            if (tarhely != null)
            {
                this.tarhelyId = tarhely.tarhelyId;
                this.tarhelyErtekLabel.Text = tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint;
                this.mennyisegTextBox.Focus();
            }
        }

        private void mentes()
        {
            if (this.model == null && this.gongyolegModel == null)
            {
                MessageBox.Show("Előbb olvasson be egy terméket!");
                return;
            }
            double szam;
            if (!double.TryParse(this.mennyisegTextBox.Text, out szam) || szam <= 0)
            {
                MessageBox.Show("Hibás mennyiség!");
                return;
            }
            if (!double.TryParse(this.nettoTextBox.Text, out szam) || !double.TryParse(this.bruttoTextBox.Text, out szam))
            {
                MessageBox.Show("Hibás ár!");
                return;
            }
            string datum = this.szavatossagDateTimePicker.Value.ToString("yyyy-MM-dd");
            string eredmeny;
            if (this.gongyolegModel != null)
            {
                this.gongyolegModel.szavatossagiIdo = datum;
                this.gongyolegModel.eladasiArNetto = this.nettoTextBox.Text;
                this.gongyolegModel.eladasiArBrutto = this.bruttoTextBox.Text;
                eredmeny = Program.getPC().saveKomissioGongyolegRogzites(this.gongyolegModel, this.mennyisegTextBox.Text, this.raklapAzonosito, this.kiszedesiSorrend, "0", null);
            }
            else
            {
                eredmeny = Program.getPC().saveBizonylatTetelRogzites(this.model, this.mennyisegTextBox.Text, datum, this.nettoTextBox.Text, this.bruttoTextBox.Text, this.raklapAzonosito, this.kiszedesiSorrend, this.tarhelyId);
            }
            if (eredmeny == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
                return;
            }
            if (eredmeny.Length > 0)
            {
                MessageBox.Show(eredmeny);
                return;
            }

            // Mentve: johet a kovetkezo termek.
            this.model = null;
            this.gongyolegModel = null;
            this.mutat("", "", "", "", "");
            this.vonalkodTextBox.Text = "";
            this.fejAdatok();
            this.vonalkodTextBox.Focus();
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result != Symbol.Barcode2.Results.SUCCESS)
            {
                return;
            }
            if (this.tarhelyTextBox.Focused)
            {
                this.tarhelyTextBox.Text = scanData.Text;
                this.tarhelyKeres(scanData.Text);
            }
            else
            {
                this.vonalkodTextBox.Text = scanData.Text;
                this.termekKeres(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.termekKeres(this.vonalkodTextBox.Text);
            }
        }

        private void nevTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.nevKeres();
            }
        }

        private void talalatokListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.talalatValaszt();
            }
        }

        private void talalatokListView_DoubleClick(object sender, EventArgs e)
        {
            this.talalatValaszt();
        }

        private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tarhelyKeres(this.tarhelyTextBox.Text);
            }
        }

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.mentes();
            }
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            this.mentes();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BizonylatTetelRogzites_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.talalatokListView.Visible)
                {
                    this.talalatokListView.Visible = false;
                }
                else
                {
                    this.Close();
                }
            }
        }

        private void BizonylatTetelRogzites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private static Label cimke(string szoveg, int y)
        {
            Label label = new Label();
            label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            label.Location = new System.Drawing.Point(4, y + 4);
            label.Size = new System.Drawing.Size(120, 24);
            label.Text = szoveg;
            return label;
        }

        private static TextBox mezo(string nev, int x, int y, int szelesseg)
        {
            TextBox textBox = new TextBox();
            textBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            textBox.Location = new System.Drawing.Point(x, y);
            textBox.Name = nev;
            textBox.Size = new System.Drawing.Size(szelesseg, 29);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.fejLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = cimke("Vonalkód:", 56);
            this.vonalkodTextBox = mezo("vonalkodTextBox", 128, 56, 348);
            this.nevLabel = cimke("Név:", 90);
            this.nevTextBox = mezo("nevTextBox", 128, 90, 348);
            this.termekLabel = new System.Windows.Forms.Label();
            this.talalatokListView = new System.Windows.Forms.ListView();
            this.talalatNevColumn = new System.Windows.Forms.ColumnHeader();
            this.gongyolegCheckBox = new System.Windows.Forms.CheckBox();
            this.mennyisegLabel = cimke("Mennyiség:", 206);
            this.mennyisegTextBox = mezo("mennyisegTextBox", 128, 206, 348);
            this.szavatossagLabel = cimke("Szav. idő:", 240);
            this.szavatossagDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.arLabel = cimke("Ár (n/b):", 274);
            this.nettoTextBox = mezo("nettoTextBox", 128, 274, 170);
            this.bruttoTextBox = mezo("bruttoTextBox", 306, 274, 170);
            this.tarhelyLabel = cimke("Tárhely:", 308);
            this.tarhelyTextBox = mezo("tarhelyTextBox", 128, 308, 170);
            this.tarhelyErtekLabel = new System.Windows.Forms.Label();
            this.mentesButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // fejLabel
            // 
            this.fejLabel.BackColor = System.Drawing.Color.White;
            this.fejLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fejLabel.Location = new System.Drawing.Point(4, 4);
            this.fejLabel.Name = "fejLabel";
            this.fejLabel.Size = new System.Drawing.Size(472, 48);
            // 
            // text boxes
            // 
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.nevTextBox.TabIndex = 1;
            this.nevTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nevTextBox_KeyDown);
            this.mennyisegTextBox.TabIndex = 3;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            this.nettoTextBox.TabIndex = 5;
            this.bruttoTextBox.TabIndex = 6;
            this.tarhelyTextBox.TabIndex = 7;
            this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
            // 
            // termekLabel
            // 
            this.termekLabel.BackColor = System.Drawing.Color.White;
            this.termekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.termekLabel.Location = new System.Drawing.Point(4, 124);
            this.termekLabel.Name = "termekLabel";
            this.termekLabel.Size = new System.Drawing.Size(472, 48);
            // 
            // talalatokListView
            // 
            this.talalatokListView.Columns.Add(this.talalatNevColumn);
            this.talalatokListView.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.talalatokListView.FullRowSelect = true;
            this.talalatokListView.HideSelection = false;
            this.talalatokListView.MultiSelect = false;
            this.talalatokListView.Location = new System.Drawing.Point(4, 124);
            this.talalatokListView.Name = "talalatokListView";
            this.talalatokListView.Size = new System.Drawing.Size(472, 246);
            this.talalatokListView.View = System.Windows.Forms.View.Details;
            this.talalatokListView.Visible = false;
            this.talalatokListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.talalatokListView_KeyDown);
            this.talalatokListView.DoubleClick += new System.EventHandler(this.talalatokListView_DoubleClick);
            this.talalatNevColumn.Text = "Találatok";
            this.talalatNevColumn.Width = 468;
            // 
            // gongyolegCheckBox
            // 
            this.gongyolegCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.gongyolegCheckBox.Location = new System.Drawing.Point(4, 176);
            this.gongyolegCheckBox.Name = "gongyolegCheckBox";
            this.gongyolegCheckBox.Size = new System.Drawing.Size(472, 26);
            this.gongyolegCheckBox.TabIndex = 2;
            this.gongyolegCheckBox.Text = "Göngyöleg";
            // 
            // szavatossagDateTimePicker
            // 
            this.szavatossagDateTimePicker.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.szavatossagDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.szavatossagDateTimePicker.Location = new System.Drawing.Point(128, 240);
            this.szavatossagDateTimePicker.Name = "szavatossagDateTimePicker";
            this.szavatossagDateTimePicker.Size = new System.Drawing.Size(348, 29);
            this.szavatossagDateTimePicker.TabIndex = 4;
            // 
            // tarhelyErtekLabel
            // 
            this.tarhelyErtekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tarhelyErtekLabel.Location = new System.Drawing.Point(306, 312);
            this.tarhelyErtekLabel.Name = "tarhelyErtekLabel";
            this.tarhelyErtekLabel.Size = new System.Drawing.Size(170, 24);
            // 
            // mentesButton
            // 
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.mentesButton.Font = Program.getCurrentButtonFont();
            this.mentesButton.Location = new System.Drawing.Point(4, 376);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(472, 38);
            this.mentesButton.TabIndex = 8;
            this.mentesButton.Text = "Mentés (enter)";
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = Program.getCurrentButtonFont();
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 9;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // BizonylatTetelRogzites
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.talalatokListView);
            this.Controls.Add(this.fejLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.nevTextBox);
            this.Controls.Add(this.termekLabel);
            this.Controls.Add(this.gongyolegCheckBox);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.szavatossagLabel);
            this.Controls.Add(this.szavatossagDateTimePicker);
            this.Controls.Add(this.arLabel);
            this.Controls.Add(this.nettoTextBox);
            this.Controls.Add(this.bruttoTextBox);
            this.Controls.Add(this.tarhelyLabel);
            this.Controls.Add(this.tarhelyTextBox);
            this.Controls.Add(this.tarhelyErtekLabel);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "BizonylatTetelRogzites";
            this.Text = "Tétel rögzítés";
            this.Load += new System.EventHandler(this.BizonylatTetelRogzites_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatTetelRogzites_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BizonylatTetelRogzites_Closing);
            this.ResumeLayout(false);
        }
    }
}
