using System.Collections.Generic;

namespace GalbeTro.Leltar.Leltar.models
{
    /// <summary>
    /// One item found during stocktaking, by barcode, item number or name.
    /// </summary>
    class LeltarCikk
    {
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the stocktaking item search: a type tag and the items in DATA.
    /// </summary>
    class LeltarCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<LeltarCikk> _DATA;

        public List<LeltarCikk> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
