using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// Reply to closing a dispatch: a type tag and values such as MSG and REDIRECT by key in DATA.
    /// </summary>
    class SelectDispoEndModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private Dictionary<string, string> _DATA;

        public Dictionary<string, string> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
