/*
 * Supplies the order-specific steps of the generic check list: where the order list comes from,
 * which part of it holds the orders, how one order becomes a row, and what happens when an order
 * is opened. Opening an order changes the server's selection and Program's current order before
 * the item list is fetched.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro
{
	/// <summary>
	/// Az ellenorizheto vevoi rendelesek (GET_VEVOI_RENDELES_ELLENORZES_LISTA). A megnyito elobb a
	/// loadRemote-ot hivja, es csak akkor mutatja a listat, ha az nem null. A kivalasztott rendeles
	/// (SELECT_VEVOI_RENDELES_ELLENORZES) tetelei a VevoiRendelesEllenorzoCikkLista-ban jelennek meg.
	/// </summary>
	class VevoiRendelesEllenorzoLista : EllenorzoLista<VevoiRendelesEllenorzesListaModel, VevoiRendelesEllenorzesModel>
	{
		public VevoiRendelesEllenorzoLista()
			: base("VevoiRendelesEllenorzoLista", "Vevői rendelés ellenőrzés")
		{
		}

		protected override VevoiRendelesEllenorzesListaModel lekerdez()
		{
			return Program.getPC().getVevoiRendelesEllenorzesLista();
		}

		protected override List<VevoiRendelesEllenorzesModel> rendelesei(VevoiRendelesEllenorzesListaModel lista)
		{
			return lista.DATA;
		}

		protected override ListViewItem sor(VevoiRendelesEllenorzesModel rendeles)
		{
			ListViewItem item = new ListViewItem(rendeles.vevo_rendeles_szam);
			item.SubItems.Add(rendeles.vevo_nev);
			item.SubItems.Add(rendeles.szallitasi_datum);
			// Row colour comes from the server's RGB values; Color.FromArgb throws
			// ArgumentException if any of them is outside 0 to 255.
			item.BackColor = Color.FromArgb(rendeles.szinR, rendeles.szinG, rendeles.szinB);
			return item;
		}

		protected override bool tetelekMegnyitasa(VevoiRendelesEllenorzesModel rendeles)
		{
			// The server is told of the selection, and the current order id and number are stored,
			// before the item list is requested.
			Program.getPC().sendSelectVevoiRendelesEllenorzes(rendeles);
			Program.setCurrentBF_id(rendeles.BF_id);
			Program.setCurrentVevoiRendelesSzam(rendeles.vevo_rendeles_szam);
			VevoiRendelesEllenorzesCikkListaModel cikkek = Program.getPC().getVevoiRendelesEllenorzesCikkLista();
			// With no item list, the exit message is still sent and false goes back to the base
			// class, so no item screen opens.
			if (cikkek == null)
			{
				Program.getPC().sendKilepesVevoiRendelesEllenorzesCikk();
				return false;
			}
			// ShowDialog blocks until the item list is closed; only then is true returned.
			new VevoiRendelesEllenorzoCikkLista(cikkek).ShowDialog();
			return true;
		}
	}
}
