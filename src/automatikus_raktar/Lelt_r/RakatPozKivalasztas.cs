/*
 * Lists pallets, storage slots or tasks for a handheld barcode-scanner workflow, with the
 * behaviour chosen by the mode string passed to the constructor. Load builds the columns for the
 * mode, and loadList fills the list from Program.getPC() with one coloured row per model. A scan
 * or a list tap sends a code to RakatPozKivalasztasVkSearch. On "OK" a follow-up dialog opens with
 * the scanner disabled, then the scanner is re-enabled and the list reloads. The static
 * RakatPozKivalasztasCBMode keeps the leltár checkbox choice across instances, and mind is the
 * second argument of every list fetch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro.automatikus_raktar.Leltár
{
    public partial class RakatPozKivalasztas : Form
    {
        /// <summary>
        /// Runs after the constructor has hidden or shown controls for the mode. Without the
        /// checkbox row the list moves to the top and stretches to 4 + 223 = 227, just above
        /// button1 at y 232.
        /// </summary>
        private void RakatPozKivalasztas_Load(object sender, EventArgs e)
        {
            if(mode != "leltár")
            {
                //Normál listára visszaállítás
                this.listView1.Location = new Point(4, 4);
                this.listView1.Height = 223;
            }

            if(mode == "rakatra_szedes")
            {
                // The "Új rakat" button is 35 high at the top, so the list starts at 41 and its
                // height of 186 keeps its bottom at 227.
                this.button2.Location = new Point(4, 4);
                this.button2.Font = new Font("Arial", 14F, FontStyle.Bold);
                this.listView1.Location = new Point(4, 41);
                this.listView1.Height = 186;
            }

            if(mode == "osszetarolas")
            {
                // The else branch below skips "Rakat" for this mode, so "Feladat" is the single
                // leading column.
                this.listView1.Columns.Add("Feladat", 100, HorizontalAlignment.Left);
            }

            if(mode == "uresth")
            {
                // Leaves room for the "Ellenőrizendő" checkbox at y 4, and 34 + 193 keeps the
                // bottom at 227.
                this.listView1.Location = new Point(4, 34);
                this.listView1.Height = 193;
                this.listView1.Columns.Add("Tárhely", 100, HorizontalAlignment.Left);
            }
            else
            {
                if (mode != "osszetarolas")
                {
                    this.listView1.Columns.Add("Rakat", 100, HorizontalAlignment.Left);
                }
            }

            // These four headers are shared by every mode and match the sub-item order in
            // loadList. The first column always shows model.rakat_id, whatever its header says.
            this.listView1.Columns.Add("Sor", 40, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Tárhely", 50, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Emelet", 50, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Dátum", 80, HorizontalAlignment.Left);
            loadList();
        }

        /// <summary>
        /// In leltár mode the fetch key is the static checkbox mode rather than mode itself; every
        /// other handled mode passes mode. If mode matches none of these branches, models keeps its
        /// previous value, which starts as null.
        /// </summary>
        private void loadList()
        {
            if(mode == "leltár")
            {
                models = Program.getPC().getRakatPozKivalasztas(RakatPozKivalasztasCBMode, this.mind);
            }

            if(mode == "tobblet")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if(mode == "kezibetar")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if(mode == "osszetarolas")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if(mode == "uresth")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if (mode == "egyedi_betar" || mode == "egyedi_kitar")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if(mode == "rakatra_szedes")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            if(mode == "TH_re_rak")
            {
                models = Program.getPC().getRakatPozKivalasztas(this.mode, this.mind);
            }

            // Clearing comes before the null check, so a null result leaves the list empty instead
            // of showing stale rows.
            this.listView1.Items.Clear();
            if (models != null)
            {
                foreach (var model in models)
                {
                    ListViewItem item = new ListViewItem(model.rakat_id);
                    item.SubItems.Add(model.sor);
                    item.SubItems.Add(model.th);
                    item.SubItems.Add(model.em);
                    item.SubItems.Add(model.datum);
                    // szinR, szinG and szinB are converted from strings. Convert.ToInt32 gives 0
                    // for null and throws on non-numeric text, and Color.FromArgb throws for
                    // values outside 0–255.
                    item.BackColor = Color.FromArgb(
                        Convert.ToInt32(model.szinR),
                        Convert.ToInt32(model.szinG),
                        Convert.ToInt32(model.szinB)
                        );

                    this.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Static, so the chosen leltár phase survives closing the form; the constructor reads it
        /// to preselect and bold one checkbox.
        /// </summary>
        public static string RakatPozKivalasztasCBMode = "def_mode";

        /// <summary>
        /// Holds the last scanned code, or the first-column text of a tapped row, for the search
        /// that follows.
        /// </summary>
        private string rakat_vk;

        private void RakatPozKivalasztas_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                // In uresth, Escape is ignored and button1 is hidden, so the form closes only
                // after a scan returns "OK".
                if (mode == "uresth")
                {
                    return;
                }
                this.barcode21.EnableScanner = false;
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.barcode21.EnableScanner = false;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            // Only the first item of the scan collection is used, and any result other than
            // SUCCESS is dropped.
            Symbol.Barcode2.ScanData firstTag = scanDataCollection.GetFirst;

            if (firstTag.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.rakat_vk = firstTag.Text;
                searchRakat_vk();
            }
        }

        /// <summary>
        /// Each mode branch first checks the code with RakatPozKivalasztasVkSearch and acts only on
        /// "OK". The third argument is "0", except in uresth, where it carries the state of
        /// checkBox1.
        /// </summary>
        private void searchRakat_vk()
        {
            String ret;

            if (mode == "leltár")
            { 
                //Tárhelykereső
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, RakatPozKivalasztasCBMode, "0");

                if (ret == "OK")
                {
                    // The scanner is off while the modal dialog is open and back on afterwards, so
                    // scans made meanwhile do not reach this form. The same pattern wraps every
                    // ShowDialog below.
                    this.barcode21.EnableScanner = false;
                    new LeltarPozKivalasztas(rakat_vk, RakatPozKivalasztasCBMode).ShowDialog();
                    this.barcode21.EnableScanner = true;
                    this.mind = "0";
                    loadList();
                }
            }

            if(mode == "tobblet")
            {
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    this.barcode21.EnableScanner = false;
                    new DekomissioTobbletRakatok(rakat_vk, "").ShowDialog();
                    this.barcode21.EnableScanner = true;
                    this.mind = "0";
                    loadList();
                }
            }

            //Kézi polcos betárolás
            if (mode == "kezibetar")
            {
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    this.barcode21.EnableScanner = false;
                    new DekomissioTobbletRakatok(rakat_vk, mode).ShowDialog();
                    this.barcode21.EnableScanner = true;
                    this.mind = "0";
                    loadList();
                }
            }

            // Here success closes the form instead of opening a dialog.
            if (mode == "uresth")
            {
                string ell;
                if (checkBox1.Checked)
                    ell = "1";
                else
                    ell = "0";
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, ell);

                if (ret == "OK")
                {
                    this.barcode21.EnableScanner = false;
                    Close();
                }
            }

            if (mode == "egyedi_betar" || mode == "egyedi_kitar")
            {
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    if (mode == "egyedi_betar" || mode == "egyedi_kitar")
                    {
                        // The next step depends on ProgramCommunication.fejadatMSG as read after
                        // this call. GET_JOB_ERROR stops here, GET_JOB_UJESZKOZ runs the
                        // device-login path, and any other value does nothing.
                        models2 = Program.getPC().getFejadatAtvetel(mode);
                        if (ProgramCommunication.fejadatMSG == "GET_JOB_ERROR")
                        {
                            return;
                        }
                        else if (ProgramCommunication.fejadatMSG == "GET_JOB_UJESZKOZ")
                        {
                            // Both flags are reset before the login dialog. The id it leaves in
                            // getJobUjEszkoz_id is then sent before the task header dialog opens.
                            ProgramCommunication.BejelentkezesEszkozre = false;
                            ProgramCommunication.FeladatFejadatNoData = false;
                            this.barcode21.EnableScanner = false;
                            new BejelentkezesEszkozreVonalkodOlvasas().ShowDialog();
                            this.barcode21.EnableScanner = true;
                            Program.getPC().sendGetJobUjEszkoz(ProgramCommunication.getJobUjEszkoz_id);
                            this.barcode21.EnableScanner = false;
                            new FeladatFejAdatok(mode).ShowDialog();
                            this.barcode21.EnableScanner = true;
                            loadList();
                        }
                    }
                }
            }

            // This branch comes after the uresth branch, so switching mode to uresth below does
            // not run the uresth handling for the same scan.
            if(mode == "rakatra_szedes")
            {
                ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    this.barcode21.EnableScanner = false;
                    new LeltarPozKivalasztas(rakat_vk, mode).ShowDialog();
                    this.barcode21.EnableScanner = true;

                    // A returned value of "false" only reloads the list. Any other value turns
                    // this form into the empty-slot list in place, with the same control setup as
                    // the constructor's uresth block. Load does not run again, so the list
                    // position and column headers from rakatra_szedes remain.
                    if (LeltarTermekadatok.LeltarTermekadatokReturn == "false")
                    {
                        loadList();
                    }
                    else
                    {
                        this.mind = "0";
                        this.mode = "uresth";
                        this.Text = "Üres tárhelyek";
                        checkBox1.Visible = false;
                        checkBox2.Visible = false;
                        checkBox3.Visible = false;
                        button2.Visible = false;
                        button1.Visible = false;
                        checkBox1.Visible = true;
                        checkBox1.Text = "Ellenőrizendő";
                        loadList();
                    }
                }
            }
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // In uresth, checkBox1 is a plain toggle that searchRakat_vk reads; the click only
            // resets mind and does not reload.
            if(mode == "uresth")
            {
                this.mind = "0";
                return;
            }
            // In the other modes the three checkboxes act as one exclusive group: the clicked one
            // is checked and bolded, its phase is stored statically, and the list reloads with
            // mind back at "0".
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = false;
            this.checkBox3.Checked = false;
            this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Bold);
            this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Regular);
            this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Regular);
            RakatPozKivalasztasCBMode = "def_mode";
            mind = "0";
            loadList();
        }

        private void checkBox2_Click(object sender, EventArgs e)
        {
            // Selects the second phase with the same exclusive check-and-bold pattern and reloads.
            this.checkBox1.Checked = false;
            this.checkBox2.Checked = true;
            this.checkBox3.Checked = false;
            this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Regular);
            this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Bold);
            this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Regular);
            RakatPozKivalasztasCBMode = "chk_mode";
            mind = "0";
            loadList();
        }

        private void checkBox3_Click(object sender, EventArgs e)
        {
            // Selects the third phase with the same exclusive check-and-bold pattern and reloads.
            this.checkBox1.Checked = false;
            this.checkBox2.Checked = false;
            this.checkBox3.Checked = true;
            this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Regular);
            this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Regular);
            this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Bold);
            RakatPozKivalasztasCBMode = "final_mode";
            mind = "0";
            loadList();
        }

        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                this.button2_Click(null, null);
            }
        }

        /// <summary>
        /// In rakatra_szedes, a new pallet id is requested and the label-print dialog is shown even
        /// if that id is null. Only a non-null id opens position selection, followed by the same
        /// outcome handling as the scan path.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if(mode == "rakatra_szedes")
            {
                String rakat_id = Program.getPC().rakatraSzedesPreRakatCimkeNyomtatas(mode);
                this.barcode21.EnableScanner = false;
                new RakatCimkeNyomtatas("Nyomtatás szükséges!", mode).ShowDialog();
                this.barcode21.EnableScanner = true;

                if (rakat_id != null)
                {
                    this.barcode21.EnableScanner = false;
                    new LeltarPozKivalasztas(rakat_id, mode).ShowDialog();
                    this.barcode21.EnableScanner = true;

                    if (LeltarTermekadatok.LeltarTermekadatokReturn == "false")
                    {
                        loadList();
                    }
                    else
                    {
                        this.mind = "0";
                        this.mode = "uresth";
                        this.Text = "Üres tárhelyek";
                        checkBox1.Visible = false;
                        checkBox2.Visible = false;
                        checkBox3.Visible = false;
                        button2.Visible = false;
                        button1.Visible = false;
                        checkBox1.Visible = true;
                        checkBox1.Text = "Ellenőrizendő";
                        loadList();
                    }
                }
            }
            else
            {
                // In every other mode the button sets mind to "1" for the fetch, until a later
                // action resets it to "0".
                this.mind = "1";
                loadList();
            }
        }

        /// <summary>
        /// Activation is one click with full-row select. The code is taken from the first column of
        /// the first selected index. Only osszetarolas and TH_re_rak respond to a tap.
        /// </summary>
        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            if (mode == "osszetarolas")
            {
                this.rakat_vk = this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[0].Text;

                string ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    models2 = Program.getPC().getFejadatAtvetel(mode);
                    if (ProgramCommunication.fejadatMSG == "GET_JOB_ERROR")
                    {
                        return;
                    }
                    else if (ProgramCommunication.fejadatMSG == "GET_JOBITEM_OK")
                    {
                        // fejadatMSG is cleared before the dialog opens, so later reads of it
                        // start from an empty value; only GET_JOBITEM_OK continues to the task
                        // dialog.
                        ProgramCommunication.fejadatMSG = "";
                        this.barcode21.EnableScanner = false;
                        new FeladatFejAdatok(mode).ShowDialog();
                        this.barcode21.EnableScanner = true;
                        loadList();
                    }
                }
            }

            if(mode == "TH_re_rak")
            {
                this.rakat_vk = this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[0].Text;

                String ret = Program.getPC().RakatPozKivalasztasVkSearch(rakat_vk, mode, "0");

                if (ret == "OK")
                {
                    this.barcode21.EnableScanner = false;
                    new LeltarPozKivalasztas(rakat_vk, mode).ShowDialog();
                    this.barcode21.EnableScanner = true;
                    this.mind = "0";
                    loadList();
                }
            }
        }
    }
}
