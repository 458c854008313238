/*
 * Shows one product line from the model in a maximized, top-most form, where the user records the
 * received amount together with an expiry date or a lot number. Load fills the labels and the
 * year, month and day combo boxes from the model, then sizes the controls to the screen width.
 * Enter moves focus from year to month, day and quantity, and Enter in the quantity box runs the
 * shelf-life checks in textBox2_KeyDown. mennyisegEllenorzes then validates the date or lot,
 * confirms amounts that differ from the ordered one, asks Program.getPC() about packaging, saves
 * through the same object and closes only if the save succeeds. szavatossagiIdoKell picks the
 * mode: "3" uses the lot text box, "0" shows locked date combos, and other values take an editable
 * date.
 */
using GalbeTro.raktar.alternativ_vakbevet.models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
namespace GalbeTro.Bevetelezes
{
    public class AlternativVakbevetTermekAdatlap : Form
    {
        /// <summary>
        /// Source of every displayed value and of the IDs and amounts sent when saving; the
        /// constructor may rewrite its szorzo.
        /// </summary>
        private AlternativVakbevetRendelesTermekModel model;
        /// <summary>
        /// Only shown in the top label, never sent when saving.
        /// </summary>
        private string vonalkod;
        private Label termekVonalkodLabel;
        private Label valtoszamLabel;
        private Label termekMegnevezeseLabel;
        private Label termekCikkszamaLabel;
        private Label mennyisegiEgysegLabel;
        private Label kiszerelesLabel;
        private Label label7;
        private Label lejaratiDatumLabel;
        private Label label11;
        private Label label12;
        private Label rendeltMennyisegLabel;
        private TextBox mennyisegTextBox;
        private Label rendeltMennyisegKartonbanLabel;
        private Label szorzoLabel;
        private Label label2;
        private Label label5;
        private Label label6;
        private ComboBox evComboBox;
        private ComboBox honapComboBox;
        private ComboBox napComboBox;
        private bool initt = false;
        /// <summary>
        /// ev, honap and nap are rebuilt in Load in the same order as the items of their combo
        /// boxes, so a combo's SelectedIndex indexes them directly; for example, ev[0] is the
        /// current year and nap[0] is "1".
        /// </summary>
        private List<string> ev = new List<string>();
        private List<string> honap = new List<string>();
        private List<string> nap = new List<string>();
        /// <summary>
        /// Set by every date or confirmation error just before focus returns to the year box; the
        /// next Enter release there sees it, stays put instead of moving to the month box, and
        /// clears it.
        /// </summary>
        private bool datumeErvenytelenHiba = false;
        /// <summary>
        /// True from Load until the first key release in the year box, which is then swallowed
        /// without moving focus.
        /// </summary>
        private bool loading = false;
        private TextBox lotSzamTextBox;
        private System.ComponentModel.IContainer components = null;
        public AlternativVakbevetTermekAdatlap(AlternativVakbevetRendelesTermekModel model, string vonalkod)
          : base()
        {
            this.model = model;
            // Every base-unit amount is szorzo multiplied by the typed amount, so a szorzo of "0"
            // would make the preview, the mismatch check and the saved amount all zero; it is
            // replaced by "1" before anything reads it.
            if (this.model.szorzo.Equals("0"))
            {
                this.model.szorzo = "1";
            }
            this.vonalkod = vonalkod;
            this.Text = "Termék (" + model.cikkszam + ")";
            // The title set here is set again in Load from the same cikkszam.
            InitializeComponent();
        }
        private void AlternativVakbevetTermekAdatlap_Load(object sender, EventArgs e)
        {
            loading = true;
            initt = true;
            // The expiry label turns red whenever szavatossagi_nap is anything but -1, including
            // 0.
            if (!(model.szavatossagi_nap == -1))
            {
                lejaratiDatumLabel.BackColor = System.Drawing.Color.Red;
            }
            nap = new List<string>();
            // The day list is always 1 to 31 whatever the month; an impossible day such as the
            // 31st of a 30-day month is only caught when ParseExact fails during validation.
            for (int i = 0; i < 31; i++)
            {
                nap.Add((i + 1).ToString());
                napComboBox.Items.Add(i + 1);
            }
            honap = new List<string>();
            honap.Add("Január");
            honap.Add("Február");
            honap.Add("Március");
            honap.Add("Április");
            honap.Add("Május");
            honap.Add("Június");
            honap.Add("Július");
            honap.Add("Augusztus");
            honap.Add("Szeptember");
            honap.Add("Október");
            honap.Add("November");
            honap.Add("December");
            honapComboBox.Items.Add("Január");
            honapComboBox.Items.Add("Február");
            honapComboBox.Items.Add("Március");
            honapComboBox.Items.Add("Április");
            honapComboBox.Items.Add("Május");
            honapComboBox.Items.Add("Június");
            honapComboBox.Items.Add("Július");
            honapComboBox.Items.Add("Augusztus");
            honapComboBox.Items.Add("Szeptember");
            honapComboBox.Items.Add("Október");
            honapComboBox.Items.Add("November");
            honapComboBox.Items.Add("December");
            ev = new List<string>();
            DateTime time = DateTime.Now;
            // Offers 100 years starting with the current one, so no earlier year can be picked; a
            // stored date with an earlier year matches no item and leaves the year combo
            // unselected.
            for (int i = Convert.ToInt32(time.Year.ToString()); i < Convert.ToInt32(time.Year.ToString()) + 100; i++)
            {
                ev.Add(i.ToString());
                evComboBox.Items.Add(i);
            }
            termekVonalkodLabel.Text = vonalkod;
            termekMegnevezeseLabel.Text = model.nev;
            termekCikkszamaLabel.Text = model.cikkszam;
            mennyisegiEgysegLabel.Text = model.mennyisegi_egyseg;
            valtoszamLabel.Text = model.szorzo;
            kiszerelesLabel.Text = model.kartonos_mennyiseg;
            rendeltMennyisegLabel.Text = model.rendelt_mennyiseg;
            rendeltMennyisegKartonbanLabel.Text = model.rendelt_mennyiseg_kartonban;
            mennyisegTextBox.Text = model.eddig_komissiozott_keszlet;
            Text = "Termék (" + model.cikkszam + ")";
            DateTime szavatossagi_datum = DateTime.Today;
            string[] elem = null;
            // Outside mode "3" the combos are preselected from the stored yyyy-MM-dd string split
            // on '-', falling back to today when it is "0000-00-00"; the month part converts to a
            // number, so "07" selects index 6, and the day part "09" matches item 9 at index 8.
            if (!model.szavatossagiIdoKell.Equals("3"))
            {
                if (!model.szavatossagi_datum.Equals("0000-00-00"))
                {
                    elem = model.szavatossagi_datum.Split('-');
                }
                else
                {
                    elem = DateTime.Today.ToString("yyyy-MM-dd").Split('-');
                }
                for (int i = 0; i < evComboBox.Items.Count; i++)
                {
                    if (evComboBox.Items[i].ToString() == elem[0])
                    {
                        evComboBox.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < honap.Count; i++)
                {
                    if ((i + 1) == Convert.ToInt32(elem[1]))
                    {
                        honapComboBox.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < napComboBox.Items.Count; i++)
                {
                    if (Convert.ToInt32(napComboBox.Items[i]) == Convert.ToInt32(elem[2]))
                    {
                        napComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // In mode "3" the stored szavatossagi_datum value is shown as the lot number
                // instead of being parsed.
                lotSzamTextBox.Text = model.szavatossagi_datum;
            }
            initt = false;
            mennyisegTextBox.Refresh();
            // Runs the KeyUp handler directly so the base-unit preview shows the preloaded amount;
            // the handler ignores both arguments, so the nulls are harmless.
            mennyisegTextBox_KeyUp(null, null);
            // Mode "0" shows the combos but disables them, so the preselected date cannot be
            // changed, and mennyisegEllenorzes later sends an empty date for it.
            if (model.szavatossagiIdoKell.Equals("0"))
            {
                evComboBox.Visible = true;
                honapComboBox.Visible = true;
                napComboBox.Visible = true;
                lotSzamTextBox.Visible = false;
                evComboBox.Enabled = false;
                honapComboBox.Enabled = false;
                napComboBox.Enabled = false;
            }
            else if (model.szavatossagiIdoKell.Equals("3"))
            {
                evComboBox.Visible = false;
                honapComboBox.Visible = false;
                napComboBox.Visible = false;
                lotSzamTextBox.Visible = true;
                lotSzamTextBox.Focus();
            }
            else
            {
                evComboBox.Visible = true;
                honapComboBox.Visible = true;
                napComboBox.Visible = true;
                lotSzamTextBox.Visible = false;
                evComboBox.Focus();
            }
            //FORM ELRENDEZHETŐSÉG
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int form_width = Screen.PrimaryScreen.WorkingArea.Width - 6;
            // joro splits the expiry row into four equal slots (label and three combos) with
            // 4-pixel gaps; on a 240-pixel-wide screen each is (240 - 20) / 4 = 55 pixels.
            int joro = (width - 20) / 4;
            int joro_tobb = (width - 16) / 3;
            int padding = 4;
            termekVonalkodLabel.Width = width - padding * 2;
            termekVonalkodLabel.Location = new Point(padding, termekVonalkodLabel.Location.Y);
            termekMegnevezeseLabel.Width = width - padding * 2;
            termekMegnevezeseLabel.Location = new Point(padding, termekMegnevezeseLabel.Location.Y);
            termekCikkszamaLabel.Width = width - padding * 2;
            termekCikkszamaLabel.Location = new Point(padding, termekCikkszamaLabel.Location.Y);

            label5.Width = 46;
            label2.Width = 72;
            // The unit and multiplier row has two fixed labels (46 and 72 pixels) and five gaps;
            // the rest is split between the two value labels, so 240 pixels gives (240 - 20 - 118)
            // / 2 = 51 each.
            int joroninc = width - padding * 5 - label5.Width - label2.Width;
            joroninc /= 2;
            label5.Location = new Point(padding, label5.Location.Y);
            mennyisegiEgysegLabel.Width = joroninc;
            mennyisegiEgysegLabel.Location = new Point(label5.Location.X + label5.Width + padding, mennyisegiEgysegLabel.Location.Y);
            label2.Location = new Point(mennyisegiEgysegLabel.Location.X + mennyisegiEgysegLabel.Width + padding, label2.Location.Y);
            valtoszamLabel.Width = joroninc;

            valtoszamLabel.Location = new Point(label2.Location.X + label2.Width + padding, valtoszamLabel.Location.Y);

            label6.Width = 76;
            label7.Width = 77;
            // kiszerelesLabel takes everything left after the two fixed labels (76 and 77 pixels)
            // and four gaps: 240 - 16 - 153 = 71 pixels on a 240-pixel screen.
            int joronX = width - padding * 4 - label6.Width - label7.Width;
            label6.Location = new Point(padding, label6.Location.Y);

            kiszerelesLabel.Width = joronX;
            kiszerelesLabel.Location = new Point(label6.Location.X + label6.Width + padding, kiszerelesLabel.Location.Y);
            label7.Location = new Point(kiszerelesLabel.Location.X + kiszerelesLabel.Width + padding, label7.Location.Y);

            lejaratiDatumLabel.Width = joro;
            lejaratiDatumLabel.Location = new Point(4, lejaratiDatumLabel.Location.Y);
            evComboBox.Width = joro;
            evComboBox.Location = new Point(lejaratiDatumLabel.Location.X + lejaratiDatumLabel.Width + padding, evComboBox.Location.Y);
            honapComboBox.Width = joro;
            honapComboBox.Location = new Point(evComboBox.Location.X + evComboBox.Width + padding, honapComboBox.Location.Y);

            napComboBox.Width = joro;
            napComboBox.Location = new Point(honapComboBox.Location.X + honapComboBox.Width + padding, napComboBox.Location.Y);
            // The lot box sits where the year combo is, so in mode "3" it fills the slot the
            // hidden combos leave.
            lotSzamTextBox.Location = new Point(lejaratiDatumLabel.Location.X + lejaratiDatumLabel.Width + padding, evComboBox.Location.Y);
            // The bottom rows are two equal columns with three gaps, (240 - 12) / 2 = 114 pixels
            // each on a 240-pixel screen.
            joroninc = width - padding * 3;

            joroninc /= 2;
            label11.Width = joroninc;
            label11.Location = new Point(padding, label11.Location.Y);
            label12.Width = joroninc;
            label12.Location = new Point(label11.Location.X + label11.Width + padding, label12.Location.Y);
            rendeltMennyisegLabel.Width = joroninc;
            rendeltMennyisegLabel.Location = new Point(padding, rendeltMennyisegLabel.Location.Y);
            mennyisegTextBox.Width = joroninc;
            mennyisegTextBox.Location = new Point(rendeltMennyisegLabel.Location.X + rendeltMennyisegLabel.Width + padding, mennyisegTextBox.Location.Y);

            rendeltMennyisegKartonbanLabel.Width = joroninc;
            rendeltMennyisegKartonbanLabel.Location = new Point(padding, rendeltMennyisegKartonbanLabel.Location.Y);
            szorzoLabel.Width = joroninc;
            szorzoLabel.Location = new Point(rendeltMennyisegKartonbanLabel.Location.X + rendeltMennyisegKartonbanLabel.Width + padding, szorzoLabel.Location.Y);
            // A program-wide setting can hide the ordered amount, leaving only its heading and the
            // carton figure below it.
            if (!Program.hasAlternativVakbevetCikklistaRMColumnVisible())
            {
                rendeltMennyisegLabel.Visible = false;
            }
        }
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass, '.' passes, and any other non-digit is marked
            // handled so it never reaches the box; pasted text is not filtered here.
            if (!Char.IsControl(e.KeyChar))
            {
                if (!(e.KeyChar.ToString().ToCharArray()[0] == '.'))
                {
                    e.Handled = !Char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]);
                }
            }
        }
        /// <summary>
        /// Enter in the quantity box: modes "0" and "3" go straight to mennyisegEllenorzes, while
        /// dated products are first checked against szavatossagi_nap; -1 skips the check, 0 only
        /// warns, and a positive count compares the date with two thirds of the shelf life.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (model.szavatossagiIdoKell.Equals("0"))
                {
                    mennyisegEllenorzes();
                }
                else if (model.szavatossagiIdoKell.Equals("3"))
                {
                    mennyisegEllenorzes();
                }
                else if (model.szavatossagi_nap == 0)
                {
                    MessageBox.Show("A cikknél nincs beállítva szavatossági nap!");
                    // With no shelf-life count set, the user is told so, but all three date parts
                    // are still required before continuing, and no range check follows.
                    if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                        return;
                    }
                    mennyisegEllenorzes();
                }
                else if (!(model.szavatossagi_nap == -1))
                {
                    if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                        return;
                    }
                    DateTime date;
                    // The date is rebuilt as zero-padded yyyy-MM-dd: month index 2 becomes "03"
                    // and day "7" becomes "07", so ParseExact with that fixed format accepts it.
                    string ev = this.ev[evComboBox.SelectedIndex];
                    string honap = (honapComboBox.SelectedIndex + 1).ToString();
                    if (honapComboBox.SelectedIndex + 1 < 10)
                    {
                        honap = "0" + honap;
                    }
                    string nap = this.nap[napComboBox.SelectedIndex];
                    if (Convert.ToInt32(nap) < 10)
                    {
                        nap = "0" + nap;
                    }
                    try
                    {
                        // ParseExact throws for combinations that do not exist, such as the 30th
                        // of February, which the catch reports as an invalid date.
                        date = DateTime.ParseExact(ev + "-" + honap + "-" + nap, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    }
                    catch (Exception t)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum érvénytelen");
                        evComboBox.Focus();
                        return;
                    }
                    DateTime now = DateTime.Today;
                    // Integer division happens before multiplying: 45 days gives 45 / 3 * 2 = 30,
                    // and 10 days gives 3 * 2 = 6, so counts below 3 give 0 and the date is only
                    // compared with today.
                    int maximumnapokszama = ((model.szavatossagi_nap / 3) * 2);
                    DateTime pagedate = now.AddDays(maximumnapokszama);
                    // A date earlier than today plus that margin needs a Yes to continue; No sets
                    // the error flag and sends focus back to the year box without saving.
                    if (date < pagedate)
                    {
                        DialogResult result = MessageBox.Show("Figyelem szavatossági dátum kisebb mint a szavatossági napok kétharmada! Folytatod?", "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            mennyisegEllenorzes();
                        }
                        else
                        {
                            datumeErvenytelenHiba = true;
                            evComboBox.Focus();
                        }
                    }
                    else
                    {
                        mennyisegEllenorzes();
                    }
                }
                else
                {
                    // szavatossagi_nap of -1 skips every date check here; mennyisegEllenorzes then
                    // handles a missing date for that case.
                    mennyisegEllenorzes();
                }
            }
        }
        /// <summary>
        /// Final validation and save, reached only from textBox2_KeyDown. It builds datum from the
        /// combos in mode "1", from the lot box in mode "3", and leaves it empty otherwise. It then
        /// checks the quantity, asks about packaging and saves; any failed step shows a message and
        /// returns with the form left open.
        /// </summary>
        private void mennyisegEllenorzes()
        {
            DateTime time = DateTime.Now;
            string datum = "";
            bool volt = true;
            if (model.szavatossagiIdoKell.Equals("1"))
            {
                if (model.szavatossagi_nap == -1)//SZAVATOSSÁGI NAP NÉLKULIAKNÁL, ha van beállítva dátum, elfogadjuk, ha nincs, az alapértelmezett dátumot küldjük
                {
                    if (evComboBox.SelectedIndex == -1 && honapComboBox.SelectedIndex == -1 && napComboBox.SelectedIndex == -1)
                    {
                        try
                        {
                            // The default comes from Program as a yyyy-MM-dd string; if it does
                            // not parse, the user gets the same invalid-date message as for a bad
                            // selection.
                            time = DateTime.ParseExact(Program.getSzavnapNelkuliekDefaultNap(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                            volt = false;
                        }
                        catch (Exception w)
                        {
                            datumeErvenytelenHiba = true;
                            MessageBox.Show("A dátum érvénytelen");
                            evComboBox.Focus();
                            return;

                        }
                    }
                    else if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                        return;
                    }
                }
                // volt is cleared only when the default date was used, so the combos are read
                // whenever the user picked a date, or whenever szavatossagi_nap is not -1.
                if (volt)
                {
                    string ev = this.ev[evComboBox.SelectedIndex];
                    string honap = (honapComboBox.SelectedIndex + 1).ToString();
                    if (honapComboBox.SelectedIndex + 1 < 10)
                    {
                        honap = "0" + honap;
                    }
                    string nap = this.nap[napComboBox.SelectedIndex];
                    if (Convert.ToInt32(nap) < 10)
                    {
                        nap = "0" + nap;
                    }
                    try
                    {
                        time = DateTime.ParseExact(ev + "-" + honap + "-" + nap, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    }
                    catch (Exception t)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum érvénytelen");
                        evComboBox.Focus();
                        return;
                    }
                }
                // The selected date is midnight while DateTime.Now includes the time of day, so a
                // date equal to today compares as earlier and is rejected along with all past
                // dates.
                int compareResult = time.CompareTo(DateTime.Now);
                if (compareResult == (-1))
                {
                    datumeErvenytelenHiba = true;
                    MessageBox.Show("Dátum nem lehet a múltban!");
                    evComboBox.Focus();
                    return;
                }
                // The upper limit of today plus szavatossagi_nap days applies only to positive
                // counts and to company IDs other than "111"; a count of 30 rejects anything later
                // than 30 days from now.
                if (!Program.getPC().getCurrentCegId().Equals("111") && model.szavatossagi_nap > 0)
                {
                    if (time.CompareTo(DateTime.Now.AddDays(model.szavatossagi_nap)) == 1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A megadott dátum a mai dátum plussz +" + model.szavatossagi_nap + " napnál nem lehet nagyobb!");
                        evComboBox.Focus();
                        return;
                    }
                }
                // Only mode "1" produces a formatted date; mode "0" and any other value send the
                // empty string set above.
                datum = time.ToString("yyyy-MM-dd");
            }
            else if (model.szavatossagiIdoKell.Equals("3"))
            {
                // In mode "3" an empty lot box stops the save; any non-empty text is sent
                // unchanged as datum.
                if (lotSzamTextBox.Text.Length == 0)
                {
                    MessageBox.Show("Lot számot kötelező kitölteni!");
                    return;
                }
                datum = lotSzamTextBox.Text;
            }
            // Flag sent with the save telling whether extra packaging should be recorded; it stays
            // false unless a branch below sets it.
            bool extraGongyolegTermiAL = false;
            // An empty or non-numeric quantity only shows a message; nothing is saved and the form
            // stays open.
            if (mennyisegTextBox.Text.Length == 0 || !double.TryParse(mennyisegTextBox.Text, out _))
            {
                MessageBox.Show("A mennyiséget ki kell tölteni!");
            }
            else if (Convert.ToDouble(model.rendelt_mennyiseg) < Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text) ||
            Convert.ToDouble(model.rendelt_mennyiseg) > Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text))
            {
                // The two comparisons together mean the base-unit amount is not exactly the
                // ordered one: with rendelt_mennyiseg 24 and szorzo 6, typing 4 gives 24 and skips
                // this prompt, while 3 gives 18 and asks. The message shows the typed figure, not
                // the converted one.
                DialogResult result = MessageBox.Show("A kiszedett mennyiség " + mennyisegTextBox.Text +
                " eltér a rendelt mennyiségtől " + model.rendelt_mennyiseg + "\nHelyes a mennyiség?", "Figyelmeztetés",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    string gongyosegAutoRekeszInditas = null;
                    // A null answer means the packaging lookup failed; the save is abandoned and
                    // the user is shown error code ATR1.
                    gongyosegAutoRekeszInditas = Program.getPC().alternativVakbevetVanGongyoleg(model.cikkszam, Convert.ToString(mennyisegTextBox.Text));
                    if (gongyosegAutoRekeszInditas == null)
                    {
                        MessageBox.Show("Hiba: A rendszer nem tudta megállapítani hogy tartozik-e göngyöleg a termékhez! Kérem jelezze a supportnak, hiba kód: ATR1");
                        return;
                    }
                    // Only answers starting with "IGEN:" take part; they are split on ':' and the
                    // second part is the count shown in the prompts. Any other answer saves with
                    // the flag left false.
                    if (gongyosegAutoRekeszInditas.StartsWith("IGEN:"))
                    {
                        string[] components = gongyosegAutoRekeszInditas.Split(':');
                        // With the multi-case setting on, only a four-part answer counts: a fourth
                        // part of "1" asks first (wording set by hasAutoRekeszCsakTortUzenet), any
                        // other fourth part sets the flag without asking, and other part counts
                        // leave it false.
                        if (Program.hasAutoRekeszTobbEseten())
                        {
                            int darab = Convert.ToInt32(components[1]);
                            if (components.Length == 4)
                            {
                                if (components[3].Equals("1"))
                                {
                                    DialogResult result_2;
                                    if (Program.hasAutoRekeszCsakTortUzenet())
                                    {
                                        result_2 = MessageBox.Show("Ki szeretné venni az extra göngyöleget is a tárhelyről? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        result_2 = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    }
                                    if (result_2 == DialogResult.Yes)
                                    {
                                        extraGongyolegTermiAL = true;
                                    }
                                }
                                else
                                {
                                    extraGongyolegTermiAL = true;
                                }
                            }
                        }
                        else
                        {
                            // With the multi-case setting off, every "IGEN:" answer asks, whatever
                            // the number of parts.
                            DialogResult result_2 = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            if (result_2 == DialogResult.Yes)
                            {
                                extraGongyolegTermiAL = true;
                            }
                        }
                    }
                    // Sends the line ID, the base-unit amount (szorzo times typed amount, as a
                    // string), datum and the packaging flag; only a true result closes the form,
                    // otherwise it stays open for another try.
                    bool sikeres = Program.getPC().selectAlternativVakbevetSzallitoirendelesTermekRecord(model.BTE_id, Convert.ToString(Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text)), datum,extraGongyolegTermiAL);
                    if (sikeres)
                    {
                        Close();
                    }
                }
                else
                {
                    // Answering No to the mismatch prompt saves nothing and returns focus to the
                    // year box, with the flag set so that Enter there does not jump ahead.
                    datumeErvenytelenHiba = true;
                    evComboBox.Focus();
                }
            }
            else
            {
                // When the amount matches the order, the same packaging lookup and save run
                // without the mismatch prompt.
                string gongyosegAutoRekeszInditas = null;
                gongyosegAutoRekeszInditas = Program.getPC().alternativVakbevetVanGongyoleg(model.cikkszam, Convert.ToString(mennyisegTextBox.Text));
                if (gongyosegAutoRekeszInditas == null)
                {
                    MessageBox.Show("Hiba: A rendszer nem tudta megállapítani hogy tartozik-e göngyöleg a termékhez! Kérem jelezze a supportnak, hiba kód: ATR1");
                    return;
                }
                if (gongyosegAutoRekeszInditas.StartsWith("IGEN:"))
                {
                    string[] components = gongyosegAutoRekeszInditas.Split(':');
                    if (Program.hasAutoRekeszTobbEseten())
                    {
                        int darab = Convert.ToInt32(components[1]);
                        if (components.Length == 4)
                        {
                            if (components[3].Equals("1"))
                            {
                                DialogResult result_2;
                                if (Program.hasAutoRekeszCsakTortUzenet())
                                {
                                    result_2 = MessageBox.Show("Ki szeretné venni az extra göngyöleget is a tárhelyről? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    result_2 = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                }
                                if (result_2 == DialogResult.Yes)
                                {
                                    extraGongyolegTermiAL = true;
                                }
                            }
                            else
                            {
                                extraGongyolegTermiAL = true;
                            }
                        }
                    }
                    else
                    {
                        DialogResult result_2 = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + components[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result_2 == DialogResult.Yes)
                        {
                            extraGongyolegTermiAL = true;
                        }
                    }
                }
                bool sikeres = Program.getPC().selectAlternativVakbevetSzallitoirendelesTermekRecord(model.BTE_id, Convert.ToString(Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text)), datum,extraGongyolegTermiAL);
                if (sikeres)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Shows the received amount in base units with two decimals, and clears it when the box is
        /// empty or holds no number.
        /// </summary>
        private void mennyisegTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (mennyisegTextBox.Text.Length == 0 || !double.TryParse(mennyisegTextBox.Text, out _))
            {
                szorzoLabel.Text = "";
            }
            else
            {
                // The typed amount is converted to base units and shown with two decimals in the
                // current culture, for example 2.5 times szorzo 12 shows 30.00.
                double m = Convert.ToDouble(mennyisegTextBox.Text) * Convert.ToDouble(model.szorzo);
                szorzoLabel.Text = m.ToString("N2");
            }
        }

        private void label6_ParentChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void label8_ParentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The first release after Load only clears loading; later Enter releases move to the month
        /// box unless a date error was just raised, and the error flag is cleared either way.
        /// </summary>
        private void evComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (loading == true)
            {
                loading = false;
                return;
            }
            if (e.KeyCode == Keys.Enter && loading == false)
            {
                if (!datumeErvenytelenHiba)
                {
                    honapComboBox.Focus();
                }
                datumeErvenytelenHiba = false;
            }
        }

        /// <summary>
        /// Enter in the month box moves on to the day box; other keys are left to the combo.
        /// </summary>
        private void honapComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                napComboBox.Focus();
            }
        }

        /// <summary>
        /// Selecting all text on focus lets a new number overwrite the preloaded amount.
        /// </summary>
        private void mennyisegTextBox_GotFocus(object sender, EventArgs e)
        {
            mennyisegTextBox.SelectAll();
        }

        /// <summary>
        /// Enter in the day box moves to the quantity box with its text selected, from where the
        /// next Enter starts validation.
        /// </summary>
        private void napComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                mennyisegTextBox.Focus();
                mennyisegTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Subscribed to Closing but never sets Cancel, so every Close() call and Escape press
        /// closes the form.
        /// </summary>
        private void AlternativVakbevetTermekAdatlap_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is true, so Escape closes the form from any control without saving.
        /// </summary>
        private void AlternativVakbevetTermekAdatlap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Enter in the lot box only moves focus to the quantity box; the lot is checked when Enter
        /// is pressed there.
        /// </summary>
        private void lotSzamTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                mennyisegTextBox.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container if one was created, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls with fixed positions and sizes that Load later recomputes from the
        /// screen width. It also wires the key, focus and load handlers, and sets KeyPreview for
        /// form-level Escape, TopMost and a maximized window. The lot box starts hidden, so only
        /// Load's mode check can show it.
        /// </summary>
        private void InitializeComponent()
        {
            this.termekVonalkodLabel = new System.Windows.Forms.Label();
            this.valtoszamLabel = new System.Windows.Forms.Label();
            this.termekMegnevezeseLabel = new System.Windows.Forms.Label();
            this.termekCikkszamaLabel = new System.Windows.Forms.Label();
            this.mennyisegiEgysegLabel = new System.Windows.Forms.Label();
            this.kiszerelesLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lejaratiDatumLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.rendeltMennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegTextBox = new System.Windows.Forms.TextBox();
            this.rendeltMennyisegKartonbanLabel = new System.Windows.Forms.Label();
            this.szorzoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.evComboBox = new System.Windows.Forms.ComboBox();
            this.honapComboBox = new System.Windows.Forms.ComboBox();
            this.napComboBox = new System.Windows.Forms.ComboBox();
            this.lotSzamTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // termekVonalkodLabel
            // 
            this.termekVonalkodLabel.BackColor = System.Drawing.Color.Yellow;
            this.termekVonalkodLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.termekVonalkodLabel.ForeColor = System.Drawing.Color.Red;
            this.termekVonalkodLabel.Location = new System.Drawing.Point(3, 1);
            this.termekVonalkodLabel.Name = "termekVonalkodLabel";
            this.termekVonalkodLabel.Size = new System.Drawing.Size(312, 24);
            this.termekVonalkodLabel.Text = "Termék vonalkódja";
            // 
            // valtoszamLabel
            // 
            this.valtoszamLabel.BackColor = System.Drawing.Color.White;
            this.valtoszamLabel.Location = new System.Drawing.Point(201, 74);
            this.valtoszamLabel.Name = "valtoszamLabel";
            this.valtoszamLabel.Size = new System.Drawing.Size(114, 20);
            this.valtoszamLabel.Text = "Váltószám";
            // 
            // termekMegnevezeseLabel
            // 
            this.termekMegnevezeseLabel.BackColor = System.Drawing.Color.White;
            this.termekMegnevezeseLabel.Location = new System.Drawing.Point(3, 28);
            this.termekMegnevezeseLabel.Name = "termekMegnevezeseLabel";
            this.termekMegnevezeseLabel.Size = new System.Drawing.Size(312, 20);
            this.termekMegnevezeseLabel.Text = "Termék megnevezése";
            // 
            // termekCikkszamaLabel
            // 
            this.termekCikkszamaLabel.BackColor = System.Drawing.Color.White;
            this.termekCikkszamaLabel.Location = new System.Drawing.Point(3, 51);
            this.termekCikkszamaLabel.Name = "termekCikkszamaLabel";
            this.termekCikkszamaLabel.Size = new System.Drawing.Size(312, 20);
            this.termekCikkszamaLabel.Text = "Termék cikkszáma";
            // 
            // mennyisegiEgysegLabel
            // 
            this.mennyisegiEgysegLabel.BackColor = System.Drawing.Color.White;
            this.mennyisegiEgysegLabel.Location = new System.Drawing.Point(52, 74);
            this.mennyisegiEgysegLabel.Name = "mennyisegiEgysegLabel";
            this.mennyisegiEgysegLabel.Size = new System.Drawing.Size(65, 20);
            this.mennyisegiEgysegLabel.Text = "Mennyiségi egység";
            // 
            // kiszerelesLabel
            // 
            this.kiszerelesLabel.BackColor = System.Drawing.Color.White;
            this.kiszerelesLabel.Location = new System.Drawing.Point(85, 99);
            this.kiszerelesLabel.Name = "kiszerelesLabel";
            this.kiszerelesLabel.Size = new System.Drawing.Size(147, 20);
            this.kiszerelesLabel.Text = "Kiszerelés";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(238, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 20);
            this.label7.Text = "db, kg / #";
            // 
            // lejaratiDatumLabel
            // 
            this.lejaratiDatumLabel.Location = new System.Drawing.Point(4, 125);
            this.lejaratiDatumLabel.Name = "lejaratiDatumLabel";
            this.lejaratiDatumLabel.Size = new System.Drawing.Size(59, 20);
            this.lejaratiDatumLabel.Text = "L.dátum";
            this.lejaratiDatumLabel.ParentChanged += new System.EventHandler(this.label8_ParentChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(7, 146);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.Text = "Rendelt me.";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(192, 146);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 20);
            this.label12.Text = "Átvett me.";
            // 
            // rendeltMennyisegLabel
            // 
            this.rendeltMennyisegLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.rendeltMennyisegLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rendeltMennyisegLabel.Location = new System.Drawing.Point(7, 166);
            this.rendeltMennyisegLabel.Name = "rendeltMennyisegLabel";
            this.rendeltMennyisegLabel.Size = new System.Drawing.Size(99, 33);
            this.rendeltMennyisegLabel.Text = "Rendelt ME.";
            // 
            // mennyisegTextBox
            // 
            this.mennyisegTextBox.BackColor = System.Drawing.Color.Yellow;
            this.mennyisegTextBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.mennyisegTextBox.Location = new System.Drawing.Point(192, 166);
            this.mennyisegTextBox.Name = "mennyisegTextBox";
            this.mennyisegTextBox.Size = new System.Drawing.Size(99, 29);
            this.mennyisegTextBox.TabIndex = 4;
            this.mennyisegTextBox.GotFocus += new System.EventHandler(this.mennyisegTextBox_GotFocus);
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.mennyisegTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyUp);
            this.mennyisegTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // rendeltMennyisegKartonbanLabel
            // 
            this.rendeltMennyisegKartonbanLabel.BackColor = System.Drawing.Color.Green;
            this.rendeltMennyisegKartonbanLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rendeltMennyisegKartonbanLabel.Location = new System.Drawing.Point(7, 204);
            this.rendeltMennyisegKartonbanLabel.Name = "rendeltMennyisegKartonbanLabel";
            this.rendeltMennyisegKartonbanLabel.Size = new System.Drawing.Size(99, 33);
            this.rendeltMennyisegKartonbanLabel.Text = "label1";
            // 
            // szorzoLabel
            // 
            this.szorzoLabel.BackColor = System.Drawing.Color.Orange;
            this.szorzoLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.szorzoLabel.Location = new System.Drawing.Point(192, 204);
            this.szorzoLabel.Name = "szorzoLabel";
            this.szorzoLabel.Size = new System.Drawing.Size(99, 33);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(123, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.Text = "Váltószám:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 20);
            this.label5.Text = "Mee:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 20);
            this.label6.Text = "Kiszerelés:";
            this.label6.ParentChanged += new System.EventHandler(this.label6_ParentChanged);
            // 
            // evComboBox
            // 
            this.evComboBox.Location = new System.Drawing.Point(95, 122);
            this.evComboBox.Name = "evComboBox";
            this.evComboBox.Size = new System.Drawing.Size(70, 23);
            this.evComboBox.TabIndex = 1;
            this.evComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.evComboBox_KeyUp);
            // 
            // honapComboBox
            // 
            this.honapComboBox.Location = new System.Drawing.Point(171, 122);
            this.honapComboBox.Name = "honapComboBox";
            this.honapComboBox.Size = new System.Drawing.Size(91, 23);
            this.honapComboBox.TabIndex = 2;
            this.honapComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.honapComboBox_KeyUp);
            // 
            // napComboBox
            // 
            this.napComboBox.Location = new System.Drawing.Point(269, 122);
            this.napComboBox.Name = "napComboBox";
            this.napComboBox.Size = new System.Drawing.Size(46, 23);
            this.napComboBox.TabIndex = 3;
            this.napComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.napComboBox_KeyDown);
            // 
            // lotSzamTextBox
            // 
            this.lotSzamTextBox.Location = new System.Drawing.Point(95, 259);
            this.lotSzamTextBox.Name = "lotSzamTextBox";
            this.lotSzamTextBox.Size = new System.Drawing.Size(147, 23);
            this.lotSzamTextBox.TabIndex = 0;
            this.lotSzamTextBox.Visible = false;
            this.lotSzamTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lotSzamTextBox_KeyDown);
            // 
            // AlternativVakbevetTermekAdatlap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.lotSzamTextBox);
            this.Controls.Add(this.napComboBox);
            this.Controls.Add(this.honapComboBox);
            this.Controls.Add(this.evComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.szorzoLabel);
            this.Controls.Add(this.rendeltMennyisegKartonbanLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.rendeltMennyisegLabel);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lejaratiDatumLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.kiszerelesLabel);
            this.Controls.Add(this.mennyisegiEgysegLabel);
            this.Controls.Add(this.termekCikkszamaLabel);
            this.Controls.Add(this.termekMegnevezeseLabel);
            this.Controls.Add(this.valtoszamLabel);
            this.Controls.Add(this.termekVonalkodLabel);
            this.KeyPreview = true;
            this.Name = "AlternativVakbevetTermekAdatlap";
            this.Text = "Termék";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AlternativVakbevetTermekAdatlap_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AlternativVakbevetTermekAdatlap_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlternativVakbevetTermekAdatlap_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
