/*
 * Plugs the after-picking check into the generic EllenorzoLista base. It supplies the call that
 * fetches the order list, reads the orders out of that list, builds one row per order and opens
 * the lines of the chosen order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas_ellenorzes.Models;

namespace GalbeTro.raktar.kitarolas_ellenorzes
{
	/// <summary>
	/// A kitarolas utan ellenorizheto rendelesek (GET_KITAROLAS_ELLENORZES_LISTA). A megnyito
	/// elobb a loadRemote-ot hivja, es csak akkor mutatja a listat, ha az nem null. A kivalasztott
	/// rendeles (SELECT_KITAROLAS_ELLENORZES) tetelei a KitarolasEllenorzoCikkLista-ban jelennek meg.
	/// </summary>
	public class KitarolasEllenorzoLista : EllenorzoLista<KitarolasEllenorzesListaModel, KitarolasEllenorzesModel>
	{
		public KitarolasEllenorzoLista()
			: base("KitarolasEllenorzoLista", "Kitárolás ellenőrzés")
		{
		}

		protected override KitarolasEllenorzesListaModel lekerdez()
		{
			return Program.getPC().getKitarolasEllenorzesLista();
		}

		protected override List<KitarolasEllenorzesModel> rendelesei(KitarolasEllenorzesListaModel lista)
		{
			return lista.DATA;
		}

		protected override ListViewItem sor(KitarolasEllenorzesModel rendeles)
		{
			ListViewItem item = new ListViewItem(rendeles.vevo_rendeles_szam);
			item.SubItems.Add(rendeles.vevo_nev);
			item.SubItems.Add(rendeles.szallitasi_datum);
			// The row colour is built from the order's three colour parts. Color.FromArgb throws
			// if any part lies outside 0 to 255.
			item.BackColor = Color.FromArgb(rendeles.szinR, rendeles.szinG, rendeles.szinB);
			return item;
		}

		protected override bool tetelekMegnyitasa(KitarolasEllenorzesModel rendeles)
		{
			// The line list is fetched without naming an order. It is fetched only after the
			// selection has been sent and the current order has been stored in Program.
			Program.getPC().sendSelectKitarolasEllenorzes(rendeles);
			Program.setCurrentBF_id(rendeles.BF_id);
			Program.setCurrentVevoiRendelesSzam(rendeles.vevo_rendeles_szam);
			KitarolasEllenorzesCikkListaModel cikkek = Program.getPC().getKitarolasEllenorzesCikkLista();
			// If no line list comes back, the exit is still sent. Returning false tells the base
			// that the lines were not opened.
			if (cikkek == null)
			{
				Program.getPC().sendKilepesKitarolasEllenorzesCikk();
				return false;
			}
			new KitarolasEllenorzoCikkLista(cikkek).ShowDialog();
			return true;
		}
	}
}
