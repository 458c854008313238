using System.Collections.Generic;

namespace GalbeTro.Kassza.models
{
    /// <summary>
    /// One item looked up at the till, by barcode or by name.
    /// </summary>
    public class CikkModel
    {
    }

    /// <summary>
    /// Reply envelope of the till lookup by barcode: a type tag and one item in DATA.
    /// </summary>
    class CikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private CikkModel _DATA;

        public CikkModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the till lookup by name: a type tag and the matching items in DATA.
    /// </summary>
    class CikkByNevWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<CikkModel> _DATA;

        public List<CikkModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
