using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One item on a document list; the name keeps the callers' "Gazdasai" spelling.
    /// </summary>
    class GazdasaiEsemenyBizonylatiListCikkModel
    {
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
