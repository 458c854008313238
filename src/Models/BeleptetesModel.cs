using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// Login reply: a type tag, the user's rights in JOGOK and the session values by key in DATA.
    /// </summary>
    class BeleptetesModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private JOGOK _JOGOK;

        public JOGOK JOGOK
        {
            get { return _JOGOK; }
            set { _JOGOK = value; }
        }

        private Dictionary<string, string> _DATA;

        public Dictionary<string, string> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
