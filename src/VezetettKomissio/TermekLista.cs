/*
 * Drives the guided picking of one pallet in three steps that share the bteId, termek and szorzo
 * fields. Selecting a row asks the server for the product and makes it current. The barcode, typed
 * or scanned, is then checked by the server, which stores the multiplier and unlocks the quantity
 * box. Enter in that box saves the quantity, reloads the grid and moves to the next product. The
 * quantity box stays disabled until a barcode check passes, so a quantity cannot be saved for a
 * product whose barcode has not been checked.
 */
using GalbeTro.VezetettKomissio.models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GalbeTro.VezetettKomissio
{
    /// <summary>
    /// A kivalasztott rendeles termekei (egy raklapra). A kijelolt termek kivalasztasa utan a
    /// termek vonalkodjat kell beolvasni; ha az stimmel, a kiszedett mennyiseg Enterre mentodik,
    /// es a szerver altal adott kovetkezo termek jon. Kilepeskor a szerver is tudomast szerez rola.
    /// </summary>
    public partial class TermekLista : Form
    {
        /// <summary>
        /// The pallet id and pick order given at construction are passed unchanged with every
        /// quantity save.
        /// </summary>
        private int raklapAzonosito;
        private int kiszedesiSorrend;
        /// <summary>
        /// Rows are added in list order, so a selected list-view index is also the index of its
        /// model here.
        /// </summary>
        private List<TermekModel> models;

        // A kiszedes alatt allo termek (null: nincs), es a vonalkodja szerinti szorzo.
        private string bteId;
        private TermekFullModel termek;
        /// <summary>
        /// Set only by a successful barcode check and sent with the saved quantity.
        /// </summary>
        private double szorzo;

        public TermekLista(int raklapAzonosito, int kiszedesiSorrend)
        {
            this.raklapAzonosito = raklapAzonosito;
            this.kiszedesiSorrend = kiszedesiSorrend;
            InitializeComponent();
        }

        private void TermekLista_Load(object sender, EventArgs e)
        {
            kivalasztButton.Font = Program.getCurrentButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();
            gridLoad();
            // The screen always starts with no current product and the focus on the list.
            termekMutat(null, null);
        }

        private void gridLoad()
        {
            List<TermekModel> result = Program.getPC().getVezetettKomissioTermekLista();
            // A null reply keeps the current rows and models as they are.
            if (result == null)
            {
                return;
            }
            models = result;
            termeklistView.Items.Clear();
            foreach (TermekModel model in models)
            {
                ListViewItem item = new ListViewItem(model.tarhely);
                item.SubItems.Add(model.termek_nev);
                item.SubItems.Add(model.rendelt_mennyiseg);
                item.SubItems.Add(model.kiszedett_mennyiseg);
                item.SubItems.Add(model.kulonbseg);
                // The colour values arrive as text; Convert.ToInt32 throws FormatException on
                // non-numeric text.
                item.BackColor = Color.FromArgb(Convert.ToInt32(model.szinR), Convert.ToInt32(model.szinG), Convert.ToInt32(model.szinB));
                termeklistView.Items.Add(item);
            }
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            if (termeklistView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
                return;
            }
            // Concatenating with an empty string turns the BTE_id into the string that kivalaszt
            // sends.
            kivalaszt("" + models[termeklistView.SelectedIndices[0]].BTE_id);
        }

        private void termeklistView_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row (Enter or double tap) does the same as the button.
            kivalasztButton_Click(null, null);
        }

        /// <summary>
        /// A termek kiszedesre: ha nincs elerheto keszlet (az uzenetet a hivas mar mutatta),
        /// vagy nem kell ujra komissiozni, nincs kiszedes.
        /// </summary>
        private void kivalaszt(string BTE_id)
        {
            TermekFullModelWrapper wm = Program.getPC().vezetettKomissioSelectTermek(BTE_id);
            if (wm == null || wm.EXTRA_PARANCS.Equals("SELECT_VEZETETT_KOMISSIO_TERMEK_NINCS_ELERHETO_KESZLET"))
            {
                termekMutat(null, null);
                return;
            }
            // Otherwise the product becomes current, together with the id it was requested by.
            termekMutat(BTE_id, wm.DATA);
        }

        private void termekMutat(string BTE_id, TermekFullModel model)
        {
            bteId = BTE_id;
            termek = model;
            nevLabel.Text = model == null ? "Válasszon terméket!" : model.nev;
            infoLabel.Text = model == null ? "" : "Rendelt: " + model.rendelt_mennyiseg + "   Eddig: " + model.eddig_komissiozott_keszlet;
            // Both boxes are cleared on every change of product, so each new product needs a fresh
            // barcode check.
            vonalkodTextBox.Text = "";
            vonalkodTextBox.Enabled = model != null;
            mennyisegTextBox.Text = "";
            mennyisegTextBox.Enabled = false;
            if (model == null)
            {
                termeklistView.Focus();
            }
            else
            {
                vonalkodTextBox.Focus();
            }
        }

        private void vonalkodEllenorzes()
        {
            if (termek == null)
            {
                return;
            }
            CheckModel check = Program.getPC().vezetettKomissioCheckTermekVonalkod(vonalkodTextBox.Text, termek);
            // A null check means the barcode does not belong to the current product.
            if (check == null)
            {
                SoundBeep.getInstance().beepWarning();
                MessageBox.Show("Nem ez a termék! (" + termek.nev + ")");
                // Selecting the text lets the next scan or typing replace the wrong code.
                vonalkodTextBox.SelectAll();
                vonalkodTextBox.Focus();
                return;
            }
            szorzo = check.szorzo;
            mennyisegTextBox.Enabled = true;
            mennyisegTextBox.Focus();
        }

        private void mennyisegMentes()
        {
            double mennyiseg;
            // A comma is turned into a dot and parsed with the invariant culture, so "2,5" and
            // "2.5" both give 2.5.
            if (!double.TryParse(mennyisegTextBox.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out mennyiseg))
            {
                MessageBox.Show("Hibás mennyiség!");
                return;
            }
            Program.getPC().vezetettKomissioSaveTermekMennyiseg(Program.getCurrentBF_id(), bteId, mennyiseg, "", raklapAzonosito, kiszedesiSorrend, szorzo);
            // A valasz a kovetkezo termek BTE_id-ja; mas szoveg (pl. nincs tobb termek) uzenet.
            string kovetkezo = Program.getPC().vezetettKomissioGetNextTermek(bteId);
            // The grid is reloaded before the next product is shown, so the saved quantity shows
            // up in the list.
            gridLoad();
            int kovetkezoId;
            // A numeric reply such as " 1234 " is trimmed to "1234" and selected in the same way
            // as a row choice.
            if (kovetkezo != null && int.TryParse(kovetkezo.Trim(), out kovetkezoId))
            {
                kivalaszt(kovetkezo.Trim());
                return;
            }
            // Non-numeric text is shown as a message; a null or empty reply is silent. In both
            // cases the selection is cleared.
            if (kovetkezo != null && kovetkezo.Length > 0)
            {
                MessageBox.Show(kovetkezo);
            }
            termekMutat(null, null);
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                vonalkodEllenorzes();
            }
        }

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                mennyisegMentes();
            }
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            // Scans are ignored while no product is current; a good scan fills the box and runs
            // the same check as Enter.
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS && termek != null)
            {
                vonalkodTextBox.Text = scanData.Text;
                vonalkodEllenorzes();
            }
        }

        /// <summary>
        /// A szerver "OK"-ja utan zar be; mas valaszt megmutat, es a kepernyo nyitva marad.
        /// </summary>
        private void kilepesButton_Click(object sender, EventArgs e)
        {
            string result = Program.getPC().vezetettKomissioExit();
            // On any reply other than "OK" the form stays open; a null or empty reply does nothing
            // visible.
            if ("OK".Equals(result))
            {
                this.Close();
            }
            else if (result != null && result.Length > 0)
            {
                MessageBox.Show(result);
            }
        }

        private void TermekLista_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape reaches this handler whichever control has
            // the focus.
            if (e.KeyCode == Keys.Escape)
            {
                kilepesButton_Click(null, null);
            }
        }

        private void TermekLista_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            barcode21.EnableScanner = false;
        }
    }
}
