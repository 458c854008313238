using System;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas_ellenorzes.Models;

namespace GalbeTro.raktar.kitarolas_ellenorzes
{
	/// <summary>
	/// A kivalasztott rendeles ellenorizendo tetelei. Egy sor (enter) vagy a termek vonalkodja
	/// (beirva + enter, vagy beolvasva) a termeket nyitja meg a VevoiRendelesEllenorzoCikkTermekView-ban;
	/// a beirt mennyiseg (KITAROLAS_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD) utan a lista ujratoltodik.
	/// Bezaraskor a szerver megkapja a kilepest (KILEPES_KITAROLAS_ELLENORZES_CIKK).
	/// </summary>
	class KitarolasEllenorzoCikkLista : EllenorzoCikkLista<KitarolasEllenorzesCikkModel, KitarolasEllenorzesCikkTermekElemekModel>
	{
		public KitarolasEllenorzoCikkLista(KitarolasEllenorzesCikkListaModel cikkLista)
			: base("KitarolasEllenorzoCikkLista", "Kisz.", "Ell.")
		{
			this.feltolt(cikkLista.DATA);
		}

		protected override ListViewItem sor(KitarolasEllenorzesCikkModel cikk)
		{
			return ujSor(cikk.termek_nev, cikk.kiszedett, cikk.ellenorzott, cikk.kulonbseg, cikk.szinR, cikk.szinG, cikk.szinB);
		}

		protected override KitarolasEllenorzesCikkTermekElemekModel termekLekerdezes(KitarolasEllenorzesCikkModel cikk)
		{
			return Program.getPC().getKitarolasEllenorzesTermek(cikk.BTE_id);
		}

		protected override KitarolasEllenorzesCikkTermekElemekModel termekVonalkodra(string vonalkod)
		{
			return Program.getPC().getKitarolasEllenorzesTermekByVonalkod(vonalkod);
		}

		protected override Action<double, double, int, string> mennyisegKuldes()
		{
			return Program.getPC().sendKitarolasEllenorzesCikkTermekKivalasztottMennyiseg;
		}

		protected override bool frissites(VevoiRendelesEllenorzoCikkTermekView termekView)
		{
			// Ha mar nincs ellenorizheto tetel, vissza a rendelesekhez.
			KitarolasEllenorzesCikkListaModel cikkLista = Program.getPC().getKitarolasEllenorzesCikkLista();
			if (cikkLista != null)
			{
				this.feltolt(cikkLista.DATA);
			}
			return cikkLista != null;
		}

		protected override void kilepes()
		{
			Program.getPC().sendKilepesKitarolasEllenorzesCikk();
		}
	}
}
