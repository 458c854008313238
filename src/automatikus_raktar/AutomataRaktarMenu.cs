using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.Leltár;

namespace GalbeTro.automatikus_raktar
{
	/// <summary>
	/// Automata raktar menu: egy gomb a rakat/pozicio valasztas minden modjahoz, es az eszkozrol
	/// kijelentkezes; sorszammal, a szamgombok (1-9, majd 0) es az Esc (vissza) ugyanazt inditjak.
	/// </summary>
	public class AutomataRaktarMenu : Form
	{
		private Button visszaButton;
		private List<EventHandler> menupontok = new List<EventHandler>();

		public AutomataRaktarMenu()
		{
			this.InitializeComponent();
			this.ujMenupont("Leltár", delegate { this.rakatPozKivalasztas("leltár"); });
			this.ujMenupont("Többlet rakatok", delegate { this.rakatPozKivalasztas("tobblet"); });
			this.ujMenupont("Kézi polcos betárolás", delegate { this.rakatPozKivalasztas("kezibetar"); });
			this.ujMenupont("Összetárolás", delegate { this.rakatPozKivalasztas("osszetarolas"); });
			this.ujMenupont("Üres tárhelyek", delegate { this.rakatPozKivalasztas("uresth"); });
			this.ujMenupont("Egyedi betárolás", delegate { this.rakatPozKivalasztas("egyedi_betar"); });
			this.ujMenupont("Egyedi kitárolás", delegate { this.rakatPozKivalasztas("egyedi_kitar"); });
			this.ujMenupont("Rakatra szedés", delegate { this.rakatPozKivalasztas("rakatra_szedes"); });
			this.ujMenupont("TH-ra rakás", delegate { this.rakatPozKivalasztas("TH_re_rak"); });
			this.ujMenupont("Kijelentkezés eszközről", this.kijelentkezesButton_Click);
			this.ujMenupont("Ellenőrzés", this.ellenorzesButton_Click);
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// A kovetkezo sorszamu gomb a menuponthoz.
		/// </summary>
		private void ujMenupont(string szoveg, EventHandler katt)
		{
			int sorszam = this.menupontok.Count + 1;
			Button gomb = new Button();
			gomb.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			gomb.Font = Program.getCurrentButtonFont();
			gomb.Location = new System.Drawing.Point(4, 4 + (sorszam - 1) * 34);
			gomb.Size = new System.Drawing.Size(472, 31);
			// Csak az elso tiz menupontnak van szamgombja.
			gomb.Text = (sorszam <= 10 ? (sorszam % 10) + ". " : "") + szoveg;
			gomb.Click += katt;
			this.Controls.Add(gomb);
			this.menupontok.Add(katt);
		}

		private void rakatPozKivalasztas(string mode)
		{
			new RakatPozKivalasztas(mode).ShowDialog();
		}

		private void kijelentkezesButton_Click(object sender, EventArgs e)
		{
			Program.getPC().kijelentkezesEszkozrolAutRakt();
		}

		private void ellenorzesButton_Click(object sender, EventArgs e)
		{
			new EllFeladatValasztas.EFVRakatValasztas().ShowDialog();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void AutomataRaktarMenu_KeyDown(object sender, KeyEventArgs e)
		{
			int sorszam = -1;
			if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
			{
				sorszam = e.KeyCode - Keys.D0;
			}
			else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			{
				sorszam = e.KeyCode - Keys.NumPad0;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.visszaButton_Click(null, null);
			}
			// A 0 a tizedik menupont.
			if (sorszam == 0)
			{
				sorszam = 10;
			}
			if (sorszam > 0 && sorszam <= this.menupontok.Count)
			{
				this.menupontok[sorszam - 1](null, null);
			}
		}

		private void InitializeComponent()
		{
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// AutomataRaktarMenu
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "AutomataRaktarMenu";
			this.Text = "Automata raktár";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutomataRaktarMenu_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
