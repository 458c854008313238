using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas.models;
using GalbeTro.raktar.egzeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_kiadas
{
    /// <summary>
    /// Egyeb kiadas rogzitese egy bizonylatra: termek vonalkodra (vagy a tetellistabol cikkszamra),
    /// tarhely, mennyiseg, es ha a termeknek tobb szavatossagi datuma van, a DatumValaszto-bol a
    /// datum. A "Bizonylat kész" a kivalasztott fejjel lezarja a bizonylatot; ekkor a hivo
    /// tetellista is bezarul (getEroszakosBezaras).
    /// </summary>
    public class Rogzites : Form
    {
        /// <summary>
        /// Igaz, amig egy Rogzites nyitva van; ilyenkor a TetelekListaja valasztas utan bezarul.
        /// </summary>
        public static bool isOpened = false;

        private string bizonylatId;
        private string mozgasId;
        private string pdakId;
        private string cikkszam = "";
        private bool eroszakosBezaras = false;
        private Termek termek;
        private List<FejModel> fejek;

        private Label termekLabel;
        private Label vonalkodLabel;
        private TextBox vonalkodTextBox;
        private Label tarhelyLabel;
        private TextBox tarhelyTextBox;
        private Label tarhelyErtekLabel;
        private Label tarhelyekLabel;
        private Label mennyisegLabel;
        private TextBox mennyisegTextBox;
        private Label fejLabel;
        private ComboBox fejComboBox;
        private Button tetelekButton;
        private Button keszButton;
        private Button mentesButton;
        private Button visszaButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        public Rogzites(string bizonylatId, string mozgasId, string pdakId)
        {
            this.bizonylatId = bizonylatId;
            this.mozgasId = mozgasId;
            this.pdakId = pdakId;
            this.InitializeComponent();
        }

        /// <summary>
        /// A megnyitaskor betoltendo termek cikkszama (a tetellistaban valasztott sor).
        /// </summary>
        public void setCikkszam(string cikkszam)
        {
            this.cikkszam = cikkszam;
        }

        /// <summary>
        /// Igaz, ha a bizonylat elkeszult, es a tetellistat is be kell zarni.
        /// </summary>
        public bool getEroszakosBezaras()
        {
            return this.eroszakosBezaras;
        }

        private void Rogzites_Load(object sender, EventArgs e)
        {
            isOpened = true;
            this.fejek = Program.getPC().egyebKiadasGetFejModels();
            if (this.fejek != null)
            {
                foreach (FejModel fej in this.fejek)
                {
                    this.fejComboBox.Items.Add(fej.nev);
                }
                if (this.fejek.Count > 0)
                {
                    this.fejComboBox.SelectedIndex = 0;
                }
            }
            if (this.cikkszam.Length > 0)
            {
                this.termekBetolt(Program.getPC().egyebKiadasGetTermekByCikkszamAndPdakid(this.cikkszam, this.pdakId));
            }
            else
            {
                this.vonalkodTextBox.Focus();
            }
        }

        private void termekBetolt(Termek termek)
        {
            this.termek = termek;
            this.termekLabel.Text = "";
            this.tarhelyekLabel.Text = "";
            this.mennyisegTextBox.Text = "";
            if (termek == null)
            {
                return;
            }
            this.termekLabel.Text = termek.cikkszam + " " + termek.nev + "\nMár rögzített: " + termek.marRogzitettMennyiseg + " " + termek.mennyisegi_egyseg;
            List<TarhelyModel> tarhelyek = Program.getPC().getEgyebKiadasTarhelyek(termek.cikkszam);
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
            this.termekBetolt(Program.getPC().egyebKiadasGetTermek(vonalkod));
        }

        private void tarhelyKeres(string vonalkod)
        {
            TermekTarhely tarhely = Program.getPC().egyebKiadasGetTermekTarhely(vonalkod);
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

            // Tobb szavatossagi datum kozul a felhasznalo valaszt; megszakitva nincs mentes.
            string datum = "";
            if (this.termek.datumok != null && this.termek.datumok.Count == 1)
            {
                datum = this.termek.datumok[0];
            }
            else if (this.termek.datumok != null && this.termek.datumok.Count > 1)
            {
                DatumValaszto datumValaszto = new DatumValaszto(this.termek.datumok);
                datumValaszto.ShowDialog();
                datum = datumValaszto.getKivalasztottDatum();
                if (datum.Length == 0)
                {
                    return;
                }
            }

            string eredmeny = Program.getPC().egyebKiadasSaveTermek(this.mennyisegTextBox.Text, datum, this.termek.cikkszam, this.bizonylatId);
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
            this.vonalkodTextBox.Focus();
        }

        private void tetelek()
        {
            TetelekListaja lista = new TetelekListaja(this.bizonylatId, this.mozgasId);
            lista.ShowDialog();
            if (lista.getSelectedCikkszam().Length > 0)
            {
                this.termekBetolt(Program.getPC().egyebKiadasGetTermekByCikkszamAndPdakid(lista.getSelectedCikkszam(), this.pdakId));
            }
        }

        private void kesz()
        {
            if (this.fejComboBox.SelectedIndex > -1)
            {
                string hiba = Program.getPC().egyebKiadasGetFejSave(this.fejek[this.fejComboBox.SelectedIndex].id);
                if (hiba != null)
                {
                    MessageBox.Show(hiba);
                    return;
                }
            }
            string eredmeny = Program.getPC().egyebKiadasBizonylatKesz(this.bizonylatId);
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
            this.eroszakosBezaras = true;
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

        private void tetelekButton_Click(object sender, EventArgs e)
        {
            this.tetelek();
        }

        private void keszButton_Click(object sender, EventArgs e)
        {
            this.kesz();
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            this.mentes();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Rogzites_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void Rogzites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isOpened = false;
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

        private static Button gomb(string nev, string szoveg, System.Drawing.Color szin, int y)
        {
            Button button = new Button();
            button.BackColor = szin;
            button.Font = Program.getCurrentButtonFont();
            button.Location = new System.Drawing.Point(4, y);
            button.Name = nev;
            button.Size = new System.Drawing.Size(472, 38);
            button.Text = szoveg;
            return button;
        }

        private void InitializeComponent()
        {
            this.termekLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = cimke("Vonalkód:", 56);
            this.vonalkodTextBox = mezo("vonalkodTextBox", 56, 348);
            this.tarhelyLabel = cimke("Tárhely:", 90);
            this.tarhelyTextBox = mezo("tarhelyTextBox", 90, 170);
            this.tarhelyErtekLabel = new System.Windows.Forms.Label();
            this.tarhelyekLabel = new System.Windows.Forms.Label();
            this.mennyisegLabel = cimke("Mennyiség:", 176);
            this.mennyisegTextBox = mezo("mennyisegTextBox", 176, 348);
            this.fejLabel = cimke("Fej:", 210);
            this.fejComboBox = new System.Windows.Forms.ComboBox();
            this.tetelekButton = gomb("tetelekButton", "Tételek", System.Drawing.Color.FromArgb(128, 255, 255), 294);
            this.keszButton = gomb("keszButton", "Bizonylat kész", System.Drawing.Color.Yellow, 335);
            this.mentesButton = gomb("mentesButton", "Mentés (enter)", System.Drawing.Color.FromArgb(128, 255, 128), 376);
            this.visszaButton = gomb("visszaButton", "Vissza (esc)", System.Drawing.Color.Red, 417);
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // termekLabel
            // 
            this.termekLabel.BackColor = System.Drawing.Color.White;
            this.termekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.termekLabel.Location = new System.Drawing.Point(4, 4);
            this.termekLabel.Name = "termekLabel";
            this.termekLabel.Size = new System.Drawing.Size(472, 48);
            // 
            // text boxes
            // 
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.tarhelyTextBox.TabIndex = 1;
            this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
            this.mennyisegTextBox.TabIndex = 2;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // tarhelyErtekLabel
            // 
            this.tarhelyErtekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tarhelyErtekLabel.Location = new System.Drawing.Point(306, 94);
            this.tarhelyErtekLabel.Name = "tarhelyErtekLabel";
            this.tarhelyErtekLabel.Size = new System.Drawing.Size(170, 24);
            // 
            // tarhelyekLabel
            // 
            this.tarhelyekLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.tarhelyekLabel.Location = new System.Drawing.Point(4, 124);
            this.tarhelyekLabel.Name = "tarhelyekLabel";
            this.tarhelyekLabel.Size = new System.Drawing.Size(472, 48);
            // 
            // fejComboBox
            // 
            this.fejComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fejComboBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.fejComboBox.Location = new System.Drawing.Point(128, 210);
            this.fejComboBox.Name = "fejComboBox";
            this.fejComboBox.Size = new System.Drawing.Size(348, 29);
            this.fejComboBox.TabIndex = 3;
            // 
            // buttons
            // 
            this.tetelekButton.TabIndex = 4;
            this.tetelekButton.Click += new System.EventHandler(this.tetelekButton_Click);
            this.keszButton.TabIndex = 5;
            this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
            this.mentesButton.TabIndex = 6;
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
            this.visszaButton.TabIndex = 7;
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // Rogzites
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.termekLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.tarhelyLabel);
            this.Controls.Add(this.tarhelyTextBox);
            this.Controls.Add(this.tarhelyErtekLabel);
            this.Controls.Add(this.tarhelyekLabel);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.fejLabel);
            this.Controls.Add(this.fejComboBox);
            this.Controls.Add(this.tetelekButton);
            this.Controls.Add(this.keszButton);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "Rogzites";
            this.Text = "Egyéb kiadás rögzítés";
            this.Load += new System.EventHandler(this.Rogzites_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Rogzites_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Rogzites_Closing);
            this.ResumeLayout(false);
        }
    }
}
