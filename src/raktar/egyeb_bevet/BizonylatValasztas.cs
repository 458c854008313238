/*
 * Lists the documents returned by the program's controller and lets the user find rows by typing
 * part of a value into one of two search boxes. Choosing a row, by button or by activation, looks
 * up the document's id by its number and shows EgyebBevetelMozgas modally. The list is then
 * reloaded so changes appear. Load sizes the controls to the screen, adds the columns and fills
 * the list. The search boxes show placeholder text while empty and unfocused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;

namespace GalbeTro.raktar.egyeb_bevet
{
    using Bizonylat = GalbeTro.raktar.egyeb_kiadas.models.Bizonylat;

    public partial class BizonylatValasztas : Form
    {
        /// <summary>
        /// Backs the rows and stays null until loadList gets a non-null result; selection looks ids
        /// up here.
        /// </summary>
        List<Bizonylat> bizonylatok = null;

        public BizonylatValasztas()
        {
            InitializeComponent();
        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void loadList()
        {
            // A null result leaves both this list and the rows on screen unchanged; otherwise the
            // result is cast, so it must be a list of Bizonylat.
            Object result = Program.getPC().egyebBevetelGetBizonylatok();

            if (result != null)
            {
                this.bizonylatok = ((List<Bizonylat>)result);
                
                // Rows are cleared before refilling, so reloading after the movement form does not
                // duplicate them.
                this.listView.Items.Clear();
                foreach (Bizonylat bizonylat in bizonylatok)
                {
                    ListViewItem item = new ListViewItem(bizonylat.bizonylatSzam);
                    item.SubItems.Add(bizonylat.raklapId);
                    item.SubItems.Add(bizonylat.datum);
                    // Each colour part is converted from the document's value and must fall in
                    // 0–255, or FromArgb throws.
                    item.BackColor = Color.FromArgb(Convert.ToInt32(bizonylat.szinR),
                    Convert.ToInt32(bizonylat.szinG), Convert.ToInt32(bizonylat.szinB));
                    listView.Items.Add(item);
                }
            }
        }

        private void bizonylatszamInlineKeresoTextBox_LostFocus(object sender, EventArgs e)
        {
            // Restores the placeholder only when the box was left empty, so a typed search term
            // survives losing focus.
            if (this.bizonylatszamInlineKeresoTextBox.Text.Length == 0)
            {
                this.bizonylatszamInlineKeresoTextBox.Text = "Bizonylatszám";
            }
        }

        private void bizonylatszamInlineKeresoTextBox_GotFocus(object sender, EventArgs e)
        {
            // Clears the placeholder on entry but keeps text the user typed.
            if (this.bizonylatszamInlineKeresoTextBox.Text.Equals("Bizonylatszám"))
            {
                this.bizonylatszamInlineKeresoTextBox.Text = "";
            }
        }

        private void bizonylatszamInlineKeresoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void partnernevInlineKeresoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void partnernevInlineKeresoTextBox_LostFocus(object sender, EventArgs e)
        {
            if (this.partnernevInlineKeresoTextBox.Text.Length == 0)
            {
                this.partnernevInlineKeresoTextBox.Text = "Partnernév";
            }
        }

        private void partnernevInlineKeresoTextBox_GotFocus(object sender, EventArgs e)
        {
            if (this.partnernevInlineKeresoTextBox.Text.Equals("Partnernév"))
            {
                this.partnernevInlineKeresoTextBox.Text = "";
            }
        }

        private void bizonylatszamInlineKeresoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Fewer than three characters ends the search with a message and leaves the
                // current selection as it was.
                if (this.bizonylatszamInlineKeresoTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }
                String text = this.bizonylatszamInlineKeresoTextBox.Text;
                bool found = false;
                int itemSelected = 0;
                int selectedIndex = -1;
                // The previous selection is cleared first, so only this search's matches end up
                // selected.
                this.listView.SelectedItems.Clear();
                foreach (ListViewItem item in this.listView.Items)
                {
                    // Uses a case-sensitive substring match and selects every matching row;
                    // selectedIndex ends at the last match, so matches at rows 2 and 5 scroll row
                    // 5 into view.
                    if (item.Text.Contains(text))
                    {
                        this.listView.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        found = true;
                        selectedIndex = itemSelected;
                    }
                    ++itemSelected;
                }
                if (selectedIndex > -1)
                {
                    listView.EnsureVisible(selectedIndex);
                }
                if (!found)
                {
                    MessageBox.Show("Nincs találat");
                }
            }
        }

        private void partnernevInlineKeresoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.partnernevInlineKeresoTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }
                String text = this.partnernevInlineKeresoTextBox.Text;
                bool found = false;
                int itemSelected = 0;
                int selectedIndex = -1;
                this.listView.SelectedItems.Clear();
                foreach (ListViewItem item in this.listView.Items)
                {
                    // Matches on the text of the row's first sub-item; otherwise the same
                    // select-every-match rule as the number search applies.
                    if (item.SubItems[0].Text.Contains(text))
                    {
                        this.listView.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        found = true;
                        selectedIndex = itemSelected;
                    }
                    ++itemSelected;
                }
                if (selectedIndex > -1)
                {
                    listView.EnsureVisible(selectedIndex);
                }
                if (!found)
                {
                    MessageBox.Show("Nincs találat");
                }
                // Focus goes back to the box, so the user can change the term and press Enter
                // again.
                this.partnernevInlineKeresoTextBox.Focus();
            }
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, a message is shown and nothing opens.
            if (listView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
            }
            else
            {
                // Only the first selected row is used when a search has selected several.
                String bizonylatszam = this.listView.Items[this.listView.SelectedIndices[0]].Text;
                String bizonylatid = "";
                // Finds the id by number; with duplicate numbers the last match wins, and no match
                // leaves the id empty.
                foreach (Bizonylat bizonylat in bizonylatok)
                {
                    if (bizonylat.bizonylatSzam.Equals(bizonylatszam))
                    {
                        bizonylatid = bizonylat.bizonylatId;
                    }
                }

                // The movement form is shown modally and disposed on return, and then the list is
                // reloaded from the controller.
                using (Form mozgas = new EgyebBevetelMozgas(bizonylatid)) { mozgas.ShowDialog(); }
                this.loadList();
            }
        }

        private void listView_ItemActivate(object sender, EventArgs e)
        {
            // The click handler ignores its arguments, so passing null is enough; with one-click
            // activation, a single click on a row opens it.
            this.kivalasztButton_Click(null, null);
        }

        private void BizonylatValasztas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void BizonylatValasztas_Load_1(object sender, EventArgs e)
        {
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Two boxes share the top row; a 480-pixel working area gives (480-12)/2 = 234 each,
            // placed at x=4 and x=4+234+4=242.
            int screenHalfWidth = (Screen.PrimaryScreen.WorkingArea.Width - 12) / 2;
            int screenArea = (screenWidth - 20) / 4;
            // The bottom row is split in thirds; for 480 pixels, (480-16)/3 = 154, so button1 is
            // 308 wide at x=4 and the select button is 154 wide at x=316.
            int screenBottomThird = (screenWidth - 16) / 3;
            int xMargin = 4;

            // első sor
            this.bizonylatszamInlineKeresoTextBox.Width = screenHalfWidth;
            this.bizonylatszamInlineKeresoTextBox.Location = new System.Drawing.Point(xMargin,
                this.bizonylatszamInlineKeresoTextBox.Location.Y);

            this.partnernevInlineKeresoTextBox.Width = screenHalfWidth;
            this.partnernevInlineKeresoTextBox.Location = new System.Drawing.Point(
                this.bizonylatszamInlineKeresoTextBox.Location.X + this.bizonylatszamInlineKeresoTextBox.Width + xMargin,
                this.partnernevInlineKeresoTextBox.Location.Y);

            // utolsó sor
            this.button1.Width = 2 * screenBottomThird;
            this.button1.Location = new System.Drawing.Point(xMargin, this.button1.Location.Y);

            this.kivalasztButton.Width = screenBottomThird;
            this.kivalasztButton.Location = new System.Drawing.Point(this.button1.Location.X + this.button1.Width + xMargin,
                this.kivalasztButton.Location.Y);

            // Shrinks the list so that its bottom edge stops at the top of the bottom button row.
            if (this.listView.Location.Y + this.listView.Height > this.button1.Location.Y)
            {
                this.listView.Height = this.button1.Location.Y - this.listView.Location.Y;
            }

            this.button1.Font = Program.getCurrentButtonFont();
            this.kivalasztButton.Font = Program.getCurrentButtonFont();
            this.kilepesButton.Font = Program.getCurrentButtonFont();

            // Columns are added here, before loadList fills the rows.
            listView.Columns.Add("Bizonylatszám", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Raklap", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Dátum", 90, HorizontalAlignment.Left);
            this.loadList();
            this.listView.Focus();
        }
    }
}
