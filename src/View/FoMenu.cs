using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro.View
{
	/// <summary>
	/// Fomenu: egy gomb minden belepo kepernyohoz, sorszammal; a szamgombok (1-9, majd 0) es az
	/// Esc ugyanazt inditjak. Bezarasa kijelentkezes.
	/// </summary>
	public class FoMenu : Form
	{
		private Button kilepesButton;
		private List<EventHandler> menupontok = new List<EventHandler>();

		public FoMenu()
		{
			this.InitializeComponent();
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
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// A kovetkezo sorszamu gomb a menupont kepernyojehez.
		/// </summary>
		private void ujMenupont(string szoveg, EventHandler katt)
		{
			int sorszam = this.menupontok.Count + 1;
			Button gomb = new Button();
			gomb.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			gomb.Font = Program.getCurrentButtonFont();
			gomb.Location = new System.Drawing.Point(4, 4 + (sorszam - 1) * 40);
			gomb.Size = new System.Drawing.Size(472, 36);
			gomb.Text = (sorszam % 10) + ". " + szoveg;
			gomb.Click += katt;
			this.Controls.Add(gomb);
			this.menupontok.Add(katt);
		}

		private void diszpoListaButton_Click(object sender, EventArgs e)
		{
			DiszpoLista diszpoLista = new DiszpoLista();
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
			menu.RaktarMenu raktarMenu = new menu.RaktarMenu();
			raktarMenu.ShowDialog();
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FoMenu_KeyDown(object sender, KeyEventArgs e)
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
				this.kilepesButton_Click(null, null);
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
			this.kilepesButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 38);
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// FoMenu
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "FoMenu";
			this.Text = "Főmenü";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FoMenu_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
