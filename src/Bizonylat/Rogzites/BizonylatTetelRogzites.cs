/*
 * Records lines onto the document in BizonylatLista.model under the event line in
 * BizonylatTetelFejRogzites.model, so both static models must be set before this form opens. A
 * product comes from a scanned barcode or from a name search, whose pick fills the barcode box and
 * runs termekKeres. Quantity, shelf-life date, net and gross price and an optional storage place
 * are then saved. The packaging check box switches both lookup and save to the packaging calls.
 * After each successful save both product models are cleared and the header is reread.
 */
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
    class BizonylatTetelRogzites : raktar.egyeb_kiadas.TetelRogzito
    {
        /// <summary>
        /// After a lookup at most one of model and gongyolegModel is set; mentes saves through
        /// gongyolegModel if it is non-null, otherwise through model, and refuses when both are
        /// null.
        /// </summary>
        private BizonylatRogzitesTetel model;
        private KomissioGongyolegRogzitese gongyolegModel;
        /// <summary>
        /// Both values are passed unchanged to either save call.
        /// </summary>
        private string raklapAzonosito;
        private string kiszedesiSorrend;
        /// <summary>
        /// Null until a storage lookup succeeds; only the non-packaging save sends it.
        /// </summary>
        private string tarhelyId;
        /// <summary>
        /// Rows of talalatokListView are added in this list's order, so a selected row index
        /// indexes this list directly.
        /// </summary>
        private List<BizonylatTetelRogzitesSearchCikk> talalatok;

        private Label fejLabel;
        private Label nevLabel;
        private TextBox nevTextBox;
        private ListView talalatokListView;
        private ColumnHeader talalatNevColumn;
        private CheckBox gongyolegCheckBox;
        private Label szavatossagLabel;
        private DateTimePicker szavatossagDateTimePicker;
        private Label arLabel;
        private TextBox nettoTextBox;
        private TextBox bruttoTextBox;

        /// <summary>
        /// A non-null model is shown at once and saved on the normal path; the controls are built
        /// first because mutat writes to them.
        /// </summary>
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
            // A null header reply falls back to the document number from the list model and the
            // event line name, without partner or line count.
            if (fej == null)
            {
                this.fejLabel.Text = BizonylatLista.model.bizonylatSzam + " - " + BizonylatTetelFejRogzites.model.nev;
                return;
            }
            this.fejLabel.Text = fej.bizonylatSzam + " - " + fej.partner + "\n" + BizonylatTetelFejRogzites.model.nev + ", tételek: " + fej.tetelekSzama;
        }

        protected override void termekBetoltes(string vonalkod)
        {
            // Clearing both models first means a barcode that finds nothing leaves no product
            // selected, so mentes refuses instead of saving the previous one.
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
            // Logging and moving focus to quantity happen only when a lookup found something.
            if (this.model != null || this.gongyolegModel != null)
            {
                Logger.bizonylatLog("termek: " + vonalkod);
                this.mennyisegTextBox.Focus();
            }
        }

        /// <summary>
        /// Expects a non-null name, and an empty one blanks the product label; otherwise name X,
        /// unit db and recorded 5 give 'X (db)' and 'Már rögzített: 5' on two lines. The quantity
        /// box is cleared on every call.
        /// </summary>
        private void mutat(string megnevezes, string mee, string marRogzitett, string netto, string brutto)
        {
            this.termekLabel.Text = megnevezes.Length == 0 ? "" : megnevezes + " (" + mee + ")\nMár rögzített: " + marRogzitett;
            this.nettoTextBox.Text = netto;
            this.bruttoTextBox.Text = brutto;
            this.mennyisegTextBox.Text = "";
        }

        private void nevKeres()
        {
            // Fewer than 3 characters, e.g. 'ab', shows a message and sends no search.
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
            // The first hit is selected and focused so that Enter in the list picks it straight
            // away.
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
            // Picking a hit puts its barcode in the barcode box and runs the barcode search with
            // it.
            BizonylatTetelRogzitesSearchCikk cikk = this.talalatok[this.talalatokListView.SelectedIndices[0]];
            this.talalatokListView.Visible = false;
            this.vonalkodTextBox.Text = cikk.vonalkod;
            this.termekKeres(cikk.vonalkod);
        }

        protected override void tarhelyKeres(string vonalkod)
        {
            // Reset before the lookup so that a failed search leaves no storage place to be saved.
            this.tarhelyId = null;
            this.tarhelyErtekLabel.Text = "";
            Program.createLoadWindow();
            raktar.egyeb_kiadas.models.TarhelyModel tarhely = Program.getPC().getEgyebBizonylatTermekTarhely(vonalkod);
            if (tarhely != null)
            {
                this.tarhelyId = tarhely.tarhelyId;
                // The place is shown as three parts joined by slashes, e.g. 3/12/2.
                this.tarhelyErtekLabel.Text = tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint;
                this.mennyisegTextBox.Focus();
            }
        }

        protected override void mentes()
        {
            if (this.model == null && this.gongyolegModel == null)
            {
                MessageBox.Show("Előbb olvasson be egy terméket!");
                return;
            }
            if (!this.mennyisegRendben())
            {
                return;
            }
            double szam;
            // Both price boxes must parse as double under the current culture; the parsed number
            // is discarded, and the boxes' text is what gets saved.
            if (!double.TryParse(this.nettoTextBox.Text, out szam) || !double.TryParse(this.bruttoTextBox.Text, out szam))
            {
                MessageBox.Show("Hibás ár!");
                return;
            }
            // The shelf-life date is sent as year-month-day text with dashes, and the time part is
            // dropped.
            string datum = this.szavatossagDateTimePicker.Value.ToString("yyyy-MM-dd");
            string eredmeny;
            if (this.gongyolegModel != null)
            {
                // The packaging path writes the date and prices onto its model, while the normal
                // path passes them as separate arguments along with tarhelyId.
                this.gongyolegModel.szavatossagiIdo = datum;
                this.gongyolegModel.eladasiArNetto = this.nettoTextBox.Text;
                this.gongyolegModel.eladasiArBrutto = this.bruttoTextBox.Text;
                eredmeny = Program.getPC().saveKomissioGongyolegRogzites(this.gongyolegModel, this.mennyisegTextBox.Text, this.raklapAzonosito, this.kiszedesiSorrend, "0", null);
            }
            else
            {
                eredmeny = Program.getPC().saveBizonylatTetelRogzites(this.model, this.mennyisegTextBox.Text, datum, this.nettoTextBox.Text, this.bruttoTextBox.Text, this.raklapAzonosito, this.kiszedesiSorrend, this.tarhelyId);
            }
            // On a failed answer everything typed stays on screen so the user can retry.
            if (!raktar.SzerverValasz.rendben(eredmeny))
            {
                return;
            }

            // Mentve: johet a kovetkezo termek.
            this.model = null;
            this.gongyolegModel = null;
            this.mutat("", "", "", "", "");
            this.vonalkodTextBox.Text = "";
            // Rereading the header updates the line count shown after the save.
            this.fejAdatok();
            this.vonalkodTextBox.Focus();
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

        /// <summary>
        /// Az Esc a nyitott talalati listat zarja be, kulonben a kepernyot.
        /// </summary>
        protected override void vissza()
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

        /// <summary>
        /// The results list is added first and brought to front, and controls added later go behind
        /// it, so when shown it lies over the packaging box, date and price inputs. Tab order runs
        /// name, packaging box, quantity, date, net, gross, storage place, then the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.fejLabel = new System.Windows.Forms.Label();
            this.nevLabel = cimke("Név:", 90);
            this.nevTextBox = mezo("nevTextBox", 128, 90, 348);
            this.talalatokListView = new System.Windows.Forms.ListView();
            this.talalatNevColumn = new System.Windows.Forms.ColumnHeader();
            this.gongyolegCheckBox = new System.Windows.Forms.CheckBox();
            this.szavatossagLabel = cimke("Szav. idő:", 240);
            this.szavatossagDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.arLabel = cimke("Ár (n/b):", 274);
            this.nettoTextBox = mezo("nettoTextBox", 128, 274, 170);
            this.bruttoTextBox = mezo("bruttoTextBox", 306, 274, 170);
            this.SuspendLayout();
            // 
            // talalatokListView (a tobbi folott)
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
            this.Controls.Add(this.talalatokListView);
            this.talalatokListView.BringToFront();
            this.sorok(124, 48, 56, 308, 206);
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
            this.nevTextBox.TabIndex = 1;
            this.nevTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nevTextBox_KeyDown);
            this.mennyisegTextBox.TabIndex = 3;
            this.nettoTextBox.TabIndex = 5;
            this.bruttoTextBox.TabIndex = 6;
            this.tarhelyTextBox.TabIndex = 7;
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
            // buttons
            // 
            this.mentesButton.TabIndex = 8;
            this.visszaButton.TabIndex = 9;
            // 
            // BizonylatTetelRogzites
            // 
            this.Controls.Add(this.fejLabel);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.nevTextBox);
            this.Controls.Add(this.gongyolegCheckBox);
            this.Controls.Add(this.szavatossagLabel);
            this.Controls.Add(this.szavatossagDateTimePicker);
            this.Controls.Add(this.arLabel);
            this.Controls.Add(this.nettoTextBox);
            this.Controls.Add(this.bruttoTextBox);
            this.Name = "BizonylatTetelRogzites";
            this.Text = "Tétel rögzítés";
            this.Load += new System.EventHandler(this.BizonylatTetelRogzites_Load);
            this.ResumeLayout(false);
        }
    }
}
