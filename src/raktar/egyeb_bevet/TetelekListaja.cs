using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_bevet
{
    /// <summary>
    /// Egyeb bevetel egy bizonylatra es mozgasra: fent a bizonylat tetelei, alatta a rogzites.
    /// A termek vonalkodra vagy a listabol valasztott sor cikkszamara jon, a tarhely beolvasva
    /// ellenorizheto; mentes utan a lista frissul. A "Bizonylat kész" lezarja a bizonylatot.
    /// </summary>
    public class TetelekListaja : Form
    {
        private string bizonylatId;
        private string mozgasId;
        private List<BizonylatTetel> tetelek;
        private Termek termek;

        private ListView listView1;
        private ColumnHeader cikkszamColumn;
        private ColumnHeader nevColumn;
        private ColumnHeader mennyisegColumn;
        private ColumnHeader betaroltColumn;
        private Label termekLabel;
        private Label vonalkodLabel;
        private TextBox vonalkodTextBox;
        private Label tarhelyLabel;
        private TextBox tarhelyTextBox;
        private Label tarhelyErtekLabel;
        private Label tarhelyekLabel;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private Label szavatossagLabel;
        private TextBox szavatossagTextBox;
        private Button mentesButton;
        private Button keszButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        public TetelekListaja(string bizonylatId, string mozgasId)
        {
            this.bizonylatId = bizonylatId;
            this.mozgasId = mozgasId;
            this.InitializeComponent();
        }

        private void TetelekListaja_Load(object sender, EventArgs e)
        {
            this.loadList();
            this.vonalkodTextBox.Focus();
        }

        private void loadList()
        {
            List<BizonylatTetel> lista = Program.getPC().egyebBevetelGetBizonylatTetelek(this.bizonylatId, this.mozgasId);
            if (lista == null)
            {
                return;
            }
            this.tetelek = lista;
            this.listView1.Items.Clear();
            foreach (BizonylatTetel tetel in lista)
            {
                ListViewItem item = new ListViewItem(tetel.cikkszam);
                item.SubItems.Add(tetel.nev);
                item.SubItems.Add(tetel.mennyiseg);
                item.SubItems.Add(tetel.betaroltMennyiseg);
                item.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(tetel.szinR), Convert.ToInt32(tetel.szinG), Convert.ToInt32(tetel.szinB));
                this.listView1.Items.Add(item);
            }
        }

        private void termekBetolt(Termek termek)
        {
            this.termek = termek;
            this.termekLabel.Text = "";
            this.tarhelyekLabel.Text = "";
            this.mennyisegTextBox.Text = "";
            this.szavatossagTextBox.Text = "";
            if (termek == null)
            {
                return;
            }
            this.termekLabel.Text = termek.cikkszam + " " + termek.nev + "\nMár rögzített: " + termek.marRogzitettMennyiseg + " " + termek.mennyisegi_egyseg;
            if (termek.szavatossagi_datum != null && !termek.szavatossagi_datum.Equals("0000-00-00"))
            {
                this.szavatossagTextBox.Text = termek.szavatossagi_datum;
            }
            List<TarhelyModel> tarhelyek = Program.getPC().getEgyebBevetTarhelyek(termek.cikkszam);
            if (tarhelyek != null)
            {
                List<string> szovegek = new List<string>();
                foreach (TarhelyModel tarhely in tarhelyek)
                {
                    szovegek.Add(tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint + " (" + tarhely.mennyiseg + ")");
                }
                this.tarhelyekLabel.Text = "Tárhelyek: " + string.Join("; ", szovegek.ToArray());
            }
            this.mennyisegTextBox.Focus();
        }

        private void termekKeres(string vonalkod)
        {
            if (vonalkod.Length == 0)
            {
                MessageBox.Show("A vonalkód kitöltése kötelező!");
                return;
            }
            this.termekBetolt(Program.getPC().egyebBevetelGetTermek(vonalkod));
        }

        private void sorValaszt()
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            BizonylatTetel tetel = this.tetelek[this.listView1.SelectedIndices[0]];
            this.termekBetolt(Program.getPC().egyebBevetelGetTermekByCikkszamAndPdakid(tetel.cikkszam, tetel.pdakId));
        }

        private void tarhelyKeres(string vonalkod)
        {
            TermekTarhely tarhely = Program.getPC().egyebBevetelGetTermekTarhely(vonalkod);
            this.tarhelyErtekLabel.Text = tarhely == null ? "" : tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint;
            if (tarhely != null)
            {
                this.mennyisegTextBox.Focus();
            }
        }

        private void mentes()
        {
            if (this.termek == null)
            {
                MessageBox.Show("Előbb olvasson be egy terméket!");
                return;
            }
            double mennyiseg;
            if (!double.TryParse(this.mennyisegTextBox.Text, out mennyiseg) || mennyiseg <= 0)
            {
                MessageBox.Show("Hibás mennyiség!");
                return;
            }
            DateTime datum;
            if ("1".Equals(this.termek.szavatossagiIdoKell) && !DateTime.TryParseExact(this.szavatossagTextBox.Text, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out datum))
            {
                MessageBox.Show("Hibás szavatossági idő! (ÉÉÉÉ-HH-NN)");
                return;
            }
            string eredmeny = Program.getPC().egyebBevetelSaveTermek(this.mennyisegTextBox.Text, this.szavatossagTextBox.Text, this.termek.cikkszam, this.bizonylatId);
            if (eredmeny == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
                return;
            }
            if (eredmeny.Length > 0)
            {
                MessageBox.Show(eredmeny);
                return;
            }
            this.termekBetolt(null);
            this.vonalkodTextBox.Text = "";
            this.tarhelyTextBox.Text = "";
            this.tarhelyErtekLabel.Text = "";
            this.loadList();
            this.vonalkodTextBox.Focus();
        }

        private void kesz()
        {
            string eredmeny = Program.getPC().egyebBevetelBizonylatKesz(this.bizonylatId);
            if (eredmeny == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
                return;
            }
            if (eredmeny.Length > 0)
            {
                MessageBox.Show(eredmeny);
                return;
            }
            MessageBox.Show("Bizonylat kész");
            this.Close();
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result != Symbol.Barcode2.Results.SUCCESS)
            {
                return;
            }
            if (this.tarhelyTextBox.Focused)
            {
                this.tarhelyTextBox.Text = scanData.Text;
                this.tarhelyKeres(scanData.Text);
            }
            else
            {
                this.vonalkodTextBox.Text = scanData.Text;
                this.termekKeres(scanData.Text);
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.termekKeres(this.vonalkodTextBox.Text);
            }
        }

        private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tarhelyKeres(this.tarhelyTextBox.Text);
            }
        }

        private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.mentes();
            }
        }

        private void szavatossagTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.mentes();
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.sorValaszt();
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            this.sorValaszt();
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            this.mentes();
        }

        private void keszButton_Click(object sender, EventArgs e)
        {
            this.kesz();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TetelekListaja_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void TetelekListaja_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private static Label cimke(string szoveg, int y)
        {
            Label label = new Label();
            label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            label.Location = new System.Drawing.Point(4, y + 4);
            label.Size = new System.Drawing.Size(120, 24);
            label.Text = szoveg;
            return label;
        }

        private static TextBox mezo(string nev, int y, int szelesseg)
        {
            TextBox textBox = new TextBox();
            textBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            textBox.Location = new System.Drawing.Point(128, y);
            textBox.Name = nev;
            textBox.Size = new System.Drawing.Size(szelesseg, 29);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.cikkszamColumn = new System.Windows.Forms.ColumnHeader();
            this.nevColumn = new System.Windows.Forms.ColumnHeader();
            this.mennyisegColumn = new System.Windows.Forms.ColumnHeader();
            this.betaroltColumn = new System.Windows.Forms.ColumnHeader();
            this.termekLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = cimke("Vonalkód:", 164);
            this.vonalkodTextBox = mezo("vonalkodTextBox", 164, 348);
            this.tarhelyLabel = cimke("Tárhely:", 198);
            this.tarhelyTextBox = mezo("tarhelyTextBox", 198, 170);
            this.tarhelyErtekLabel = new System.Windows.Forms.Label();
            this.tarhelyekLabel = new System.Windows.Forms.Label();
            this.mennyisegLabel = cimke("Mennyiség:", 272);
            this.mennyisegTextBox = mezo("mennyisegTextBox", 272, 348);
            this.szavatossagLabel = cimke("Szav. idő:", 306);
            this.szavatossagTextBox = mezo("szavatossagTextBox", 306, 348);
            this.mentesButton = new System.Windows.Forms.Button();
            this.keszButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.cikkszamColumn);
            this.listView1.Columns.Add(this.nevColumn);
            this.listView1.Columns.Add(this.mennyisegColumn);
            this.listView1.Columns.Add(this.betaroltColumn);
            this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 108);
            this.listView1.TabIndex = 5;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.cikkszamColumn.Text = "Cikkszám";
            this.cikkszamColumn.Width = 90;
            this.nevColumn.Text = "Név";
            this.nevColumn.Width = 220;
            this.mennyisegColumn.Text = "Menny.";
            this.mennyisegColumn.Width = 78;
            this.betaroltColumn.Text = "Rögz.";
            this.betaroltColumn.Width = 78;
            // 
            // termekLabel
            // 
            this.termekLabel.BackColor = System.Drawing.Color.White;
            this.termekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.termekLabel.Location = new System.Drawing.Point(4, 116);
            this.termekLabel.Name = "termekLabel";
            this.termekLabel.Size = new System.Drawing.Size(472, 44);
            // 
            // text boxes
            // 
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.tarhelyTextBox.TabIndex = 1;
            this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
            this.mennyisegTextBox.TabIndex = 2;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            this.szavatossagTextBox.TabIndex = 3;
            this.szavatossagTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.szavatossagTextBox_KeyDown);
            // 
            // tarhelyErtekLabel
            // 
            this.tarhelyErtekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tarhelyErtekLabel.Location = new System.Drawing.Point(306, 202);
            this.tarhelyErtekLabel.Name = "tarhelyErtekLabel";
            this.tarhelyErtekLabel.Size = new System.Drawing.Size(170, 24);
            // 
            // tarhelyekLabel
            // 
            this.tarhelyekLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.tarhelyekLabel.Location = new System.Drawing.Point(4, 232);
            this.tarhelyekLabel.Name = "tarhelyekLabel";
            this.tarhelyekLabel.Size = new System.Drawing.Size(472, 36);
            // 
            // mentesButton
            // 
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.mentesButton.Font = Program.getCurrentButtonFont();
            this.mentesButton.Location = new System.Drawing.Point(4, 376);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(234, 38);
            this.mentesButton.TabIndex = 6;
            this.mentesButton.Text = "Mentés (enter)";
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
            // 
            // keszButton
            // 
            this.keszButton.BackColor = System.Drawing.Color.Yellow;
            this.keszButton.Font = Program.getCurrentButtonFont();
            this.keszButton.Location = new System.Drawing.Point(242, 376);
            this.keszButton.Name = "keszButton";
            this.keszButton.Size = new System.Drawing.Size(234, 38);
            this.keszButton.TabIndex = 7;
            this.keszButton.Text = "Bizonylat kész";
            this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = Program.getCurrentButtonFont();
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 8;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // TetelekListaja
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.termekLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.tarhelyLabel);
            this.Controls.Add(this.tarhelyTextBox);
            this.Controls.Add(this.tarhelyErtekLabel);
            this.Controls.Add(this.tarhelyekLabel);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.szavatossagLabel);
            this.Controls.Add(this.szavatossagTextBox);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.keszButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "TetelekListaja";
            this.Text = "Egyéb bevétel";
            this.Load += new System.EventHandler(this.TetelekListaja_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TetelekListaja_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TetelekListaja_Closing);
            this.ResumeLayout(false);
        }
    }
}
