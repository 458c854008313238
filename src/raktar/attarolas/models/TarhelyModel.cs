/*
 * Two mutable data holders with no validation: TarhelyModel keeps six text values, and
 * TarhelyWrapperModel pairs a TYPE string with a list of TarhelyModel entries in DATA. The wrapper
 * has no access modifier, so it is internal to the assembly, while the entry class is public.
 */
#region

using System.Collections.Generic;

#endregion

namespace GalbeTro.raktar.attarolas.models {
    public class TarhelyModel {
        /// <summary>
        /// These private fields are read and written only through the matching properties below.
        /// </summary>
        private string _tarhelyId;
        private string _sor;
        private string _oszlop;
        private string _szint;
        private string _mennyiseg;
        private string _tarhelyVonalkod;

        public string tarhelyId {
            get { return _tarhelyId; }
            set { _tarhelyId = value; }
        }

        public string sor {
            get { return _sor; }
            set { _sor = value; }
        }

        public string oszlop {
            get { return _oszlop; }
            set { _oszlop = value; }
        }

        public string szint {
            get { return _szint; }
            set { _szint = value; }
        }

        /// <summary>
        /// Stored as text like the other fields, so comparing or summing quantities needs parsing
        /// first.
        /// </summary>
        public string mennyiseg {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }

        public string tarhelyVonalkod {
            get { return _tarhelyVonalkod; }
            set { _tarhelyVonalkod = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the other storage places of an item: a type tag and the places in DATA.
    /// </summary>
    class TarhelyWrapperModel {
        private string _TYPE;

        public string TYPE {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// Null until DATA is assigned, so iterating an unset wrapper throws a
        /// NullReferenceException.
        /// </summary>
        private List<TarhelyModel> _DATA;

        public List<TarhelyModel> DATA {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
