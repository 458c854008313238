/*
 * Shows one article of an order check and lets the operator type the picked quantity, which Enter
 * sends before the form closes. setModel must run before the form is shown: it fills the labels,
 * puts the already-picked quantity in the box and derives the carton count, and Enter later reads
 * the model it stores. Load sizes and places the controls from the primary screen's working area,
 * with a second, stacked layout for a working area 295 pixels high. While typing, KeyPress limits
 * the characters, KeyUp keeps the orange label at quantity times multiplier, and KeyDown sends on
 * Enter; the caller reads the reply through getUpdateModel after closing.
 */
using System;
using System.Windows.Forms;
using GalbeTro.Models;
using System.Collections.Generic;
using System.Drawing;

namespace GalbeTro
{
    public partial class VevoiRendelesEllenorzoCikkTermekView : Form
    {
        /// <summary>
        /// Copied from model.szorzo by setModel and used only by KeyUp; it stays 0 until setModel
        /// runs.
        /// </summary>
        private double keszletVezetoMennyisegSzorzo = 0;
        VevoiRendelesEllenorzesCikkTermekElemekModel model = null;
        /// <summary>
        /// Stays null until Enter takes the default request path.
        /// </summary>
        List<VevoiRendelesEllenorzesCikkModel> updateModel = null;
        Action<double, double, int, string> mennyisegKuldes = null;

        public VevoiRendelesEllenorzoCikkTermekView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null unless the form was closed by Enter without a request set through
        /// setMennyisegKuldes.
        /// </summary>
        public List<VevoiRendelesEllenorzesCikkModel> getUpdateModel()
        {
            return updateModel;
        }

        /// <summary>
        /// The picking and tour checks reuse this view with their own quantity request: when it is
        /// set, Enter sends that one instead of the customer-order request.
        /// </summary>
        public void setMennyisegKuldes(Action<double, double, int, string> kuldes)
        {
            mennyisegKuldes = kuldes;
        }

        public void setModel(VevoiRendelesEllenorzesCikkTermekElemekModel modell,String vonalkod)
        {
            model = modell;
            // The zero multiplier is replaced on the model itself, so both the KeyUp product and
            // the value sent on Enter use 1. For example, with szorzo 0 and 5 typed, the orange
            // label shows 5 and the request carries 1.
            if (model.szorzo == 0)
            {
                model.szorzo = 1;
            }
            nevLabel.Text = modell.nev;

            rendelt_mennyisegLabel.Text = modell.rendelt_mennyiseg;
            elerheto_keszletLabel.Text = modell.elerheto_keszlet;
            kartonos_mennyisegLabel.Text = modell.kartonos_mennyiseg;
            keszletVezetoMennyisegSzorzo = modell.szorzo;

            cikkszamLabel.Text = modell.cikkszam;

            // Each of the three conversions keeps 0 when the text is not a number, because the
            // exception is swallowed. With no picked value, the box starts at "0".
            double eddigKomissiozott = 0;
            try
            {
                eddigKomissiozott = Convert.ToDouble(model.eddig_komissiozott_keszlet);
            }
            catch (Exception ex)
            {

            }
            mennyisegBox.Text = eddigKomissiozott.ToString();
            double rendmenny = 0;
            try
            {
                rendmenny = Convert.ToDouble(model.rendelt_mennyiseg);
            }
            catch (Exception ex)
            {

            }
            // This is an integer conversion, so a text such as "12.5" throws and leaves 0. In that
            // case label10 is not filled.
            int kartmenny = 0;
            try
            {
                kartmenny = Convert.ToInt32(model.kartonos_mennyiseg);
            }
            catch (Exception ex)
            {

            }
            // The order is divided by the per-carton quantity without rounding. For example, 48
            // ordered and 12 per carton gives "4", while 50 gives "4.1666…". If either value is
            // not positive, label10 keeps the empty text set in the designer.
            if (rendmenny > 0 && kartmenny > 0)
            {
                label10.Text = (rendmenny / Convert.ToDouble(kartmenny)).ToString();
            }
            // A multiplier above 1, after the zero-to-one replacement, turns the pack-size label
            // red.
            if (model.szorzo > 1)
            {
                kartonos_mennyisegLabel.BackColor = Color.Red;
            }
        }

