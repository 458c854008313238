using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One item on a document list; the name keeps the callers' "Gazdasai" spelling.
    /// </summary>
    class GazdasaiEsemenyBizonylatiListCikkModel
    {
        private string _cikkId;

        public string cikkId
        {
            get { return _cikkId; }
            set { _cikkId = value; }
        }

        private string _megnevezes;

        public string megnevezes
        {
            get { return _megnevezes; }
            set { _megnevezes = value; }
        }

        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }

        private string _mee;

        public string mee
        {
            get { return _mee; }
            set { _mee = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the items of a document list: a type tag and the items in DATA.
    /// </summary>
    class GazdasaiEsemenyBizonylatiListCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<GazdasaiEsemenyBizonylatiListCikkModel> _DATA;

        public List<GazdasaiEsemenyBizonylatiListCikkModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
