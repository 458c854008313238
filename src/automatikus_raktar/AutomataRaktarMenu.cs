/*
 * Automated warehouse menu. Nine entries open RakatPozKivalasztas, each with its own mode string.
 * One entry logs the device out through the server, and one opens the outgoing pallet check. Every
 * screen is modal, so the menu resumes after it closes.
 */
using System;
using GalbeTro.automatikus_raktar.Leltár;

namespace GalbeTro.automatikus_raktar
{
	/// <summary>
	/// Automata raktar menu: egy gomb a rakat/pozicio valasztas minden modjahoz, es az eszkozrol
	/// kijelentkezes; sorszammal, a szamgombok (1-9, majd 0) es az Esc (vissza) ugyanazt inditjak.
	/// </summary>
	public class AutomataRaktarMenu : menu.SzamozottMenu
	{
		public AutomataRaktarMenu()
			: base("AutomataRaktarMenu", "Automata raktár", "Vissza (esc)")
		{
			// Each anonymous delegate ignores sender and arguments and passes a fixed mode. The
			// string is handed to RakatPozKivalasztas unchanged, so its exact spelling, accents
			// and case included, is what that screen receives.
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

		private void rakatPozKivalasztas(string mode)
		{
			new RakatPozKivalasztas(mode).ShowDialog();
		}

		private void kijelentkezesButton_Click(object sender, EventArgs e)
		{
			// No screen opens here, and the menu stays open after the device logout.
			Program.getPC().kijelentkezesEszkozrolAutRakt();
		}

		private void ellenorzesButton_Click(object sender, EventArgs e)
		{
			new EllFeladatValasztas.EFVRakatValasztas().ShowDialog();
		}
	}
}