        private void TermekView_Load(object sender, EventArgs e)
        {
            this.Text = "Termék ("+Program.getCurrentVevoiRendelesSzam()+")";
            // Selecting all means the first key replaces the prefilled quantity instead of adding
            // to it.
            this.mennyisegBox.Focus();
            mennyisegBox.SelectAll();
            int fullscreen_width = Screen.PrimaryScreen.WorkingArea.Width;
            int half_width = (Screen.PrimaryScreen.WorkingArea.Width) / 2 - 8;
            int quarter_width = half_width / 2 - 8;
            // The first three rows use three columns and the rest use two halves, each placed 4
            // pixels after the control to its left. For a width of 320: third_width is 101, so
            // label4, kartonos_mennyisegLabel and label9 start at 4, 109 and 214. half_width is
            // 152, so mennyisegBox starts at 160.
            int third_width = (fullscreen_width - 16) / 3;
            int x = 4;
            nevLabel.Width = (fullscreen_width - 8);
            nevLabel.Location = new Point(x, nevLabel.Location.Y);
            cikkszamLabel.Width = (fullscreen_width - 8);
            cikkszamLabel.Location = new Point(x, cikkszamLabel.Location.Y);
            label4.Width = third_width;
            label4.Location = new Point(x, label4.Location.Y);
            kartonos_mennyisegLabel.Width = third_width;
            kartonos_mennyisegLabel.Location = new Point(label4.Width + label4.Location.X + x, kartonos_mennyisegLabel.Location.Y);
            label9.Width = third_width;
            label9.Location = new Point(kartonos_mennyisegLabel.Width + kartonos_mennyisegLabel.Location.X + x, label9.Location.Y);
            label3.Width = third_width;
            label3.Location = new Point(x, label3.Location.Y);
            elerheto_keszletLabel.Width = third_width;
            elerheto_keszletLabel.Location = new Point(label3.Width + label3.Location.X + x, elerheto_keszletLabel.Location.Y);
            label2.Width = half_width;
            label2.Location = new Point(x, label2.Location.Y);
            label6.Width = half_width;
            label6.Location = new Point(label2.Width + label2.Location.X + x, label6.Location.Y);
            rendelt_mennyisegLabel.Width = half_width;
            rendelt_mennyisegLabel.Location = new Point(x, rendelt_mennyisegLabel.Location.Y);
            label1.Location = new Point(x, label1.Location.Y);
            mennyisegBox.Width = half_width;
            mennyisegBox.Location = new Point(rendelt_mennyisegLabel.Width + rendelt_mennyisegLabel.Location.X + x, mennyisegBox.Location.Y);
            label12.Location = new Point(mennyisegBox.Location.X, label12.Location.Y);
            label10.Width = half_width;
            label10.Location = new Point(x, label10.Location.Y);
            label11.Location = new Point(x, label11.Location.Y);
            keszletVezetoMennyisegLabel.Width = half_width;
            keszletVezetoMennyisegLabel.Location = new Point(label10.Width + label10.Location.X + x, keszletVezetoMennyisegLabel.Location.Y);
            label5.Location = new Point(keszletVezetoMennyisegLabel.Location.X, label5.Location.Y);
            label7.Width = half_width;
            label7.Location = new Point((keszletVezetoMennyisegLabel).Location.X, label7.Location.Y);
            // This stacked layout overrides the sizes and places set above. sorokmagassaga is (295
            // − 22) / 250, which is 1 in integer division, so rows get 20 or 45 pixels. Rows are
            // stacked from the top with 2-pixel gaps, using widths of full_width − 4 and halves of
            // (full_width − 6) / 2.
            if (Screen.PrimaryScreen.WorkingArea.Height == 295)
            {
                int full_height = Screen.PrimaryScreen.WorkingArea.Height;
                int full_width = Screen.PrimaryScreen.WorkingArea.Width;
                int margo_pizza = 2;
                // Equals 2 with x at 4, moving each left-column control from 4 to the 2-pixel
                // margin.
                int nameSpace = x - margo_pizza;
                int sorokmagassaga = (full_height - 11 * margo_pizza) / 250;
                nevLabel.Height = sorokmagassaga * 20;
                cikkszamLabel.Height = sorokmagassaga * 20;
                elerheto_keszletLabel.Height = sorokmagassaga * 20;
                kartonos_mennyisegLabel.Height = sorokmagassaga * 20;
                nevLabel.Height = sorokmagassaga * 20;
                label1.Height = sorokmagassaga * 20;
                label2.Height = sorokmagassaga * 20;
                label3.Height = sorokmagassaga * 20;
                label4.Height = sorokmagassaga * 20;
                label5.Height = sorokmagassaga * 20;
                label6.Height = sorokmagassaga * 20;
                label7.Height = sorokmagassaga * 20;
                label9.Height = sorokmagassaga * 20;
                label11.Height = sorokmagassaga * 20;
                label12.Height = sorokmagassaga * 20;

                rendelt_mennyisegLabel.Height = sorokmagassaga * 45;
                keszletVezetoMennyisegLabel.Height = sorokmagassaga * 45;
                mennyisegBox.Height = sorokmagassaga * 45;
                label10.Height = sorokmagassaga * 45;

                cikkszamLabel.Width = full_width - margo_pizza * 2;
                nevLabel.Width = full_width - margo_pizza * 2;
                rendelt_mennyisegLabel.Width = (full_width - (margo_pizza * 3)) / 2;
                mennyisegBox.Width = (full_width - (margo_pizza * 3)) / 2;
                label10.Width = (full_width - (margo_pizza * 3)) / 2;
                keszletVezetoMennyisegLabel.Width = (full_width - (margo_pizza * 3)) / 2;


                // Shifts each left-column control from the generic layout's x to the margin; running
                // Load twice would shift it again.
                nevLabel.Location = new Point(nevLabel.Left - nameSpace, margo_pizza);
                cikkszamLabel.Location = new Point(cikkszamLabel.Left - nameSpace, nevLabel.Location.Y + nevLabel.Height + margo_pizza);

                label4.Location = new Point(label4.Left - nameSpace, cikkszamLabel.Location.Y + cikkszamLabel.Height + margo_pizza);
                kartonos_mennyisegLabel.Location = new Point(label4.Location.X + label4.Width + margo_pizza, cikkszamLabel.Location.Y + cikkszamLabel.Height + margo_pizza);
                label9.Location = new Point(kartonos_mennyisegLabel.Location.X + kartonos_mennyisegLabel.Width + margo_pizza, cikkszamLabel.Location.Y + cikkszamLabel.Height + margo_pizza);


                label3.Location = new Point(label3.Left - nameSpace, label4.Location.Y + label4.Height + margo_pizza);
                elerheto_keszletLabel.Location = new Point(label3.Location.X + label3.Width + margo_pizza, label3.Location.Y);

                label2.Location = new Point(label2.Left - nameSpace, label3.Location.Y + label3.Height + margo_pizza);
                label6.Location = new Point(label2.Location.X + label2.Width + margo_pizza, label2.Location.Y);

                rendelt_mennyisegLabel.Location = new Point(rendelt_mennyisegLabel.Left - nameSpace, label2.Location.Y + label2.Height + margo_pizza);
                // The right column aligns to label6, which sits one half-width plus margin to the
                // right of label2.
                mennyisegBox.Location = new Point(label6.Location.X, rendelt_mennyisegLabel.Location.Y);

                label1.Location = new Point(label1.Left - nameSpace, rendelt_mennyisegLabel.Location.Y + rendelt_mennyisegLabel.Height + margo_pizza);
                label12.Location = new Point(mennyisegBox.Location.X, label1.Location.Y);

                // label7 and the orange label go in the right column below label12.
                label7.Location = new Point(label6.Location.X, label12.Location.Y + label12.Height + margo_pizza);
                keszletVezetoMennyisegLabel.Location = new Point(label6.Location.X, label7.Location.Y + label7.Height + margo_pizza);

                // Uses the same Y as keszletVezetoMennyisegLabel, so the carton count and the
                // stock-keeping quantity share a row. label11 and label5 go beneath them.
                label10.Location = new Point(label10.Left - nameSpace, label7.Location.Y + label7.Height + margo_pizza);
                label11.Location = new Point(label11.Left - nameSpace, label10.Location.Y + label10.Height + margo_pizza);
                label5.Location = new Point(label6.Location.X, label10.Location.Y + label10.Height + margo_pizza);

                mennyisegBox.Font = new Font("Arial", 18, FontStyle.Bold);
            }
        }

