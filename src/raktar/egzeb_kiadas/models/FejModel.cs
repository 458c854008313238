using System.Collections.Generic;

namespace GalbeTro.raktar.egzeb_kiadas.models
{
    /// <summary>
    /// Plain holder with no logic; both values stay null until set.
    /// </summary>
    class FejModel
    {
        public string id { get; set; }
        public string nev { get; set; }
    }

    /// <summary>
    /// Reply envelope of the other-issue header list: a type tag and the headers in DATA.
    /// </summary>
    class FejModelWrapper
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<FejModel> _DATA;

        public List<FejModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
