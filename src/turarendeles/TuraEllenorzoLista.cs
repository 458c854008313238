/*
 * Lists the orders that can be checked and opens the items of the chosen one. Each row shows the
 * order number, customer name and delivery date, coloured with the order's own RGB values. Opening
 * an order sends the selection, stores its BF_id and order number in Program, and then fetches the
 * item list. Without that list no item screen opens; with it the item list runs as a modal dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.turarendeles.Models;

namespace GalbeTro.turarendeles
{
	/// <summary>
	/// A turas komissiozas ellenorizheto rendelesei (GET_TURA_ELLENORZES_LISTA). A megnyito elobb
	/// a loadRemote-ot hivja, es csak akkor mutatja a listat, ha az nem null. A kivalasztott
	/// rendeles (SELECT_TURA_ELLENORZES) tetelei a TuraEllenorzoCikkLista-ban jelennek meg.
	/// </summary>
	public class TuraEllenorzoLista : EllenorzoLista<TuraRendelesEllenorzesListaModel, TuraRendelesEllenorzesModel>
	{
		public TuraEllenorzoLista()
			: base("TuraEllenorzoLista", "Túra ellenőrzés")
		{
		}

		protected override TuraRendelesEllenorzesListaModel lekerdez()
		{
			return Program.getPC().getTuraRendelesEllenorzesLista();
		}

		protected override List<TuraRendelesEllenorzesModel> rendelesei(TuraRendelesEllenorzesListaModel lista)
		{
			return lista.DATA;
		}

		protected override ListViewItem sor(TuraRendelesEllenorzesModel rendeles)
		{
			ListViewItem item = new ListViewItem(rendeles.vevo_rendeles_szam);
			item.SubItems.Add(rendeles.vevo_nev);
			item.SubItems.Add(rendeles.szallitasi_datum);
			// Color.FromArgb throws ArgumentException if any of the three values is outside 0–255.
			item.BackColor = Color.FromArgb(rendeles.szinR, rendeles.szinG, rendeles.szinB);
			return item;
		}

		protected override bool tetelekMegnyitasa(TuraRendelesEllenorzesModel rendeles)
		{
			// The selection is sent before the item list is requested, so that request comes after
			// it.
			Program.getPC().sendSelectTuraRendelesEllenorzes(rendeles);
			Program.setCurrentBF_id(rendeles.BF_id);
			Program.setCurrentVevoiRendelesSzam(rendeles.vevo_rendeles_szam);
			TuraRendelesEllenorzesCikkListaModel cikkek = Program.getPC().getTuraRendelesEllenorzesCikkLista();
			// With no item list the exit request is still sent and false is returned. The BF_id
			// and order number set above stay in Program.
			if (cikkek == null)
			{
				Program.getPC().sendKilepesTuraRendelesEllenorzesCikk();
				return false;
			}
			// ShowDialog blocks until the item list is closed, so true is returned only after
			// that.
			new TuraEllenorzoCikkLista(cikkek).ShowDialog();
			return true;
		}
	}
}
