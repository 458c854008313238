using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One business event line type to choose from: its id and name.
    /// </summary>
    public class GazdasagiEsemenyTetelModel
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
    /// Reply envelope of the business event line types: a type tag and the lines in DATA.
    /// </summary>
    class GazdasagiEsemenyTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<GazdasagiEsemenyTetelModel> _DATA;

        public List<GazdasagiEsemenyTetelModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
