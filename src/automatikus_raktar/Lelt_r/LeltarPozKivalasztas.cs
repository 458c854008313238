/*
 * Shows the storage locations of one stack and opens the product entry dialog for the one the user
 * chooses. The list is fetched on Load by loadList, and its model list stays in the same order as
 * the rows. A scanned or typed code goes through keres, which first looks in that list and then
 * asks the server. A row can also be picked by button or double-click. Either way tarhely opens
 * LeltarTermekadatok modally. Afterwards tarhely reads the static LeltarTermekadatokReturn flag,
 * which the constructor resets to "false": if the stack is done it closes this form, otherwise it
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.Leltár.Models;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Egy rakat tarhelyei (GET_WM_LELTAR_TH_LIST). A tarhely vonalkodja (beirva + Enter, vagy
    /// beolvasva) a lista tarhelyei kozott, ha ott nincs, a szervernel keresve
    /// (GET_WM_LELTAR_TH_LIST_OTHER), vagy egy sor kivalasztasa nyitja a tarhely termekadatait
    /// (LeltarTermekadatok). Ha ott a rakat elkeszult, ez a kepernyo is bezarul.
    /// </summary>
    public partial class LeltarPozKivalasztas : Form
    {
        private Label cimLabel;
        private TextBox vonalkodTextBox;
        private ListView listView1;
        private Button kivalasztButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        private string rakat_id;
        private string mode;
        /// <summary>
        /// Null until loadList runs, and again whenever the server returns null. Its order matches
        /// the ListView rows, which kivalasztButton_Click relies on.
        /// </summary>
        private List<LeltarPozKivalasztasModel> models = null;

        public LeltarPozKivalasztas(string rakat_vk, string mode)
        {
            this.InitializeComponent();
            this.rakat_id = rakat_vk;
            this.mode = mode;
            this.cimLabel.Text = "Rakat: " + rakat_vk + " - olvassa be a tárhelyet!";
            // A hivo ebbol tudja meg, hogy a rakat elkeszult-e ("false": nem).
            LeltarTermekadatok.LeltarTermekadatokReturn = "false";
        }

        private void loadList()
        {
            this.models = Program.getPC().getLeltarPozKivalasztas(this.rakat_id, this.mode, "");
            // The rows are cleared before the null check, so a null reply leaves an empty list
            // rather than stale rows.
            this.listView1.Items.Clear();
            if (this.models == null)
            {
                return;
            }
            foreach (LeltarPozKivalasztasModel model in this.models)
            {
                ListViewItem item = new ListViewItem(model.th_vk);
                item.SubItems.Add(model.sor);
                item.SubItems.Add(model.poz);
                item.SubItems.Add(model.em);
                this.listView1.Items.Add(item);
            }
        }

        private void keres(string vonalkod)
        {
            this.vonalkodTextBox.Text = "";
            if (this.models != null)
            {
                foreach (LeltarPozKivalasztasModel model in this.models)
                {
                    // Exact, case-sensitive comparison, and the first match wins.
                    if (model.th_vk == vonalkod)
                    {
                        this.tarhely(model.th_id);
                        return;
                    }
                }
            }
            // A listaban nem szereplo tarhely: a szerver kerdezi meg, hogy azt valasztja-e.
            string ret = Program.getPC().LeltarPozKivalasztasVkSearch(vonalkod, this.mode);
            // Only a reply starting with "OK:" counts, and the id follows the prefix: "OK:123"
            // gives "123". Any other reply, or null, does nothing beyond the already cleared text
            // box.
            if (ret != null && ret.StartsWith("OK:"))
            {
                this.tarhely(ret.Substring(3));
            }
        }

        private void tarhely(string th_id)
        {
            // The scanner stays off while the modal dialog is open, so a scan is not also handled
            // by this form. It is turned back on once ShowDialog returns.
            this.barcode21.EnableScanner = false;
            new LeltarTermekadatok(this.rakat_id, th_id, this.mode).ShowDialog();
            this.barcode21.EnableScanner = true;
            // This is read only after the dialog has closed. Only a successful "no more products"
            // check in the dialog sets it to "true".
            if (LeltarTermekadatok.LeltarTermekadatokReturn == "true")
            {
                this.Close();
                return;
            }
            // The list is reloaded so it shows the server's state after the dialog's changes.
            this.loadList();
            this.vonalkodTextBox.Focus();
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasszon egy tárhelyet!");
                return;
            }
            // The selected row index is used directly as an index into models.
            this.tarhely(this.models[this.listView1.SelectedIndices[0]].th_id);
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            // Only the first scan item is read, and only when its result is SUCCESS.
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.keres(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box is ignored.
            if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
            {
                this.keres(this.vonalkodTextBox.Text);
            }
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LeltarPozKivalasztas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void LeltarPozKivalasztas_Load(object sender, EventArgs e)
        {
            this.loadList();
        }

        private void LeltarPozKivalasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs however the form closes: Vissza, Escape, or after the stack is done.
            this.barcode21.EnableScanner = false;
        }

        private void InitializeComponent()
        {
            this.cimLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // cimLabel
            // 
            this.cimLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cimLabel.Location = new System.Drawing.Point(4, 4);
            this.cimLabel.Size = new System.Drawing.Size(472, 26);
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 34);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("Tárhely", 170, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Sor", 95, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Poz", 95, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Emelet", 95, HorizontalAlignment.Left);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 76);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 294);
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
            this.kivalasztButton.TabIndex = 2;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 3;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // LeltarPozKivalasztas
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.cimLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "LeltarPozKivalasztas";
            this.Text = "Tárhelyek";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeltarPozKivalasztas_KeyDown);
            this.Load += new System.EventHandler(this.LeltarPozKivalasztas_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LeltarPozKivalasztas_Closing);
            this.ResumeLayout(false);
        }
    }
}
