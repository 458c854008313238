/*
 * Shows a full-screen list of Tura records fetched for the given kitarMode and lets the user open
 * one in a modal dialog. On Load, the handler builds the columns according to
 * Program.WMElmevexMode() and kitarMode, fills the list through loadList, and splits the screen
 * width between the text boxes and between the buttons. Picking a row with the button or by
 * activating it goes through kivalaszt. That method opens either VakbevetRaklapokElmeVex or
 * KitarolasTuraTetetelekListaja, and reloads the list only after the latter. The two yellow text
 * boxes carry placeholder text and, on Enter, select the rows whose group number or name contains
 * the typed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.kitarolas;
using Newtonsoft.Json;
using System.Drawing;

namespace GalbeTro.raktar.letarolas
{
    public class LetarolasTuralista : Form
    {
        /// <summary>
        /// Holds the records from the last successful loadList call. It stays null if the data call
        /// never returned a result.
        /// </summary>
        private List<Tura> turak;

        private string kitarMode;
        private string letarNev;
        private string letarNev2;

        /// <summary>
        /// Placeholder text of the group-number box. The focus handlers compare the box text
        /// against it to decide when to clear or restore it.
        /// </summary>
        private String name;

        private IContainer components = null;

        private TextBox bizonylatSzamTextBox;
        private TextBox nevTextBox;
        private ListView listView1;
        private Button kivalasztButton;
        private Button kilepesButton;

        public LetarolasTuralista(string kitarMode, string letarNev, string letarNev2)
        {
            this.InitializeComponent();
            this.kitarMode = kitarMode;
            this.letarNev = letarNev;
            this.letarNev2 = letarNev2;
            // This runs after InitializeComponent, so the title and the Csoportszám placeholder
            // set here replace the designer's Text values.
            Text = letarNev2;
            name = "Csoportszám";
            bizonylatSzamTextBox.Text = name;
        }

        private void bizonylatSzamTextBox_GotFocus(object sender, EventArgs e)
        {
            // The box clears only when its text equals the placeholder exactly, so text the user
            // typed survives a focus change.
            if (bizonylatSzamTextBox.Text.Equals(name))
            {
                bizonylatSzamTextBox.Text = "";
            }
        }

        private void bizonylatSzamTextBox_LostFocus(object sender, EventArgs e)
        {
            // Puts the placeholder back only when the box was left empty.
            if (bizonylatSzamTextBox.Text.Length == 0)
            {
                bizonylatSzamTextBox.Text = name;
            }
        }

        private void nevTextBox_GotFocus(object sender, EventArgs e)
        {
            // Same placeholder handling as the group-number box, using the literal "Név" that
            // InitializeComponent also sets.
            if (nevTextBox.Text.Equals("Név"))
            {
                nevTextBox.Text = "";
            }
        }

        private void nevTextBox_LostFocus(object sender, EventArgs e)
        {
            if (nevTextBox.Text.Length == 0)
            {
                nevTextBox.Text = "Név";
            }
        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            kivalaszt();
        }

        private void kivalaszt()
        {
            // Only the first selected index is read below, and FullRowSelect makes a click
            // anywhere on a row select it.
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
            }
            else
            {
                // Column 0 holds turaSzam and sub-item 1 holds turaNev, in the order loadList adds
                // them.
                string turaSzam = listView1.Items[listView1.SelectedIndices[0]].Text;
                string turaNev = listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text;
                // Set when the tura-items dialog raises ObjectDisposedException, which skips the
                // reload afterwards.
                bool isDisposed = false;

                //ha wm elmevex-os módban vagyunk és a kitaras mode l2 vagy l3, akkor a visszatárolandó raklapok listára irányítjuk a felhasználót
                if (Program.WMElmevexMode() && (kitarMode == "L2" || kitarMode == "L3"))
                {
                    // This path shows the pallet dialog and does not reload the list when it
                    // closes.
                    using (Form raklapok = new vakbevet.VakbevetRaklapokElmeVex(turaSzam, turaNev, kitarMode)) { raklapok.ShowDialog(); }
                }
                else
                {
                    try
                    {
                        using (Form tetelek = new KitarolasTuraTetetelekListaja(turaSzam, kitarMode, "", turaNev)) { tetelek.ShowDialog(); }
                    }
                    catch (ObjectDisposedException)
                    {
                        isDisposed = true;
                    }

                    // Reloading after the dialog closes shows any changes the dialog made to the
                    // groups.
                    if (!isDisposed)
                        loadList();
                    
                }
            }

        }

        private void loadList()
        {
            // A null result leaves turak and the current rows untouched. Otherwise the rows are
            // cleared first, so repeated calls rebuild the list instead of appending duplicates.
            object result = Program.getPC().getLetarolasTuralista(kitarMode);
            if (result != null)
            {
                this.turak = (List<Tura>)result;
                listView1.Items.Clear();
                foreach (Tura tura in this.turak)
                {
                    ListViewItem item1 = new ListViewItem(tura.turaSzam);
                    item1.SubItems.Add(tura.turaNev);
                    item1.SubItems.Add(tura.tarhely);
                    item1.SubItems.Add(tura.kiszDatum);
                    // Color.FromArgb throws ArgumentException if any converted component falls
                    // outside 0–255.
                    item1.BackColor = Color.FromArgb(Convert.ToInt32( tura.szinR), Convert.ToInt32(tura.szinG), Convert.ToInt32(tura.szinB)); ;
                    listView1.Items.Add(item1);
                }
            }
        }

        private void LetarolasTuralista_Load(object sender, EventArgs e)
        {
            if (Program.WMElmevexMode())
            {
                // L1–L3 in this mode get a wide name column. Other modes shrink the group-number
                // column to 10 pixels and label the third column Csoport, although it still shows
                // tura.tarhely.
                if (kitarMode == "L1" || kitarMode == "L2" || kitarMode == "L3")
                {
                    listView1.Columns.Add("Csoportszám", 80, HorizontalAlignment.Left);
                    listView1.Columns.Add("Név", 160, HorizontalAlignment.Left);
                    listView1.Columns.Add("Tárhely", 40, HorizontalAlignment.Left);
                    listView1.Columns.Add("Kisz.dátuma", 80, HorizontalAlignment.Left);
                }
                else
                {
                    listView1.Columns.Add("Csoportszám", 10, HorizontalAlignment.Left);
                    listView1.Columns.Add("Név", 195, HorizontalAlignment.Left);
                    listView1.Columns.Add("Csoport", 80, HorizontalAlignment.Left);
                    listView1.Columns.Add("Kisz.dátuma", 80, HorizontalAlignment.Left);
                }

            }
            else
            {
                listView1.Columns.Add("Csoportszám", 80, HorizontalAlignment.Left);
                listView1.Columns.Add("Név", 80, HorizontalAlignment.Left);
                listView1.Columns.Add("Tárhely", 40, HorizontalAlignment.Left);
                listView1.Columns.Add("Kisz.dátuma", 80, HorizontalAlignment.Left);

            }


            // The columns are added before loading, so the four values of each row line up under
            // the four headers.
            loadList();
            listView1.Focus();

            // Two controls share each row with 4-pixel margins. For example, a 640-pixel working
            // area gives halfWidth (640 − 12) / 2 = 314, so the second control starts at 4 + 314 +
            // 4 = 322 and ends at 636.
            int halfWidth = (Screen.PrimaryScreen.WorkingArea.Width - 12) / 2;

            int startPos = 4;

            bizonylatSzamTextBox.Width = halfWidth;
            bizonylatSzamTextBox.Location = new Point(startPos, bizonylatSzamTextBox.Location.Y);

            nevTextBox.Width = halfWidth;
            nevTextBox.Location = new Point(bizonylatSzamTextBox.Location.X + bizonylatSzamTextBox.Width + startPos, nevTextBox.Location.Y);

            kivalasztButton.Width = halfWidth;
            kivalasztButton.Location = new Point(startPos, kivalasztButton.Location.Y);

            kilepesButton.Width = halfWidth;
            kilepesButton.Location = new Point(kivalasztButton.Location.X + kivalasztButton.Width + startPos, kilepesButton.Location.Y);


            // Applied after the designer's Arial 16 bold, so the program-wide button font wins.
            this.kivalasztButton.Font = Program.getCurrentButtonFont();
            this.kilepesButton.Font = Program.getCurrentButtonFont();
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            kivalaszt();
        }

        private void bizonylatSzamTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Shorter input only shows a message and changes no selection.
                if(bizonylatSzamTextBox.Text.Length<3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }
                string keresendo = bizonylatSzamTextBox.Text;
                bool found = false;
                int i = 0;
                int topindex = -1;
                // Every row whose group number contains the text (case-sensitive) gets selected,
                // not just the first. topindex ends on the last match. For example, matches at
                // rows 1 and 4 select both and scroll to row 4.
                listView1.SelectedItems.Clear();
                foreach(ListViewItem k in listView1.Items)
                {
                    if (k.SubItems[0].Text.Contains(keresendo))
                    {
                        listView1.Focus();
                        k.Selected = true;
                        k.Focused = true;

                        found = true;
                        topindex = i;
                    }
                    i++;
                }
                if(topindex>-1)
                  listView1.EnsureVisible(topindex);
                if (!found)
                {
                    MessageBox.Show("Nincs találat");
                }
                // Focus returns to the box so the user can refine the search. Since the text is
                // not the placeholder, LostFocus does not reset it.
                bizonylatSzamTextBox.Focus();
            }
        }

        private void nevTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (nevTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }
                string keresendo = nevTextBox.Text;
                bool found = false;
                int topindex=-1;
                int i = 0;
                listView1.SelectedItems.Clear();
                foreach (ListViewItem k in listView1.Items)
                {
                    // Matches against sub-item 1, the name column, with the same select-all,
                    // scroll-to-last rule as the group-number search.
                    if (k.SubItems[1].Text.Contains(keresendo))
                    {
                        listView1.Focus();
                        k.Selected = true;
                        k.Focused = true;

                        found = true;
                        topindex = i;
                    }
                    i++;
                }
                if (topindex > -1)
                    listView1.EnsureVisible(topindex);
                if (!found)
                {
                    MessageBox.Show("Nincs találat");
                }
                nevTextBox.Focus();
            }
        }

        private void LetarolasTuralista_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape closes the form even while a
            // text box or the list has focus.
            if(e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so normally only base.Dispose
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with fixed pixel positions, which the Load handler later partly
        /// overrides. The form is maximized, TopMost and without a control box, so it closes
        /// through the Kilépés button or Escape. KeyPreview routes key presses to the form-level
        /// handler first.
        /// </summary>
        private void InitializeComponent()
        {
            this.bizonylatSzamTextBox = new TextBox();
            this.nevTextBox = new TextBox();
            this.listView1 = new ListView();

            this.kivalasztButton = new Button();
            this.kilepesButton = new Button();
            base.SuspendLayout();

            this.bizonylatSzamTextBox.BackColor = Color.Yellow;
            this.bizonylatSzamTextBox.Location = new Point(4, 4);
            this.bizonylatSzamTextBox.Name = "bizonylatSzamTextBox";
            this.bizonylatSzamTextBox.Size = new Size(141, 0x17);
            this.bizonylatSzamTextBox.TabIndex = 0;
            this.bizonylatSzamTextBox.Text = "Túraszám";
            this.bizonylatSzamTextBox.GotFocus += new EventHandler(this.bizonylatSzamTextBox_GotFocus);
            this.bizonylatSzamTextBox.KeyDown += new KeyEventHandler(this.bizonylatSzamTextBox_KeyDown);
            this.bizonylatSzamTextBox.LostFocus += new EventHandler(this.bizonylatSzamTextBox_LostFocus);

            this.nevTextBox.BackColor = Color.Yellow;
            this.nevTextBox.Location = new Point(0x98, 4);
            this.nevTextBox.Name = "nevTextBox";
            this.nevTextBox.Size = new Size(0xa5, 0x17);
            this.nevTextBox.TabIndex = 1;
            this.nevTextBox.Text = "Név";
            this.nevTextBox.GotFocus += new EventHandler(this.nevTextBox_GotFocus);
            this.nevTextBox.KeyDown += new KeyEventHandler(this.nevTextBox_KeyDown);
            this.nevTextBox.LostFocus += new EventHandler(this.nevTextBox_LostFocus);

            this.listView1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new Point(4, 0x22);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x278, 0xc1);
            this.listView1.TabIndex = 2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new EventHandler(this.listView1_ItemActivate);

            this.kivalasztButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.kivalasztButton.BackColor = Color.FromArgb(0, 0xc0, 0);
            this.kivalasztButton.Font = new Font("Arial", 16f, FontStyle.Bold);
            this.kivalasztButton.Location = new Point(5, 0x1a1);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new Size(0x9d, 0x23);
            this.kivalasztButton.TabIndex = 3;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new EventHandler(this.kivalasztButton_Click);

            this.kilepesButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.kilepesButton.BackColor = Color.Red;
            this.kilepesButton.Font = new Font("Arial", 16f, FontStyle.Bold);
            this.kilepesButton.Location = new Point(0xa8, 0x1a1);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new Size(0x93, 0x23);
            this.kilepesButton.TabIndex = 4;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new EventHandler(this.kilepesButton_Click);

            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.ControlBox = false;
            base.Controls.Add(this.kilepesButton);
            base.Controls.Add(this.kivalasztButton);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.nevTextBox);
            base.Controls.Add(this.bizonylatSzamTextBox);
            base.KeyPreview = true;
            base.Name = "LetarolasTuralista";
            this.Text = "Letárolás túralista";
            base.TopMost = true;
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.LetarolasTuralista_Load);
            base.KeyDown += new KeyEventHandler(this.LetarolasTuralista_KeyDown);
            base.ResumeLayout(false);
        }
    }
}
