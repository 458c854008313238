using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// List of customer orders waiting for checking: a TYPE tag and the orders in DATA.
    /// </summary>
    class VevoiRendelesEllenorzesListaModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<VevoiRendelesEllenorzesModel> _DATA;

        public List<VevoiRendelesEllenorzesModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
