/*
 * Looks up a product by a scanned or typed barcode and lists its stock by expiry date. Each list
 * row keeps its element in Tag. Change and delete send the product id and the selected row's
 * keszletId to the server, then eredmeny reloads the list. "Uj" turns the scanner off, opens
 * UjSzavIdo as a modal dialog, then reloads. The fields model and vonalkod are shared by every
 * action. Scanning stops when the form closes.
 */
using System;
using System.Windows.Forms;
using GalbeTro.SzavIdoKeszlet.models;

namespace GalbeTro.SzavIdoKeszlet
{
    /// <summary>
    /// Szavatossagi ido keszlet: a beirt vagy beolvasott termek keszlete szavatossagi idonkent
    /// (GET_SZAVIDOKESZLET). A kivalasztott sor mennyisege modosithato, vagy a sor torolheto; az
    /// "Uj" gomb az UjSzavIdo kepernyon rogzit uj szavatossagi idot. A lista minden lepes utan
    /// ujratoltodik.
    /// </summary>
    public class SzavIdoKeszletView : Form
    {
        private TextBox vonalkodTextBox;
        private Label nevLabel;
        private Label keszletLabel;
        private ListView listView1;
        private ColumnHeader szavIdoColumn;
        private ColumnHeader mennyisegColumn;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private Button modositasButton;
        private Button torlesButton;
        private Button ujButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        /// <summary>
        /// A betoltott termek es a vonalkod, amellyel a lista ujratoltheto; null, ha nincs termek.
        /// </summary>
        private SzavIdoKeszletModel model;
        /// <summary>
        /// Set together with model in betolt, so a reload after an action uses the last found
        /// barcode rather than whatever the text box now holds.
        /// </summary>
        private string vonalkod;

        public SzavIdoKeszletView()
        {
            this.InitializeComponent();
            this.Text = Program.formTitlePlusUser(this.Text);
        }

        private void betolt(string vonalkod)
        {
            // The list is cleared first, so a failed lookup leaves it empty and no row can be
            // selected for change or delete.
            this.listView1.Items.Clear();
            this.model = Program.getPC().getSzavidoKeszlet(vonalkod);
            if (this.model == null)
            {
                this.vonalkod = null;
                this.nevLabel.Text = "";
                this.keszletLabel.Text = "";
                MessageBox.Show("Nincs találat!");
                return;
            }
            this.vonalkod = vonalkod;
            this.nevLabel.Text = this.model.cikkNev;
            this.keszletLabel.Text = "Készlet: " + this.model.cikkKeszlet;
            // A product with no expiry-date rows still shows its name and stock, with an empty
            // list.
            if (this.model.szavIdok != null)
            {
                foreach (SzavIdoKeszletModelElemModel elem in this.model.szavIdok)
                {
                    ListViewItem item = new ListViewItem(elem.szavIdo);
                    item.SubItems.Add(elem.mennyiseg);
                    // The element is kept on the row, so modositas and torles get keszletId
                    // without another lookup.
                    item.Tag = elem;
                    this.listView1.Items.Add(item);
                }
            }
            // The first row is preselected, so Delete or the buttons act on it without a tap.
            if (this.listView1.Items.Count > 0)
            {
                this.listView1.Items[0].Selected = true;
                this.listView1.Items[0].Focused = true;
            }
        }

        private SzavIdoKeszletModelElemModel kivalasztottElem()
        {
            // MultiSelect is off, so there is at most one selected index and index 0 is it.
            if (this.listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasszon egy sort!");
                return null;
            }
            return (SzavIdoKeszletModelElemModel)this.listView1.Items[this.listView1.SelectedIndices[0]].Tag;
        }

        /// <summary>
        /// A szerver uzenete (ha nem "OK"-t valaszolt) megjelenik; a lista mindenkepp ujratoltodik.
        /// </summary>
        private void eredmeny(string uzenet)
        {
            if (uzenet != null)
            {
                MessageBox.Show(uzenet);
            }
            // The reload uses the stored barcode, so the list shows the server's state after the
            // change even when the text box was edited.
            this.betolt(this.vonalkod);
        }

        private void modositas()
        {
            SzavIdoKeszletModelElemModel elem = this.kivalasztottElem();
            if (elem == null)
            {
                return;
            }
            // Only emptiness is checked here; the text goes to the server as typed.
            if (this.mennyisegTextBox.Text.Length == 0)
            {
                MessageBox.Show("Mennyiséget kötelező kitölteni!");
                return;
            }
            // model is non-null here: a row can only be selected after a successful betolt, and a
            // failed one clears the list.
            string uzenet = Program.getPC().szavidoKeszletElemModositas(this.model.cikkId, elem.keszletId, this.mennyisegTextBox.Text);
            // Cleared before the reload whatever the server answered, so a rejected quantity has
            // to be typed again.
            this.mennyisegTextBox.Text = "";
            this.eredmeny(uzenet);
        }

        private void torles()
        {
            SzavIdoKeszletModelElemModel elem = this.kivalasztottElem();
            if (elem == null)
            {
                return;
            }
            this.eredmeny(Program.getPC().szavidoKeszletElemTorles(this.model.cikkId, elem.keszletId));
        }

