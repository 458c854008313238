/*
 * Records one step of moving stock, either taking a product out of a location or putting it into
 * one, on top of the TarhelyRogzito base. The overrides supply the move-specific location and
 * product lookups, the dates, the packaging check and the save call. The kiveszMod flag picks the
 * title and is sent together with its negation to the lookups and the save. Scans go to the
 * location until one loads, then to the product, which can instead arrive already chosen from the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.attarolas.models;
using GalbeTro.raktar.betarolas;

namespace GalbeTro.raktar.attarolas
{
	/// <summary>
	/// Áttárolás egy lépése, kivesz vagy betesz módban: tárhely vonalkód (…_TERMEK_TARHELY), termék
	/// vonalkód (…_TERMEK; betesznél a listából választott cikk már megvan), mennyiség, több dátumnál a
	/// DatumValaszto, göngyöleg kérdés, majd ATTAROLAS_SAVE_KIVESZ/BETESZ_TERMEK. A beolvasás a
	/// tárhelyé, amíg az nincs meg, utána a terméké. A termék más tárhelyei
	/// (ATTAROLAS_GET_MASIK_TARHELY) a listában látszanak. Sikeres mentés után bezárul.
	/// </summary>
	internal class AttarolasRogzites : TarhelyRogzito
	{
		private bool kiveszMod;
		/// <summary>
		/// Null until a location loads, and again after a failed lookup; beolvasas checks it to
		/// route each scan.
		/// </summary>
		private AttarolasTarhely tarhely;
		private AttarolasTermek termek;
		private Label termekLabel;
		private TextBox termekTextBox;
		private Label nevLabel;

		public AttarolasRogzites(bool kiveszMod, AttarolasTermek termek)
		{
			this.kiveszMod = kiveszMod;
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(kiveszMod ? "Áttárolás - kivesz" : "Áttárolás - betesz");
			if (termek != null)
			{
				this.setTermek(termek);
			}
		}

		private void setTermek(AttarolasTermek termek)
		{
			this.termek = termek;
			// For nev A, cikkszam 10 and mennyiseg 5 the label reads 'A (10)   Menny.: 5'.
			this.nevLabel.Text = termek.nev + " (" + termek.cikkszam + ")   Menny.: " + termek.mennyiseg;
			// Cleared first so a previous product's rows go away; a null reply leaves the list
			// empty.
			this.masikTarhelyekListView.Items.Clear();
			object lista = Program.getPC().getAttarolasTarhelyek(termek.cikkszam);
			if (lista != null)
			{
				foreach (TarhelyModel t in (List<TarhelyModel>)lista)
				{
					this.masikTarhely(t.sor, t.oszlop, t.szint, t.mennyiseg);
				}
			}
		}

		protected override string tarhelyBetoltes(string vonalkod)
		{
			this.tarhely = Program.getPC().attarolasGetTermekTarhely(vonalkod, this.kiveszMod, !this.kiveszMod);
			// Location 2, 5, 1 comes back as '2-5-1'; null means not found.
			return this.tarhely == null ? null : this.tarhely.sor + "-" + this.tarhely.oszlop + "-" + this.tarhely.szint;
		}

		/// <summary>
		/// A tarhely utan a termek jon, ha meg nincs meg.
		/// </summary>
		protected override Control tarhelyUtan()
		{
			return this.termek == null ? this.termekTextBox : this.mennyisegTextBox;
		}

		private void termekKeres()
		{
			if (this.termekTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			AttarolasTermek t = Program.getPC().attarolasGetTermek(this.termekTextBox.Text, this.kiveszMod, !this.kiveszMod);
			if (t == null)
			{
				// A failed lookup clears the product, name, other locations and field, so the last
				// product cannot be saved by mistake.
				this.termek = null;
				this.nevLabel.Text = "";
				this.masikTarhelyekListView.Items.Clear();
				this.termekTextBox.Text = "";
				this.termekTextBox.Focus();
				return;
			}
			this.setTermek(t);
			this.mennyisegTextBox.Focus();
		}

		/// <summary>
		/// A tárhely szavatossági dátumai.
		/// </summary>
		protected override List<string> datumok()
		{
			// Needs a loaded location, because tarhely is read without a null check.
			return this.tarhely.datumok;
		}

		protected override bool mentheto()
		{
			if (this.termek == null)
			{
				MessageBox.Show("Előbb olvassa be a terméket!");
				this.termekTextBox.Focus();
				return false;
			}
			return true;
		}

		protected override string vanGongyoleg()
		{
			// The direction picks which packaging check runs; both send the typed quantity text
			// unparsed.
			return this.kiveszMod
				? Program.getPC().attarolasKiveszVanGongyoleg(this.termek.cikkszam, this.mennyisegTextBox.Text)
				: Program.getPC().attarolasBeteszVanGongyoleg(this.termek.cikkszam, this.mennyisegTextBox.Text);
		}

		protected override string mentesKuldes(string datum, bool kellGongyoleg)
		{
			return Program.getPC().attarolasSaveTermek(this.mennyisegTextBox.Text, datum, this.termek.cikkszam, this.tarhely.tarhelyId, this.kiveszMod, !this.kiveszMod, kellGongyoleg);
		}

		/// <summary>
		/// A beolvasás a tárhelyé, amíg az nincs meg, utána a terméké.
		/// </summary>
		protected override void beolvasas(string vonalkod)
		{
			if (this.tarhely == null)
			{
				base.beolvasas(vonalkod);
			}
			else
			{
				this.termekTextBox.Text = vonalkod;
				this.termekKeres();
			}
		}

		private void termekTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.termekKeres();
			}
		}

		private void AttarolasRogzites_Load(object sender, EventArgs e)
		{
			this.tarhelyTextBox.Focus();
		}

		private void InitializeComponent()
		{
			this.termekLabel = cimke("Termék vonalkód:", 70);
			this.termekTextBox = mezo("termekTextBox", 70, true);
			this.nevLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.sorok(4, 158);
			// 
			// termekTextBox
			// 
			this.termekTextBox.TabIndex = 1;
			this.termekTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.termekTextBox_KeyDown);
			// 
			// nevLabel
			// 
			this.nevLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Location = new System.Drawing.Point(4, 104);
			this.nevLabel.Name = "nevLabel";
			this.nevLabel.Size = new System.Drawing.Size(472, 48);
			// 
			// tab order
			// 
			this.mennyisegTextBox.TabIndex = 2;
			this.mentesButton.TabIndex = 3;
			this.visszaButton.TabIndex = 4;
			// 
			// AttarolasRogzites
			// 
			this.Controls.Add(this.termekLabel);
			this.Controls.Add(this.termekTextBox);
			this.Controls.Add(this.nevLabel);
			this.Name = "AttarolasRogzites";
			this.Load += new System.EventHandler(this.AttarolasRogzites_Load);
			this.ResumeLayout(false);
		}
	}
}
