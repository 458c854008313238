/*
 * Lets the user pick one date string from a list the caller supplies, shown in a combo box
 * stretched across the screen. The choice is stored only when the select button or Enter in the
 * combo box gets a successful save, and the form then closes. The exit button closes without
 * storing anything. The caller reads getKivalasztottDatum after the form has closed and gets an
 * empty string if nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro.raktar.betarolas
{
    public partial class DatumValaszto : Form
    {
        private List<String> datumok;

        /// <summary>
        /// The list is kept by reference and only read in Load, so it must be non-null when the
        /// form is shown.
        /// </summary>
        public DatumValaszto(List<String> datumok)
        {
            this.datumok = datumok;
            InitializeComponent();
        }

        /// <summary>
        /// Stays empty unless save succeeds.
        /// </summary>
        private String kivalasztottDatum = "";

        public String getKivalasztottDatum()
        {
            return kivalasztottDatum;
        }

        private void DatumValaszto_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < datumok.Count; i++)
            {
                datumokComboBox.Items.Add(datumok[i]);
            }
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHalfWidth = (Screen.PrimaryScreen.WorkingArea.Width - (2 * 6)) / 2;
            int screenArea = (screenWidth - 20) / 4;
            int screenBottomThird = (screenWidth - 16) / 3;
            int xMargin = 4;

            // első sor
            datumokComboBox.Width = screenWidth - (xMargin * 2);
            // Width is the screen width minus 8 at x=4, leaving a 4-pixel margin on each side; for
            // example, 480 gives 472.
            datumokComboBox.Location = new System.Drawing.Point(xMargin, xMargin);
            datumokComboBox.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            if (save())
            {
                this.Close();
            }
        }

        private bool save()
        {
            if (datumokComboBox.SelectedIndex > -1)
            {
                // Load added the combo items in list order, so the combo index maps straight back
                // to the same list entry.
                this.kivalasztottDatum = this.datumok[this.datumokComboBox.SelectedIndex];
                return true;
            }
            else
            {
                MessageBox.Show("Elöbb válassz ki egy dátumot!");
                return false;
            }
        }

        private void datumokComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With nothing selected, save shows its warning and the form stays open, as with
                // the button.
                if (this.save())
                    this.Close();
            }
        }
    }
}