        private void uj()
        {
            if (this.model == null)
            {
                MessageBox.Show("Előbb olvassa be a termék vonalkódját!");
                return;
            }
            // Az UjSzavIdo alatt ez a kepernyo nem olvas vonalkodot.
            this.barcode21.EnableScanner = false;
            // ShowDialog blocks until UjSzavIdo closes, so the reload below shows a newly recorded
            // date.
            new UjSzavIdo(this.model.cikkId).ShowDialog();
            this.barcode21.EnableScanner = true;
            this.betolt(this.vonalkod);
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                // The scanned text is copied into the box so it matches the product that gets
                // loaded.
                this.vonalkodTextBox.Text = scanData.Text;
                this.betolt(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter loads whatever was typed, an empty box included.
                this.betolt(this.vonalkodTextBox.Text);
            }
        }

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.modositas();
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only reaches this handler while the list has focus.
            if (e.KeyCode == Keys.Delete)
            {
                this.torles();
            }
        }

        private void modositasButton_Click(object sender, EventArgs e)
        {
            this.modositas();
        }

        private void torlesButton_Click(object sender, EventArgs e)
        {
            this.torles();
        }

        private void ujButton_Click(object sender, EventArgs e)
        {
            this.uj();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SzavIdoKeszletView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form from any control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void SzavIdoKeszletView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The scanner is turned off, so it stops calling barcode21_OnScan once the form is
            // closing.
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.nevLabel = new System.Windows.Forms.Label();
            this.keszletLabel = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.szavIdoColumn = new System.Windows.Forms.ColumnHeader();
            this.mennyisegColumn = new System.Windows.Forms.ColumnHeader();
            this.mennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegTextBox = new System.Windows.Forms.TextBox();
            this.modositasButton = new System.Windows.Forms.Button();
            this.torlesButton = new System.Windows.Forms.Button();
            this.ujButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 4);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 31);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // nevLabel
            // 
            this.nevLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.nevLabel.Location = new System.Drawing.Point(4, 40);
            this.nevLabel.Name = "nevLabel";
            this.nevLabel.Size = new System.Drawing.Size(472, 26);
            // 
            // keszletLabel
            // 
            this.keszletLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.keszletLabel.Location = new System.Drawing.Point(4, 66);
            this.keszletLabel.Name = "keszletLabel";
            this.keszletLabel.Size = new System.Drawing.Size(472, 26);
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.szavIdoColumn);
            this.listView1.Columns.Add(this.mennyisegColumn);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 96);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 200);
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.szavIdoColumn.Text = "Szavatossági idő";
            this.szavIdoColumn.Width = 250;
            this.mennyisegColumn.Text = "Mennyiség";
            this.mennyisegColumn.Width = 200;
            // 
            // mennyisegLabel
            // 
            this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.mennyisegLabel.Location = new System.Drawing.Point(4, 305);
            this.mennyisegLabel.Name = "mennyisegLabel";
            this.mennyisegLabel.Size = new System.Drawing.Size(190, 26);
            this.mennyisegLabel.Text = "Új mennyiség:";
            // 
            // mennyisegTextBox
            // 
            this.mennyisegTextBox.BackColor = System.Drawing.Color.Yellow;
            this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mennyisegTextBox.Location = new System.Drawing.Point(200, 302);
            this.mennyisegTextBox.Name = "mennyisegTextBox";
            this.mennyisegTextBox.Size = new System.Drawing.Size(276, 31);
            this.mennyisegTextBox.TabIndex = 2;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // modositasButton
            // 
            this.modositasButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.modositasButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.modositasButton.Location = new System.Drawing.Point(4, 338);
            this.modositasButton.Name = "modositasButton";
            this.modositasButton.Size = new System.Drawing.Size(234, 36);
            this.modositasButton.TabIndex = 3;
            this.modositasButton.Text = "Módosítás (enter)";
            this.modositasButton.Click += new System.EventHandler(this.modositasButton_Click);
            // 
            // torlesButton
            // 
            this.torlesButton.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.torlesButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.torlesButton.Location = new System.Drawing.Point(242, 338);
            this.torlesButton.Name = "torlesButton";
            this.torlesButton.Size = new System.Drawing.Size(234, 36);
            this.torlesButton.TabIndex = 4;
            this.torlesButton.Text = "Törlés (del)";
            this.torlesButton.Click += new System.EventHandler(this.torlesButton_Click);
            // 
            // ujButton
            // 
            this.ujButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.ujButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ujButton.Location = new System.Drawing.Point(4, 378);
            this.ujButton.Name = "ujButton";
            this.ujButton.Size = new System.Drawing.Size(472, 36);
            this.ujButton.TabIndex = 5;
            this.ujButton.Text = "Új szavatossági idő";
            this.ujButton.Click += new System.EventHandler(this.ujButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 6;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // SzavIdoKeszletView
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.keszletLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.modositasButton);
            this.Controls.Add(this.torlesButton);
            this.Controls.Add(this.ujButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "SzavIdoKeszletView";
            this.Text = "Szav. idő készlet";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SzavIdoKeszletView_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SzavIdoKeszletView_Closing);
            this.ResumeLayout(false);
        }
    }
}
