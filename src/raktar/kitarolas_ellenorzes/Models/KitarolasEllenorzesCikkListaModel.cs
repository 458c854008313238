/*
 * An envelope pairing a TYPE tag with a list of KitarolasEllenorzesCikkModel items in DATA.
 * Neither property is checked, and both stay null until set.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas_ellenorzes.Models
{
	public class KitarolasEllenorzesCikkListaModel
	{
		public KitarolasEllenorzesCikkListaModel()
		{
		}

		private string _TYPE;

		public string TYPE
		{
			get { return _TYPE; }
			set { _TYPE = value; }
		}

		private List<KitarolasEllenorzesCikkModel> _DATA;

		public List<KitarolasEllenorzesCikkModel> DATA
		{
			get { return _DATA; }
			set { _DATA = value; }
		}
	}
}
