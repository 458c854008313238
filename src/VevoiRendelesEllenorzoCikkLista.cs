using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro
{
	/// <summary>
	/// A kivalasztott rendeles ellenorizendo tetelei. Egy sor (enter) vagy a termek vonalkodja
	/// (beirva + enter, vagy beolvasva) a termeket nyitja meg a VevoiRendelesEllenorzoCikkTermekView-ban;
	/// a beirt mennyisegre (VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD) a szerver a
	/// frissitett tetellistat kuldi vissza. Bezaraskor a szerver megkapja a kilepest
	/// (KILEPES_VEVOI_RENDELES_ELLENORZES_CIKK).
	/// </summary>
	class VevoiRendelesEllenorzoCikkLista : EllenorzoCikkLista<VevoiRendelesEllenorzesCikkModel, VevoiRendelesEllenorzesCikkTermekElemekModel>
	{
		public VevoiRendelesEllenorzoCikkLista(VevoiRendelesEllenorzesCikkListaModel cikkLista)
			: base("VevoiRendelesEllenorzoCikkLista", "Rend.", "Kisz.")
		{
			this.feltolt(cikkLista.DATA);
		}

		protected override ListViewItem sor(VevoiRendelesEllenorzesCikkModel cikk)
		{
			return ujSor(cikk.termek_nev, cikk.rendelt_mennyiseg, cikk.kiszedett_mennyiseg, cikk.kulonbseg, cikk.szinR, cikk.szinG, cikk.szinB);
		}

		protected override VevoiRendelesEllenorzesCikkTermekElemekModel termekLekerdezes(VevoiRendelesEllenorzesCikkModel cikk)
		{
			return Program.getPC().getVevoiRendelesEllenorzesTermek(cikk.BTE_id);
		}

		protected override VevoiRendelesEllenorzesCikkTermekElemekModel termekVonalkodra(string vonalkod)
		{
			return Program.getPC().getVevoiRendelesEllenorzesTermekByVonalkod(vonalkod);
		}

		/// <summary>
		/// A szerver valasza a mennyisegre a frissitett tetellista; ha nincs, a lista marad.
		/// </summary>
		protected override bool frissites(VevoiRendelesEllenorzoCikkTermekView termekView)
		{
			if (termekView.getUpdateModel() != null)
			{
				this.feltolt(termekView.getUpdateModel());
			}
			return true;
		}

		protected override void kilepes()
		{
			Program.getPC().sendKilepesVevoiRendelesEllenorzesCikk();
		}
	}
}
