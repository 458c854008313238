/*
 * Records putting one received product from a pallet into a location, on top of the TarhelyRogzito
 * base. The constructor stores the document and pallet ids and the item, and fills the labels.
 * Load lists the product's other locations. The overrides supply the location lookup, the item's
 * dates, the packaging check and the save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.betarolas.models;

namespace GalbeTro.raktar.betarolas
{
	/// <summary>
	/// A raklap egy termékének betárolása: tárhely vonalkód (BETAROLAS_GET_TERMEK_TARHELY), mennyiség,
	/// több szavatossági dátum esetén a DatumValaszto, göngyöleg kérdés (BETAROLAS_VAN_GONGYOLEG), majd
	/// BETAROLAS_SAVE_TERMEK. A termék más tárhelyei (BETAROLAS_GET_MASIK_TARHELY) a listában látszanak.
	/// Sikeres mentés után bezárul.
	/// </summary>
	internal class BetarolasRogzites : TarhelyRogzito
	{
		private string bizonylatId;
		private string raklapId;
		/// <summary>
		/// Must not be null, because the constructor reads its name, number and quantity right
		/// away.
		/// </summary>
		private BetarolasRogzitesTetel termek;
		private BetarolasRogzitesTetelRaklap tarhely;
		private Label nevLabel;
		private Label cikkszamLabel;

		public BetarolasRogzites(string bizonylatId, string raklapId, BetarolasRogzitesTetel termek)
		{
			this.bizonylatId = bizonylatId;
			this.raklapId = raklapId;
			this.termek = termek;
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
			this.nevLabel.Text = termek.nev;
			this.cikkszamLabel.Text = "Cikkszám: " + termek.cikkszam + "   Raklapon: " + termek.mennyiseg;
		}

		protected override string tarhelyBetoltes(string vonalkod)
		{
			// A failed lookup leaves tarhely null; the sor-oszlop-szint text, e.g. '2-5-1', is
			// returned only on success.
			this.tarhely = Program.getPC().betarolasGetTermekTarhely(vonalkod);
			return this.tarhely == null ? null : this.tarhely.sor + "-" + this.tarhely.oszlop + "-" + this.tarhely.szint;
		}

		/// <summary>
		/// A termek szavatossagi datumai.
		/// </summary>
		protected override List<string> datumok()
		{
			return this.termek.datumok;
		}

		protected override string vanGongyoleg()
		{
			return Program.getPC().betarolasVanGongyoleg(this.termek.cikkszam, this.mennyisegTextBox.Text);
		}

		protected override string mentesKuldes(string datum, bool kellGongyoleg)
		{
			// Sends the document and pallet ids from the constructor along with the loaded
			// location's id.
			return Program.getPC().betarolasSaveTermek(this.mennyisegTextBox.Text, datum, this.termek.cikkszam, this.bizonylatId, this.raklapId, this.tarhely.tarhelyId, kellGongyoleg);
		}

		private void BetarolasRogzites_Load(object sender, EventArgs e)
		{
			object lista = Program.getPC().getBetarolasTarhelyek(this.termek.cikkszam);
			// A null reply simply leaves the list empty.
			if (lista != null)
			{
				foreach (TarhelyModel t in (List<TarhelyModel>)lista)
				{
					this.masikTarhely(t.sor, t.oszlop, t.szint, t.mennyiseg);
				}
			}
			this.tarhelyTextBox.Focus();
		}

		private void InitializeComponent()
		{
			this.nevLabel = new System.Windows.Forms.Label();
			this.cikkszamLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.sorok(88, 154);
			// 
			// nevLabel
			// 
			this.nevLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Location = new System.Drawing.Point(4, 4);
			this.nevLabel.Name = "nevLabel";
			this.nevLabel.Size = new System.Drawing.Size(472, 50);
			// 
			// cikkszamLabel
			// 
			this.cikkszamLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.cikkszamLabel.Location = new System.Drawing.Point(4, 58);
			this.cikkszamLabel.Name = "cikkszamLabel";
			this.cikkszamLabel.Size = new System.Drawing.Size(472, 24);
			// 
			// tab order
			// 
			this.mennyisegTextBox.TabIndex = 1;
			this.mentesButton.TabIndex = 2;
			this.visszaButton.TabIndex = 3;
			// 
			// BetarolasRogzites
			// 
			this.Controls.Add(this.nevLabel);
			this.Controls.Add(this.cikkszamLabel);
			this.Name = "BetarolasRogzites";
			this.Text = "Betárolás";
			this.Load += new System.EventHandler(this.BetarolasRogzites_Load);
			this.ResumeLayout(false);
		}
	}
}
