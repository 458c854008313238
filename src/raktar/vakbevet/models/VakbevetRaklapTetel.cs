/*
 * Defines a record of seven string properties and an envelope pairing a TYPE tag with a list of
 * those records in DATA. Every value, the quantity in mennyiseg and szavatossagi_datum included,
 * is held as text with no checks. Each property stays null until set.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro.raktar.vakbevet.models
{
    public class VakbevetRaklapTetel
    {
        public VakbevetRaklapTetel()
        {
        }

		private string _cikkszam;

		public string cikkszam
		{
			get { return _cikkszam; }
			set { _cikkszam = value; }
		}

		private string _nev;

		public string nev
		{
			get { return _nev; }
			set { _nev = value; }
		}

		private string _mennyiseg;

		public string mennyiseg
		{
			get { return _mennyiseg; }
			set { _mennyiseg = value; }
		}

		private string _raklap;

		public string raklap
		{
			get { return _raklap; }
			set { _raklap = value; }
		}

		private string _raklapVk;

		public string raklapVk
		{
			get { return _raklapVk; }
			set { _raklapVk = value; }
		}

		/// <summary>
		/// Kept as a string, so its format is whatever was assigned; nothing here parses it or
		/// compares it as a date.
		/// </summary>
		private string _szavatossagi_datum;

	    public string szavatossagi_datum
	    {
	        get { return _szavatossagi_datum; }
	        set { _szavatossagi_datum = value; }
	    }

		private string _pdakId;

		public string pdakId
		{
			get { return _pdakId; }
			set { _pdakId = value; }
		}
	}

    /// <summary>
    /// Reply envelope of the lines on a blind-receipt pallet: a type tag and the lines in DATA.
    /// </summary>
    class VakbevetRaklapTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// May be null or empty, so callers must check before iterating.
        /// </summary>
        private List<VakbevetRaklapTetel> _DATA;

        public List<VakbevetRaklapTetel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
