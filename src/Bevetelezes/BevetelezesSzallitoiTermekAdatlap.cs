/*
 * Shows one supplier-order line during goods receipt and lets the user enter a received quantity
 * plus either an expiry date (year, month and day combos) or a lot number, then checks these and
 * submits them through Program.getPC(). The constructor takes the line model and a barcode. Load
 * fills the combos, copies model fields into labels, preselects a stored date, chooses the visible
 * inputs from szavatossagiIdoKell and stretches the controls to the primary screen width. Enter in
 * the quantity box runs textBox2_KeyDown, which checks the date against the model's shelf-life
 * days and then calls mennyisegEllenorzes for the final date, lot and quantity checks and the save
 * call. Inside this class, the form closes only when that save call returns true. The
 * datumeErvenytelenHiba flag links the failed checks to evComboBox_KeyDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace GalbeTro.Bevetelezes
{
    public class BevetelezesSzallitoiTermekAdatlap : Form
    {
        /// <summary>
        /// Supplies every displayed value, plus the BTE_id, szorzo, rendelt_mennyiseg and
        /// shelf-life settings used in validation and submission; the constructor may rewrite its
        /// szorzo.
        /// </summary>
        GalbeTro.Bevetelezes.Szallitoi.models.BevetelezesSzallitoiRendelesTermekModel model;
        String vonalkod;

        private System.Windows.Forms.Label termekVonalkodLabel;
        private System.Windows.Forms.Label valtoszamLabel;
        private System.Windows.Forms.Label termekMegnevezeseLabel;
        private System.Windows.Forms.Label termekCikkszamaLabel;
        private System.Windows.Forms.Label mennyisegiEgysegLabel;
        private System.Windows.Forms.Label kiszerelesLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lejaratiDatumLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label rendeltMennyisegLabel;
        private System.Windows.Forms.TextBox mennyisegTextBox;
        private System.Windows.Forms.Label rendeltMennyisegKartonbanLabel;
        private System.Windows.Forms.Label szorzoLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox evComboBox;
        private System.Windows.Forms.ComboBox honapComboBox;
        private System.Windows.Forms.ComboBox napComboBox;
        private System.Windows.Forms.TextBox lotSzamTextBox;

        bool initt = false;
        /// <summary>
        /// ev and nap hold the same values as the evComboBox and napComboBox items, in the same
        /// order, so a combo's SelectedIndex indexes straight into them; the month number is
        /// instead honapComboBox.SelectedIndex + 1.
        /// </summary>
        List<String> ev = new List<String>(), honap = new List<String>(), nap = new List<String>();
        /// <summary>
        /// Set whenever a date check fails or a warning is declined and focus is sent to
        /// evComboBox; the next Enter in evComboBox then only clears it instead of moving on to the
        /// month box.
        /// </summary>
        bool datumeErvenytelenHiba = false;

        private System.ComponentModel.IContainer components = null;

        public BevetelezesSzallitoiTermekAdatlap(GalbeTro.Bevetelezes.Szallitoi.models.BevetelezesSzallitoiRendelesTermekModel model,String vonalkod)
        {
            this.model = model;
            // A multiplier of "0" would make the submitted quantity and the szorzoLabel total
            // always zero, so it is treated as 1.
            if (this.model.szorzo.Equals("0")) this.model.szorzo = "1";
            this.vonalkod = vonalkod;
            // InitializeComponent below resets Text to "Termék", which is why Load sets this title
            // again.
            this.Text = "Termék (" + model.cikkszam + ")";
            InitializeComponent();
        }

        private void BevetelezesSzallitoiTermekAdatlap_Load(object sender, EventArgs e)
        {
            initt = true;
            // Any shelf-life day count other than -1 marks the date label red.
            if (model.szavatossagi_nap != -1) lejaratiDatumLabel.BackColor = Color.Red;
            nap = new List<String>();
            // Every month gets days 1 to 31; impossible dates such as 31 April are only rejected
            // later, when ParseExact throws.
            for (int i = 0; i < 31; i++)
            {
                nap.Add((i + 1).ToString());
                napComboBox.Items.Add((i + 1));
            }
            honap = new List<String>();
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


            DateTime dateTime = DateTime.Now;



            ev = new List<String>();
            // Years run from the current year for 100 years, so a stored date with an earlier year
            // finds no match and leaves the year combo unselected.
            for (int i = Convert.ToInt32(dateTime.Year.ToString()); i < (Convert.ToInt32(dateTime.Year.ToString()) + 100); i++)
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

            this.Text = "Termék (" + model.cikkszam + ")";
            DateTime today = DateTime.Today;

            // In every mode except "3", a stored yyyy-MM-dd date preselects the three combos, and
            // "0000-00-00" leaves them empty; in mode "3" the same model field holds the lot
            // number and goes straight into lotSzamTextBox.
            if (!model.szavatossagiIdoKell.Equals("3")) {
            if(!model.szavatossagi_datum.Equals("0000-00-00")){
                String[] datum = model.szavatossagi_datum.Split('-');
                for (int i = 0; i < evComboBox.Items.Count; i++)
                {
                    if (evComboBox.Items[i].ToString() == datum[0])
                    {
                        evComboBox.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < honap.Count; i++)
                {
                    // Matches the numeric month, e.g. "2024-03-15" gives datum[1] "03", i.e. 3,
                    // and selects index 2 (Március).
                    if (i + 1 == Convert.ToInt32(datum[1]))
                    {
                        honapComboBox.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < napComboBox.Items.Count; i++)
                {
                    if (Convert.ToInt32(napComboBox.Items[i]) == Convert.ToInt32(datum[2]))
                    {
                        napComboBox.SelectedIndex = i;
                        break;
                    }
                }
                }
            }else{
                lotSzamTextBox.Text = model.szavatossagi_datum;
            }
            initt = false;
            mennyisegTextBox.Refresh();
            // Fills szorzoLabel for the preloaded quantity; the handler reads neither argument, so
            // nulls work.
            mennyisegTextBox_KeyUp(null, null);
            
            // Mode "0" shows the date but locks it and starts on the quantity; mode "3" swaps the
            // date combos for the lot box; any other mode lets the user edit the date, starting at
            // the year.
            if (model.szavatossagiIdoKell.Equals("0"))
            {
                evComboBox.Visible = true;
                honapComboBox.Visible = true;
                napComboBox.Visible = true;
                lotSzamTextBox.Visible =false;
                evComboBox.Enabled = false;
                honapComboBox.Enabled = false;
                napComboBox.Enabled = false;
                mennyisegTextBox.Focus();

            }
            else if (model.szavatossagiIdoKell.Equals("3"))
            {
                evComboBox.Visible = false;
                honapComboBox.Visible = false;
                napComboBox.Visible = false;
                lotSzamTextBox.Visible = true;
            }
            else
            {
                evComboBox.Visible = true;
                honapComboBox.Visible = true;
                napComboBox.Visible = true;
                lotSzamTextBox.Visible = false;
                evComboBox.Focus();
            }

            // Widths come from the primary screen's working area, e.g. width 320 gives
            // additionalWidth4th (320 - 20) / 4 = 75, and the full-width labels 320 - 8 = 312.
            int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int realWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width-6;
            int additionalWidth4th = (width - 20) / 4;
            int additionalWidth3rd = (width - 16) / 3;

            int xx = 4;
            termekVonalkodLabel.Width = (width) - (xx * 2);
            termekVonalkodLabel.Location = new Point(xx, termekVonalkodLabel.Location.Y);

            termekMegnevezeseLabel.Width = (width) - (xx * 2);
            termekMegnevezeseLabel.Location = new Point(xx, termekMegnevezeseLabel.Location.Y);

            termekCikkszamaLabel.Width = (width) - (xx * 2);
            termekCikkszamaLabel.Location = new Point(xx, termekCikkszamaLabel.Location.Y);

            label5.Width = 46;
            label2.Width = 72;
            // Four controls and five 4-pixel gaps share one row: 320 - 20 - 46 - 72 = 182, so the
            // unit and multiplier labels get 91 each.
            int space = (width) - xx*5 - label5.Width - label2.Width;
            int vappedLabeltfive = space / 2;

            label5.Location = new Point(xx, label5.Location.Y);
            
            mennyisegiEgysegLabel.Width = vappedLabeltfive;
            mennyisegiEgysegLabel.Location = new Point(label5.Location.X + label5.Width + xx, mennyisegiEgysegLabel.Location.Y);
            label2.Location = new Point(mennyisegiEgysegLabel.Location.X + mennyisegiEgysegLabel.Width + xx, label2.Location.Y);

            valtoszamLabel.Width = vappedLabeltfive;
            valtoszamLabel.Location = new Point(label2.Location.X + label2.Width + xx , valtoszamLabel.Location.Y);

            label6.Width = 76;
            label7.Width = 77;
            // With 320, the packaging label gets 320 - 16 - 76 - 77 = 151 between its two
            // captions.
            space = (width)  - xx * 4 - label6.Width - label7.Width;

            label6.Location = new Point(xx, label6.Location.Y);
            
            kiszerelesLabel.Width = space;
            kiszerelesLabel.Location = new Point(label6.Location.X + label6.Width + xx, kiszerelesLabel.Location.Y);
            label7.Location = new Point(kiszerelesLabel.Location.X + kiszerelesLabel.Width + xx, label7.Location.Y);
            
            // Label and three combos at 75 each plus gaps end at 316 on a 320 screen; the lot box
            // takes the year combo's place and row.
            lejaratiDatumLabel.Width = additionalWidth4th;
            lejaratiDatumLabel.Location = new Point(4, lejaratiDatumLabel.Location.Y);
            evComboBox.Width = additionalWidth4th;
            evComboBox.Location = new Point(lejaratiDatumLabel.Location.X + lejaratiDatumLabel.Width + xx, evComboBox.Location.Y);
            lotSzamTextBox.Location = new Point(lejaratiDatumLabel.Location.X + lejaratiDatumLabel.Width + xx, evComboBox.Location.Y);
            honapComboBox.Width = additionalWidth4th;
            honapComboBox.Location = new Point(evComboBox.Location.X + evComboBox.Width + xx, honapComboBox.Location.Y );
            napComboBox.Width = additionalWidth4th;
            napComboBox.Location = new Point(honapComboBox.Location.X + honapComboBox.Width + xx, napComboBox.Location.Y );

            // Each of the bottom two rows is split into halves: (320 - 12) / 2 = 154.
            space = (width) - xx*3;
            vappedLabeltfive = space / 2;

            label11.Width = vappedLabeltfive;
            label11.Location = new Point(xx, label11.Location.Y);
            label12.Width = vappedLabeltfive;
            label12.Location = new Point(label11.Location.X + label11.Width + xx, label12.Location.Y);

            rendeltMennyisegLabel.Width = vappedLabeltfive;
            rendeltMennyisegLabel.Location = new Point(xx, rendeltMennyisegLabel.Location.Y);
            mennyisegTextBox.Width = vappedLabeltfive;
                mennyisegTextBox.Location = new Point(rendeltMennyisegLabel.Location.X + rendeltMennyisegLabel.Width + xx, mennyisegTextBox.Location.Y);

            rendeltMennyisegKartonbanLabel.Width = vappedLabeltfive;
            rendeltMennyisegKartonbanLabel.Location = new Point(xx, rendeltMennyisegKartonbanLabel.Location.Y);
            szorzoLabel.Width = vappedLabeltfive;
            szorzoLabel.Location = new Point(rendeltMennyisegKartonbanLabel.Location.X + rendeltMennyisegKartonbanLabel.Width + xx, szorzoLabel.Location.Y);
        }

        /// <summary>
        /// Lets through control keys, '.' and digits, and blocks every other character, so a comma
        /// decimal separator cannot be typed.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if(e.KeyChar.ToString().ToCharArray()[0] != '.'){
                e.Handled = !char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]);
                }
            }
        }

        /// <summary>
        /// On Enter, modes "0" and "3" skip the shelf-life check; otherwise the branch depends on
        /// szavatossagi_nap: 0 needs a complete date, other values except -1 also need it to be at
        /// least two-thirds of the shelf life ahead, and -1 passes straight to mennyisegEllenorzes.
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
                    // The warning appears only when Program.hasSzavatossagiNapErrorMessageBox()
                    // returns true; the date is still required either way.
                    if (Program.hasSzavatossagiNapErrorMessageBox()) MessageBox.Show("A cikknél nincs beállítva szavatossági nap!");
                    if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                    }
                    else
                    { 
                        mennyisegEllenorzes();
                    }
                }
                else if (model.szavatossagi_nap != -1)
                {
                    if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                        return;
                    }
                    String ev_ = ev[evComboBox.SelectedIndex];
                    String honap_ = (honapComboBox.SelectedIndex + 1) + "";
                    // ParseExact with "yyyy-MM-dd" needs two-digit parts, so month 3 becomes "03"
                    // and day 7 becomes "07".
                    if(honapComboBox.SelectedIndex + 1 < 10)honap_ = "0"+honap_;
                    String nap_ = nap[napComboBox.SelectedIndex];
                    if(Convert.ToInt32(nap_) < 10)nap_ = "0"+nap_;
                    DateTime dateTime;
                    try
                    { 
                    // Throws for a combination that is not a real date, such as 2025-02-30.
                    dateTime = DateTime.ParseExact(ev_ + "-" + honap_ + "-" + nap_ , "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    }catch(Exception ex){
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum érvénytelen");

                        evComboBox.Focus();
                        return;
                    }
                    DateTime today = DateTime.Today;
                    // Integer division rounds down first, e.g. 10 days gives (10 / 3) * 2 = 6, so
                    // the date must be at least today + 6 days to avoid the prompt.
                    int szavatossagiNap23 = (model.szavatossagi_nap / 3) * 2 ;
                    DateTime tdp = today.AddDays(szavatossagiNap23);

                    if (dateTime < tdp)
                    {
                        DialogResult dr = MessageBox.Show("Figyelem szavatossági dátum kisebb mint a szavatossági napok kétharmada! Folytatod?", "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                        if (dr == DialogResult.Yes)
                        {
                            mennyisegEllenorzes();
                        }
                        else
                        {
                            // Declining keeps the form open and returns to the year combo with the
                            // flag set.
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
                    mennyisegEllenorzes();
                }
            }
            
        }
        /// <summary>
        /// Runs the mode-specific date or lot check, then the quantity check, and submits BTE_id,
        /// szorzo × entered quantity as text, and datum. datum stays "" for modes other than "1"
        /// and "3".
        /// </summary>
        void mennyisegEllenorzes()
        {
            DateTime d = DateTime.Now;
            String datum = "";
            bool adatotBeKellTolteni = true;
            if (model.szavatossagiIdoKell.Equals("1"))
            {


                // With no shelf-life days (-1), an entirely empty date is accepted and replaced by
                // now + 50 years; a partly filled date is an error.
                if (model.szavatossagi_nap == -1)
                {
                    if (evComboBox.SelectedIndex == -1 && honapComboBox.SelectedIndex == -1 && napComboBox.SelectedIndex == -1)
                    {
                        d = DateTime.Now.AddYears(50);
                        adatotBeKellTolteni = false;
                    }
                    else if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum nem megfelelő!");
                        evComboBox.Focus();
                        return;
                    }
                }

                if (adatotBeKellTolteni)
                {
                    // Indexes ev and nap by SelectedIndex, so all three combos are expected to
                    // have a selection here; the KeyDown checks provide this for szavatossagi_nap
                    // values other than -1.
                    String ev_ = ev[evComboBox.SelectedIndex];
                    String honap_ = (honapComboBox.SelectedIndex + 1) + "";
                    if (honapComboBox.SelectedIndex + 1 < 10) honap_ = "0" + honap_;
                    String nap_ = nap[napComboBox.SelectedIndex];
                    if (Convert.ToInt32(nap_) < 10) nap_ = "0" + nap_;
                    try
                    {
                        d = DateTime.ParseExact(ev_ + "-" + honap_ + "-" + nap_, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A dátum érvénytelen");
                        evComboBox.Focus();
                        return;
                    }
                }

                // The parsed date is midnight, so choosing today already counts as past, e.g.
                // today 00:00 is earlier than DateTime.Now.
                if (d.CompareTo(DateTime.Now) == -1)
                {
                    datumeErvenytelenHiba = true;
                    MessageBox.Show("Dátum nem lehet a múltban!");
                    evComboBox.Focus();
                    return;
                }
                // The upper limit is skipped when the current company id is "111" or the day count
                // is not positive; otherwise now + 30 days is the latest allowed date for 30 days.
                if (!Program.getPC().getCurrentCegId().Equals("111") && model.szavatossagi_nap > 0)
                {
                    if (d.CompareTo(DateTime.Now.AddDays(model.szavatossagi_nap)) == 1)
                    {
                        datumeErvenytelenHiba = true;
                        MessageBox.Show("A megadott dátum a mai dátum plussz +" + model.szavatossagi_nap + " napnál nem lehet nagyobb!");
                        evComboBox.Focus();
                        return;
                    }
                }
                // This is the date text that is submitted; an empty date in the -1 case sends a
                // date 50 years ahead.
                datum = d.ToString("yyyy-MM-dd");
            }
            else if (model.szavatossagiIdoKell.Equals("3"))
            {
                // In lot mode, the lot text replaces the date in the submission and must not be
                // empty.
                if (lotSzamTextBox.Text.Length == 0)
                {
                    MessageBox.Show("Lot számot kötelező kitölteni!");
                    return;
                }
                datum = lotSzamTextBox.Text;
            }

            

            // Parses with the current culture; a failed parse shows a message, and nothing is
            // submitted.
            if (mennyisegTextBox.Text.Length == 0 || !double.TryParse(mennyisegTextBox.Text, out _))
            {
                MessageBox.Show("A mennyiséget ki kell tölteni!");
            }
            else
            {
                // Asks for confirmation whenever the converted quantity differs from the order,
                // e.g. szorzo 12 and entry 2 give 24, which matches an order of 24 and goes
                // straight to submission.
                if ((Convert.ToDouble(model.rendelt_mennyiseg) < (Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text))) || 
                    (Convert.ToDouble(model.rendelt_mennyiseg) > (Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text))))
                {
                    DialogResult dr = MessageBox.Show("A kiszedett mennyiség " + mennyisegTextBox.Text + " eltér a rendelt mennyiségtől " + model.rendelt_mennyiseg + "\n" +
                        "Helyes a mennyiség?", "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        // The form closes only if the call reports success; otherwise it stays
                        // open with the entries intact.
                        if (Program.getPC().selectBevetelezesSzallitotolSzallitoirendelesTermekRecord(model.BTE_id,
                           "" + (Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text)), datum))
                            this.Close();
                    }
                    else
                    {
                        // Declining the mismatch sets the flag and sends focus to the year combo,
                        // even in modes where the date is hidden or locked.
                        datumeErvenytelenHiba = true;
                        evComboBox.Focus();
                    }
                }
                else
                {
                    if (Program.getPC().selectBevetelezesSzallitotolSzallitoirendelesTermekRecord(model.BTE_id,
                        "" + (Convert.ToDouble(model.szorzo) * Convert.ToDouble(mennyisegTextBox.Text)), datum))
                        this.Close();
                }
            }
        }

        /// <summary>
        /// Shows the entered quantity times szorzo with two decimals, e.g. 2.5 × 12 gives 30 shown
        /// as N2; an empty or unparseable entry clears the label.
        /// </summary>
        private void mennyisegTextBox_KeyUp(object sender, KeyEventArgs e)
        {

            if (mennyisegTextBox.Text.Length == 0 || !double.TryParse(mennyisegTextBox.Text, out _))
            {
                szorzoLabel.Text = "";
            }
            else
            {
                double ertek = Convert.ToDouble(mennyisegTextBox.Text) * Convert.ToDouble(model.szorzo);

                szorzoLabel.Text = ertek.ToString("N2");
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

        private void evComboBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void honapComboBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void mennyisegTextBox_GotFocus(object sender, EventArgs e)
        {
            mennyisegTextBox.SelectAll();
        }

        /// <summary>
        /// Enter on the day combo moves to the quantity with its text selected, so typing replaces
        /// the old value.
        /// </summary>
        private void napComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                mennyisegTextBox.Focus();
                mennyisegTextBox.SelectAll();
            }
        }


        private void BevetelezesSzallitoiTermekAdatlap_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// After a failed check this Enter only clears datumeErvenytelenHiba; the following Enter
        /// moves on to the month combo.
        /// </summary>
        private void evComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!datumeErvenytelenHiba)
                {
                    honapComboBox.Focus();
                }
                datumeErvenytelenHiba = false;
            }
        }

        private void honapComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                napComboBox.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the positions and sizes set here are mostly recalculated in Load. The
        /// quantity box is wired to textBox2_KeyDown, textBox2_KeyPress and mennyisegTextBox_KeyUp,
        /// and the form is maximized, topmost and without a control box.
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
            this.mennyisegTextBox.TabIndex = 5;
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
            this.evComboBox.TabIndex = 2;
            this.evComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.evComboBox_KeyUp);
            this.evComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evComboBox_KeyDown);
            // 
            // honapComboBox
            // 
            this.honapComboBox.Location = new System.Drawing.Point(171, 122);
            this.honapComboBox.Name = "honapComboBox";
            this.honapComboBox.Size = new System.Drawing.Size(91, 23);
            this.honapComboBox.TabIndex = 3;
            this.honapComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.honapComboBox_KeyUp);
            this.honapComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.honapComboBox_KeyDown);
            // 
            // napComboBox
            // 
            this.napComboBox.Location = new System.Drawing.Point(269, 122);
            this.napComboBox.Name = "napComboBox";
            this.napComboBox.Size = new System.Drawing.Size(46, 23);
            this.napComboBox.TabIndex = 4;
            this.napComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.napComboBox_KeyDown);
            // 
            // lotSzamTextBox
            // 
            this.lotSzamTextBox.Location = new System.Drawing.Point(85, 267);
            this.lotSzamTextBox.Name = "lotSzamTextBox";
            this.lotSzamTextBox.Size = new System.Drawing.Size(147, 23);
            this.lotSzamTextBox.TabIndex = 1;
            this.lotSzamTextBox.Visible = false;
            // 
            // BevetelezesSzallitoiTermekAdatlap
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
            this.Name = "BevetelezesSzallitoiTermekAdatlap";
            this.Text = "Termék";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BevetelezesSzallitoiTermekAdatlap_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BevetelezesSzallitoiTermekAdatlap_Closing);
            this.ResumeLayout(false);

        }
    }
}
