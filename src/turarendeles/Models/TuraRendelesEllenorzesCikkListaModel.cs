using System.Collections.Generic;

namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// Item list of a tour order to pick or check, read from the whole reply: a TYPE tag and the
    /// items in DATA.
    /// </summary>
    class TuraRendelesEllenorzesCikkListaModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TuraRendelesEllenorzesCikkModel> _DATA;

        public List<TuraRendelesEllenorzesCikkModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