        private void mennyisegBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Enter pass through. A '.' is always
            // accepted, even more than once. Any other non-digit, including '-' and ',', is
            // dropped.
            if (!char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.ToString().ToCharArray()[0] == '.')
                {

                }
                else
                {
                    e.Handled = !char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]);
                }
            }
        }

        private void mennyisegBox_KeyUp(object sender, KeyEventArgs e)
        {
            // The label only changes while the text parses, so after an unparsable edit it keeps
            // the last product. For example, 3 typed with a multiplier of 12 shows 36.
            // double.TryParse uses the current culture, so whether a '.' counts as a decimal
            // separator depends on it.
            if (!this.mennyisegBox.Text.Equals("") && double.TryParse(this.mennyisegBox.Text, out _))
            {
                this.keszletVezetoMennyisegLabel.Text = (Convert.ToDouble(this.mennyisegBox.Text) * this.keszletVezetoMennyisegSzorzo).ToString();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void mennyisegBox_KeyDown(object sender, KeyEventArgs e)
        {
            // On the 295-high screen, every key down first deletes any selected text, re-shows and
            // refocuses the box, and puts the caret at the end. The pressed key then acts at the
            // end of the remaining text. This runs for Enter too, before the check below.
            if (Screen.PrimaryScreen.WorkingArea.Height == 295)
            {
                this.mennyisegBox.SelectedText = "";
                String text = mennyisegBox.Text;
                this.mennyisegBox.Visible = false;
                this.mennyisegBox.Visible = true;
                this.mennyisegBox.Focus();
                this.mennyisegBox.Text = text;
                if (this.mennyisegBox.TextLength > 0)
                    this.mennyisegBox.SelectionStart = this.mennyisegBox.TextLength;
            }


            // Enter with an empty box or no number in it only shows a message and keeps the screen
            // open.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.mennyisegBox.Text.Equals("") || !double.TryParse(this.mennyisegBox.Text, out _))
                {
                    MessageBox.Show("A mennyiséget ki kell tölteni!");
                }
                else
                {
                    // The server reply becomes the list that getUpdateModel returns once the form
                    // closes. It stays null if the form is closed any other way, or when another
                    // check's request was set (its reply is not read). The typed quantity is sent
                    // unconverted, together with the multiplier.
                    if (mennyisegKuldes != null)
                    {
                        // This request gets the same four values as the default one, and its
                        // result is not stored.
                        mennyisegKuldes(model.szorzo, Convert.ToDouble(this.mennyisegBox.Text), model.BTE_id, model.vonalkod);
                    }
                    else
                    {
                        // This is a blocking call, and the form closes only after it returns.
                        updateModel = Program.getPC().sendVevoiRendelesEllenorzesCikkTermekKivalasztottMennyiseg(model.szorzo,
                            Convert.ToDouble(this.mennyisegBox.Text), model.BTE_id, model.vonalkod);
                    }
                    this.Close();
                }
            }
        }
    }
}
