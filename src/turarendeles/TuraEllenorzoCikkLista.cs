using System;
using System.Windows.Forms;
using GalbeTro.turarendeles.Models;

namespace GalbeTro.turarendeles
{
	/// <summary>
	/// A kivalasztott rendeles ellenorizendo tetelei. Egy sor (enter) vagy a termek vonalkodja
	/// (beirva + enter, vagy beolvasva) a termeket nyitja meg a VevoiRendelesEllenorzoCikkTermekView-ban;
	/// a beirt mennyiseg (TURA_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD) utan a lista ujratoltodik.
	/// Bezaraskor a szerver megkapja a kilepest (KILEPES_TURA_ELLENORZES_CIKK).
	/// </summary>
	class TuraEllenorzoCikkLista : EllenorzoCikkLista<TuraRendelesEllenorzesCikkModel, TuraRendelesEllenorzesCikkTermekElemekModel>
	{
		public TuraEllenorzoCikkLista(TuraRendelesEllenorzesCikkListaModel cikkLista)
			: base("TuraEllenorzoCikkLista", "Rend.", "Kisz.")
		{
			this.feltolt(cikkLista.DATA);
		}

		protected override ListViewItem sor(TuraRendelesEllenorzesCikkModel cikk)
		{
			return ujSor(cikk.termek_nev, cikk.rendelt_mennyiseg, cikk.kiszedett_mennyiseg, cikk.kulonbseg, cikk.szinR, cikk.szinG, cikk.szinB);
		}

		protected override TuraRendelesEllenorzesCikkTermekElemekModel termekLekerdezes(TuraRendelesEllenorzesCikkModel cikk)
		{
			return Program.getPC().getTuraRendelesEllenorzesTermek(cikk.BTE_id);
		}

		protected override TuraRendelesEllenorzesCikkTermekElemekModel termekVonalkodra(string vonalkod)
		{
			return Program.getPC().getTuraRendelesEllenorzesTermekByVonalkod(vonalkod);
		}

		protected override Action<double, double, int, string> mennyisegKuldes()
		{
			return Program.getPC().sendTuraRendelesEllenorzesCikkTermekKivalasztottMennyiseg;
		}

		protected override bool frissites(VevoiRendelesEllenorzoCikkTermekView termekView)
		{
			// Ha mar nincs ellenorizheto tetel, vissza a rendelesekhez.
			TuraRendelesEllenorzesCikkListaModel cikkLista = Program.getPC().getTuraRendelesEllenorzesCikkLista();
			if (cikkLista != null)
			{
				this.feltolt(cikkLista.DATA);
			}
			return cikkLista != null;
		}

		protected override void kilepes()
		{
			Program.getPC().sendKilepesTuraRendelesEllenorzesCikk();
		}
	}
}
