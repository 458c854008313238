/*
 * Collects a date and a quantity for the article whose id is passed to the constructor, then hands
 * all three to the program-wide object from Program.getPC() for saving. Load sizes the controls to
 * the screen and fills the three combo boxes and the matching ev, honap and nap lists. Enter moves
 * focus from year to month to day to the quantity box, and Enter there runs the same save as the
 * Mentés button. The save validates the input, builds a yyyy-MM-dd string and closes the form only
 * when the save call returns null; otherwise the returned text is shown and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro;
using Convert = System.Convert;
using System.Drawing;
using System.Globalization;

namespace GalbeTro.SzavIdoKeszlet
{
    public partial class UjSzavIdo : Form
    {
        /// <summary>
        /// Set only by the constructor and passed unchanged to the save call.
        /// </summary>
        private string cikkId;

        public UjSzavIdo(string cikkId)
        {
            this.cikkId = cikkId;
            InitializeComponent();
        }

        private void napComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void napComboBox_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void honapComboBox_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void evComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void evComboBox_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Together with textBox1_GotFocus this keeps "Mennyiség" as placeholder text: it is
        /// removed on focus and put back when focus leaves an empty box.
        /// </summary>
        private void textBox1_LostFocus(object sender, EventArgs e)
        {
            if (textBox1.Text.Length == 0)
            {
                textBox1.Text = "Mennyiség";
            }
        }

        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            if (textBox1.Text.Equals("Mennyiség"))
            {
                textBox1.Text = "";
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each full-width control gets width = working-area width − 2·4 and x = 4, keeping the y
        /// from the Designer; for a 640-pixel working area that gives 632 pixels.
        /// </summary>
        private void UjSzavIdo_Load(object sender, EventArgs e)
        {
            int wa = Screen.PrimaryScreen.WorkingArea.Width;
            int wi = Screen.PrimaryScreen.WorkingArea.Width - 6;
            int ma1 = (wa - 20) / 4;
            int ma2 = (wa - 16) / 3;
            int ma33 = 4;
            evComboBox.Width = wa - 2 * ma33;
            evComboBox.Location = new Point(ma33, evComboBox.Location.Y);
            honapComboBox.Width = wa - 2 * ma33;
            honapComboBox.Location = new Point(ma33, honapComboBox.Location.Y);
            napComboBox.Width = wa - 2 * ma33;
            napComboBox.Location = new Point(ma33, napComboBox.Location.Y);
            textBox1.Width = wa - 2 * ma33;
            textBox1.Location = new Point(ma33, textBox1.Location.Y);

            // nap holds "1" to "31" and the combo box holds the same values in the same order, so
            // a combo index can be used directly as a list index when saving.
            nap = new List<string>();
            for (int i = 0; i < 31; i++)
            {
                nap.Add(Convert.ToString(i + 1));
                napComboBox.Items.Add(i + 1);
            }

            // The month names are in calendar order, so SelectedIndex + 1 is the month number that
            // the save uses.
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

            // Years run from the current year up to and including the current year + 99, so there
            // are 100 entries; ev[index] is the year shown at that combo index.
            ev = new List<string>();
            DateTime currentDateTime = DateTime.Now;
            for (int i = Convert.ToInt32(currentDateTime.Year.ToString()); i < Convert.ToInt32(currentDateTime.Year.ToString()) + 100; i++)
            {
                ev.Add(Convert.ToString(i));
                evComboBox.Items.Add(i);
            }

            mentesButton.Font = Program.getCurrentButtonFont();
            button2.Font = Program.getCurrentButtonFont();
        }

        private List<String> ev = new List<string>();

        private List<String> honap = new List<string>();

        private List<String> nap = new List<string>();

        /// <summary>
        /// Guards run in order: quantity first, then that all three combo boxes have a selection,
        /// then that the date exists. Each failure shows a message and returns without saving.
        /// </summary>
        private void mentesButton_Click_1(object sender, EventArgs e)
        {
            // The placeholder counts as empty, because LostFocus puts it back into a blank box.
            if (textBox1.Text.Length == 0 || textBox1.Text.Equals("Mennyiség"))
            {
                MessageBox.Show("Mennyiséget kötelező kitölteni!");
                return;
            }
            if (evComboBox.SelectedIndex == -1 || honapComboBox.SelectedIndex == -1 || napComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("A dátum nem megfelelő!");
                evComboBox.Focus();
                return;
            }
            // The month and day are zero-padded to two digits so the string fits "yyyy-MM-dd"
            // exactly; for example March and day 5 become "03" and "05".
            String year = ev[evComboBox.SelectedIndex];
            String month = Convert.ToString(honapComboBox.SelectedIndex + 1);
            if (honapComboBox.SelectedIndex + 1 < 10)
            {
                month = "0" + month;
            }
            String day = nap[napComboBox.SelectedIndex];
            if (Convert.ToInt32(day) < 10)
            {
                day = "0" + day;
            }

            DateTime date;
            // The combo boxes allow day 31 with any month, so a choice such as 31 April fails here
            // and is reported as an invalid date instead of being saved.
            try
            {
                date = DateTime.ParseExact(year + "-" + month + "-" + day, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                MessageBox.Show("A dátum érvénytelen");
                evComboBox.Focus();
                return;
            }

            // A null result means the save succeeded; any other value is treated as a message for
            // the user. The quantity is sent as the raw text typed in the box.
            String eredmeny = (String)Program.getPC().szavidoKeszletUjElemMentes(cikkId, date.ToString("yyyy-MM-dd"), textBox1.Text);
            if (eredmeny != null)
            {
                MessageBox.Show(eredmeny);
                return;
            }
            Close();
        }

        /// <summary>
        /// Control characters such as Backspace pass through, and so does '.'. Every other
        /// non-digit is suppressed by setting Handled to true. Only single keystrokes are filtered,
        /// so the number of dots is not limited.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.ToString().ToCharArray()[0] != '.')
                {
                    e.Handled = !(char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]));
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passes null sender and arguments; mentesButton_Click_1 uses neither.
                mentesButton_Click_1(null, null);
            }
        }

        /// <summary>
        /// The form's KeyPreview is on, so Escape closes the form from whichever control has focus.
        /// </summary>
        private void UjSzavIdo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void evComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                honapComboBox.Focus();
            }
        }

        private void honapComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                napComboBox.Focus();
            }
        }

        private void napComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBox1.Focus();
            }
        }
    }
}
