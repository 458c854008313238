using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One business event header offered when document entry starts.
    /// </summary>
    class GazdasagiEsemenyFejModel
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
    /// Reply envelope of the business event list: a type tag and the headers in DATA.
    /// </summary>
    class GazdasagiEsemenyFejWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<GazdasagiEsemenyFejModel> _DATA;

        public List<GazdasagiEsemenyFejModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
