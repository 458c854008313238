using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// Item list of a customer order, for picking or for checking: a TYPE tag and the items in DATA.
    /// </summary>
    class VevoiRendelesEllenorzesCikkListaModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<VevoiRendelesEllenorzesCikkModel> _DATA;

        public List<VevoiRendelesEllenorzesCikkModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
