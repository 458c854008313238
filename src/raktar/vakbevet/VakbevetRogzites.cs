/*
 * Records a quantity, and a best-before date when the product needs one, for one product on a
 * blind-receipt pallet. mentes validates the input, multiplies the quantity by the product's
 * multiplier, runs the gongyoleg check and then saves. The form closes only on an empty save
 * reply. Enter in the quantity box moves to the date box when that box is shown, otherwise it
 * saves.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using GalbeTro.raktar.vakbevet.models;

namespace GalbeTro.raktar.vakbevet
{
	/// <summary>
	/// Egy termek rogzitese a vakbevét raklapra: a mennyiseg (a termek mennyisegi egysegeben, a
	/// szorzoval szorozva megy a szervernek) es ha kell, a szavatossagi datum (yyyy-MM-dd). Mentes
	/// elott a gongyoleg kerdes (VAKVEBET_VAN_GONGYOLEG), majd VAKBEVET_SAVE_TERMEK.
	/// </summary>
	public class VakbevetRogzites : Form
	{
		private string bizonylatId;
		private string raklapId;
		private VakbevetRogzitesTetel termek;
		private Label nevLabel;
		private Label cikkszamLabel;
		private Label rogzitettLabel;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Label datumLabel;
		private TextBox datumTextBox;
		private Button rogzitButton;
		private Button visszaButton;

		internal VakbevetRogzites(string bizonylatId, string raklapId, VakbevetRogzitesTetel termek)
		{
			this.bizonylatId = bizonylatId;
			this.raklapId = raklapId;
			this.termek = termek;
			this.InitializeComponent();
			this.nevLabel.Text = termek.nev;
			this.cikkszamLabel.Text = "Cikkszám: " + termek.cikkszam + "   Szorzó: " + termek.szorzo;
			this.rogzitettLabel.Text = "Már rögzített: " + termek.marRogzitettMennyiseg;
			this.mennyisegLabel.Text = "Mennyiség (" + termek.mennyisegi_egyseg + "):";
			// The stored date is prefilled even when the date fields stay hidden; mentes then
			// ignores it.
			this.datumTextBox.Text = termek.szavatossagi_datum;
			this.datumLabel.Visible = this.datumKell();
			this.datumTextBox.Visible = this.datumKell();
		}

		private bool datumKell()
		{
			// Only the exact text "1" requires a date.
			return "1".Equals(this.termek.szavatossagiIdoKell);
		}

		private void mentes()
		{
			double menny;
			// A comma is accepted as the decimal separator, so "2,5" parses as 2.5. That value is
			// rejected when meeTort is 0, because only whole quantities are allowed then; zero and
			// negative values are always rejected.
			if (!double.TryParse(this.mennyisegTextBox.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out menny) || menny <= 0
				|| (this.termek.meeTort == 0 && menny != Math.Floor(menny)))
			{
				MessageBox.Show("Hibás mennyiség!");
				this.mennyisegTextBox.Focus();
				return;
			}
			// When no date is needed, an empty string is sent.
			string datum = "";
			if (this.datumKell())
			{
				DateTime d;
				if (!DateTime.TryParseExact(this.datumTextBox.Text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				{
					MessageBox.Show("Hibás dátum! (éééé-hh-nn)");
					this.datumTextBox.Focus();
					return;
				}
				datum = d.ToString("yyyy-MM-dd");
			}
			double szorzo;
			if (!double.TryParse(this.termek.szorzo, NumberStyles.Float, CultureInfo.InvariantCulture, out szorzo))
				szorzo = 1;
			string ertek = (menny * szorzo).ToString(CultureInfo.InvariantCulture);

			string gongyoleg = Program.getPC().vakbevetVanGongyoleg(this.termek.cikkszam, ertek);
			// A null reply ends the save silently, with no message, unlike the save call below.
			if (gongyoleg == null)
				return;
			bool kellGongyoleg = false;
			if (gongyoleg.StartsWith("IGEN:"))
			{
				// The text after the first colon, up to any next colon, is shown in the question;
				// Yes is the default button.
				kellGongyoleg = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + gongyoleg.Split(':')[1] + ")", "Göngyöleg kezelés",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
			string valasz = Program.getPC().vakbevetSaveTermek(ertek, datum, this.termek.cikkszam, this.bizonylatId, this.raklapId, kellGongyoleg);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			// A non-empty reply is an error text, and the form stays open so the input can be
			// corrected.
			if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
				return;
			}
			this.Close();
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.Handled = true;
			if (this.datumKell())
				this.datumTextBox.Focus();
			else
				this.mentes();
		}

		private void datumTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.mentes();
			}
		}

		private void rogzitButton_Click(object sender, EventArgs e)
		{
			this.mentes();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void VakbevetRogzites_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		private void VakbevetRogzites_Load(object sender, EventArgs e)
		{
			this.mennyisegTextBox.Focus();
		}

		private void InitializeComponent()
		{
			this.nevLabel = new System.Windows.Forms.Label();
			this.cikkszamLabel = new System.Windows.Forms.Label();
			this.rogzitettLabel = new System.Windows.Forms.Label();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.datumLabel = new System.Windows.Forms.Label();
			this.datumTextBox = new System.Windows.Forms.TextBox();
			this.rogzitButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nevLabel
			// 
			this.nevLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Location = new System.Drawing.Point(4, 4);
			this.nevLabel.Name = "nevLabel";
			this.nevLabel.Size = new System.Drawing.Size(472, 60);
			// 
			// cikkszamLabel
			// 
			this.cikkszamLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.cikkszamLabel.Location = new System.Drawing.Point(4, 68);
			this.cikkszamLabel.Size = new System.Drawing.Size(472, 25);
			// 
			// rogzitettLabel
			// 
			this.rogzitettLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.rogzitettLabel.Location = new System.Drawing.Point(4, 96);
			this.rogzitettLabel.Size = new System.Drawing.Size(472, 25);
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 130);
			this.mennyisegLabel.Size = new System.Drawing.Size(472, 28);
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.BackColor = System.Drawing.Color.Yellow;
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(4, 160);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(472, 32);
			this.mennyisegTextBox.TabIndex = 0;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// datumLabel
			// 
			this.datumLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.datumLabel.Location = new System.Drawing.Point(4, 205);
			this.datumLabel.Size = new System.Drawing.Size(472, 28);
			this.datumLabel.Text = "Szavatossági dátum (éééé-hh-nn):";
			// 
			// datumTextBox
			// 
			this.datumTextBox.BackColor = System.Drawing.Color.Yellow;
			this.datumTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.datumTextBox.Location = new System.Drawing.Point(4, 235);
			this.datumTextBox.Name = "datumTextBox";
			this.datumTextBox.Size = new System.Drawing.Size(472, 32);
			this.datumTextBox.TabIndex = 1;
			this.datumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.datumTextBox_KeyDown);
			// 
			// rogzitButton
			// 
			this.rogzitButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rogzitButton.Font = Program.getCurrentButtonFont();
			this.rogzitButton.Location = new System.Drawing.Point(4, 375);
			this.rogzitButton.Name = "rogzitButton";
			this.rogzitButton.Size = new System.Drawing.Size(472, 35);
			this.rogzitButton.TabIndex = 2;
			this.rogzitButton.Text = "Rögzít (enter)";
			this.rogzitButton.Click += new System.EventHandler(this.rogzitButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = Program.getCurrentButtonFont();
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 35);
			this.visszaButton.TabIndex = 3;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// VakbevetRogzites
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.nevLabel);
			this.Controls.Add(this.cikkszamLabel);
			this.Controls.Add(this.rogzitettLabel);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.datumLabel);
			this.Controls.Add(this.datumTextBox);
			this.Controls.Add(this.rogzitButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "VakbevetRogzites";
			this.Text = "Vakbevét rögzítés";
			this.Load += new System.EventHandler(this.VakbevetRogzites_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VakbevetRogzites_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
