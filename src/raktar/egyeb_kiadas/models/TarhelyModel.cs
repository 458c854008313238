/*
 * Defines TarhelyModel, made of six string properties, and TarhelyWrapperModel, which pairs a TYPE
 * tag with a list of TarhelyModel in DATA. Every value, the quantity in mennyiseg included, is
 * kept as text with no checks. Each property, DATA too, stays null until set.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
    public class TarhelyModel
    {
        public TarhelyModel()
        {
        }

		private string _tarhelyId;
		public string tarhelyId{
			get { return _tarhelyId; }
			set { _tarhelyId = value; }
		}

		private string _sor;
		public string sor{
			get { return _sor; }
			set { _sor = value; }
		}

		private string _oszlop;
		public string oszlop{
			get { return _oszlop; }
			set { _oszlop = value; }
		}

		private string _szint;
		public string szint{
			get { return _szint; }
			set { _szint = value; }
		}

		/// <summary>
		/// Held as text, unlike the double quantity in RogzitettCikkModel, so parsing and range
		/// checks are left to the caller.
		/// </summary>
		private string _mennyiseg;
		public string mennyiseg{
			get { return _mennyiseg; }
			set { _mennyiseg = value; }
		}

		private string _tarhelyVonalkod;
		public string tarhelyVonalkod{
			get { return _tarhelyVonalkod; }
			set { _tarhelyVonalkod = value; }
		}
    }

    /// <summary>
    /// Reply envelope of the other-issue storage place list: a type tag and the places in DATA.
    /// </summary>
    class TarhelyWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TarhelyModel> _DATA;

        public List<TarhelyModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
