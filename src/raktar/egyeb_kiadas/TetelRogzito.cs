/*
 * Base form for the item entry screens. Its constructor creates the Mentés and Vissza buttons and
 * the barcode scanner, and each subclass's own InitializeComponent calls sorok to add the product
 * label and the barcode, location and quantity rows. Input is routed to the subclass's abstract
 * steps. A scan, or Enter in the barcode box, goes through termekKeres to termekBetoltes. A scan
 * while the location box has focus, or Enter there, goes to tarhelyKeres. Enter in the quantity
 * box, or the Mentés button, calls mentes. Esc reaches the form through KeyPreview and calls
 * vissza, and closing the form turns the scanner off.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.raktar.egyeb_kiadas
{
    /// <summary>
    /// A tetelrogzito kepernyok (egyeb bevetel, egyeb kiadas, bizonylat tetel) kozos lepesei: a termek
    /// vonalkodja es a tarhely, beirva + enter vagy beolvasva (a beolvasas a tarhelye, ha a kurzor a
    /// tarhely mezoben all, kulonben a termeke), a mennyiseg (enter: mentes), a Mentés es a Vissza (esc)
    /// gomb. A leszarmazott keresi a termeket es a tarhelyet, ment, es a sorok-kal helyezi el a mezoket.
    /// </summary>
    public abstract class TetelRogzito : Form
    {
        protected Label termekLabel;
        private Label vonalkodLabel;
        protected TextBox vonalkodTextBox;
        private Label tarhelyLabel;
        protected TextBox tarhelyTextBox;
        protected Label tarhelyErtekLabel;
        private Label mennyisegLabel;
        protected TextBox mennyisegTextBox;
        protected Button mentesButton;
        protected Button visszaButton;
        /// <summary>
        /// Scanner component, enabled in InitializeComponent and disabled in the Closing handler.
        /// </summary>
        private Symbol.Barcode2.Design.Barcode2 barcode21;

        protected TetelRogzito()
        {
            this.InitializeComponent();
        }

        /// <summary>A termek betoltese a (nem ures) vonalkodra.</summary>
        protected abstract void termekBetoltes(string vonalkod);

        /// <summary>
        /// Receives the typed or scanned location text, which may be empty, because no check is
        /// made before this call.
        /// </summary>
        protected abstract void tarhelyKeres(string vonalkod);

        /// <summary>
        /// Called by Enter in the quantity box and by the Mentés button; the subclass validates and
        /// saves.
        /// </summary>
        protected abstract void mentes();

        /// <summary>Az Esc: bezarja a kepernyot.</summary>
        protected virtual void vissza()
        {
            this.Close();
        }

        protected void termekKeres(string vonalkod)
        {
            // Empty input is rejected here, so termekBetoltes gets a non-empty barcode on this
            // path.
            if (vonalkod.Length == 0)
            {
                MessageBox.Show("A vonalkód kitöltése kötelező!");
                return;
            }
            this.termekBetoltes(vonalkod);
        }

        /// <summary>Igaz, ha a mennyiseg pozitiv szam; kulonben szol.</summary>
        protected bool mennyisegRendben()
        {
            double mennyiseg;
            // Parsed with the current culture's number format. "0", "-3" and non-numeric text
            // fail, while "2" passes.
            if (!double.TryParse(this.mennyisegTextBox.Text, out mennyiseg) || mennyiseg <= 0)
            {
                MessageBox.Show("Hibás mennyiség!");
                return false;
            }
            return true;
        }

        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            // Only the first item of the collection is used, and an unsuccessful read is ignored
            // without a message.
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result != Symbol.Barcode2.Results.SUCCESS)
            {
                return;
            }
            // Focus decides the target: with the location box focused the scan is a location. In
            // every other case, including focus on the quantity box, it is treated as a product
            // barcode.
            if (this.tarhelyTextBox.Focused)
            {
                // The scanned text is written into the box before the lookup, so it stays visible
                // even when the lookup finds nothing.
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

        protected void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.mentes();
            }
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            this.mentes();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            // The button closes the form directly and does not go through vissza, so overriding
            // vissza changes only the Esc key.
            this.Close();
        }

        private void TetelRogzito_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.vissza();
            }
        }

        private void TetelRogzito_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Turns the scanner off however the form closes: Esc, Vissza, or a subclass calling
            // Close.
            this.barcode21.EnableScanner = false;
        }

        protected static Label cimke(string szoveg, int y)
        {
            Label label = new Label();
            label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            // Offset by 4 so the 24-high label lines up beside a 29-high text box placed at the
            // same y; for example, y 56 puts the label at 60.
            label.Location = new System.Drawing.Point(4, y + 4);
            label.Size = new System.Drawing.Size(120, 24);
            label.Text = szoveg;
            return label;
        }

        protected static TextBox mezo(string nev, int x, int y, int szelesseg)
        {
            TextBox textBox = new TextBox();
            textBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            textBox.Location = new System.Drawing.Point(x, y);
            textBox.Name = nev;
            // Height is fixed at 29; only the position and width vary.
            textBox.Size = new System.Drawing.Size(szelesseg, 29);
            return textBox;
        }

        protected static Button gomb(string nev, string szoveg, System.Drawing.Color szin, int y)
        {
            Button button = new Button();
            button.BackColor = szin;
            button.Font = Program.getCurrentButtonFont();
            // Full width: 472 wide at x 4 on the 480-wide client area. Callers move or narrow the
            // button afterwards when needed.
            button.Location = new System.Drawing.Point(4, y);
            button.Name = nev;
            button.Size = new System.Drawing.Size(472, 38);
            button.Text = szoveg;
            return button;
        }

        /// <summary>
        /// A termek (fent, a megadott magassaggal), a vonalkod, a tarhely (mellette az erteke) es a
        /// mennyiseg sora a megadott y-okon; a tab sorrend vonalkod, tarhely, mennyiseg.
        /// </summary>
        protected void sorok(int termekY, int termekMagassag, int vonalkodY, int tarhelyY, int mennyisegY)
        {
            this.termekLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = cimke("Vonalkód:", vonalkodY);
            this.vonalkodTextBox = mezo("vonalkodTextBox", 128, vonalkodY, 348);
            this.tarhelyLabel = cimke("Tárhely:", tarhelyY);
            // The location box is 170 wide and ends at 298, which leaves room for
            // tarhelyErtekLabel at x 306.
            this.tarhelyTextBox = mezo("tarhelyTextBox", 128, tarhelyY, 170);
            this.tarhelyErtekLabel = new System.Windows.Forms.Label();
            this.mennyisegLabel = cimke("Mennyiség:", mennyisegY);
            this.mennyisegTextBox = mezo("mennyisegTextBox", 128, mennyisegY, 348);
            // 
            // termekLabel
            // 
            this.termekLabel.BackColor = System.Drawing.Color.White;
            this.termekLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.termekLabel.Location = new System.Drawing.Point(4, termekY);
            this.termekLabel.Name = "termekLabel";
            this.termekLabel.Size = new System.Drawing.Size(472, termekMagassag);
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
            this.tarhelyErtekLabel.Location = new System.Drawing.Point(306, tarhelyY + 4);
            this.tarhelyErtekLabel.Name = "tarhelyErtekLabel";
            this.tarhelyErtekLabel.Size = new System.Drawing.Size(170, 24);
            this.Controls.Add(this.termekLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.tarhelyLabel);
            this.Controls.Add(this.tarhelyTextBox);
            this.Controls.Add(this.tarhelyErtekLabel);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
        }

        /// <summary>
        /// Mentés sits at 376 and Vissza at 417 near the bottom of the 460-high client area. The
        /// scanner is enabled as soon as the form is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.mentesButton = gomb("mentesButton", "Mentés (enter)", System.Drawing.Color.FromArgb(128, 255, 128), 376);
            this.visszaButton = gomb("visszaButton", "Vissza (esc)", System.Drawing.Color.Red, 417);
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // buttons
            // 
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // TetelRogzito
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TetelRogzito_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TetelRogzito_Closing);
            this.ResumeLayout(false);
        }
    }
}
