/*
 * Main menu built on menu.SzamozottMenu. The constructor registers ten entries through ujMenupont,
 * and each handler opens its screen as a modal dialog, so the menu waits until that screen closes.
 * Three entries check first and may skip the dialog: the dispatch list, the supplier receiving
 * choice and the EAN check. The entries differ only in which screen class they build.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.View
{
	/// <summary>
	/// Fomenu: egy gomb minden belepo kepernyohoz, sorszammal; a szamgombok (1-9, majd 0) es az
	/// Esc ugyanazt inditjak. Bezarasa kijelentkezes.
	/// </summary>
	public class FoMenu : menu.SzamozottMenu
	{
		public FoMenu()
			: base("FoMenu", "Főmenü", "Kilépés (esc)")
		{
			// The order of these calls is the order of the entries in the menu, so inserting one
			// here shifts the position of every later entry.
			this.ujMenupont("Diszpó lista", this.diszpoListaButton_Click);
			this.ujMenupont("Raktár", this.raktarButton_Click);
			this.ujMenupont("Automata raktár", this.automataRaktarButton_Click);
			this.ujMenupont("Szav. idő készlet", this.szavIdoKeszletButton_Click);
			this.ujMenupont("EAN ellenőrzés", this.eanEllenorzesButton_Click);
			this.ujMenupont("Leltár", this.leltarButton_Click);
			this.ujMenupont("Vezetett komissió", this.vezetettKomissioButton_Click);
			this.ujMenupont("Bevételezés szállítótól", this.bevetelezesSzallitotolButton_Click);
			this.ujMenupont("Egyéb bevétel", this.egyebBevetelButton_Click);
			this.ujMenupont("Egyéb kiadás", this.egyebKiadasButton_Click);
			// The title is adjusted after base construction, so formTitlePlusUser receives
			// whatever title the base constructor left in Text.
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void diszpoListaButton_Click(object sender, EventArgs e)
		{
			DiszpoLista diszpoLista = new DiszpoLista();
			// loadList gives false when getKommisio returns null. In that case the list form is
			// built but never shown.
			if (diszpoLista.loadList())
			{
				diszpoLista.ShowDialog();
			}
		}

		private void automataRaktarButton_Click(object sender, EventArgs e)
		{
			new GalbeTro.automatikus_raktar.AutomataRaktarMenu().ShowDialog();
		}

		private void szavIdoKeszletButton_Click(object sender, EventArgs e)
		{
			new GalbeTro.SzavIdoKeszlet.SzavIdoKeszletView().ShowDialog();
		}

		/// <summary>
		/// Az EAN ellenorzes helyi adatbazison dolgozik: ha az nincs meg, a kepernyo nem nyilik meg.
		/// </summary>
		private void eanEllenorzesButton_Click(object sender, EventArgs e)
		{
			GalbeTro.eanellenorzes.EanEllenorzesView eanEllenorzes = new GalbeTro.eanellenorzes.EanEllenorzesView();
			if (!eanEllenorzes.checkDB())
			{
				// On this path the view is built but never shown, so its barcode reader is closed
				// here before returning.
				eanEllenorzes.closeThisBarcodeReader();
				MessageBox.Show("Nincs EAN adatbázis!");
				return;
			}
			eanEllenorzes.ShowDialog();
		}

		private void leltarButton_Click(object sender, EventArgs e)
		{
			new GalbeTro.Leltar.Leltar.Leltar().ShowDialog();
		}

		private void vezetettKomissioButton_Click(object sender, EventArgs e)
		{
			new GalbeTro.VezetettKomissio.RendelesLista().ShowDialog();
		}

		/// <summary>
		/// A bevetelezheto szallitoi rendelesek: ha nincs egy sem, a kepernyo nem nyilik meg.
		/// </summary>
		private void bevetelezesSzallitotolButton_Click(object sender, EventArgs e)
		{
			GalbeTro.Bevetelezes.BevetelezesSzallitoiRendelesValasztas valasztas = new GalbeTro.Bevetelezes.BevetelezesSzallitoiRendelesValasztas();
			// As with the dispatch list, the dialog opens only when loadList reports something to
			// show.
			if (valasztas.loadList())
			{
				valasztas.ShowDialog();
			}
		}

		private void egyebBevetelButton_Click(object sender, EventArgs e)
		{
			new raktar.egyeb_bevet.BizonylatValasztas().ShowDialog();
		}

		private void egyebKiadasButton_Click(object sender, EventArgs e)
		{
			new raktar.egyeb_kiadas.BizonylatValasztas().ShowDialog();
		}

		private void raktarButton_Click(object sender, EventArgs e)
		{
			// The warehouse submenu is modal too, so the main menu resumes only after it closes.
			menu.RaktarMenu raktarMenu = new menu.RaktarMenu();
			raktarMenu.ShowDialog();
		}
	}
}
