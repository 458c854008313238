using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One order in the automated warehouse order list.
    /// </summary>
    class AutRaktarRendelesekListaModel
    {
    }

    /// <summary>
    /// Reply envelope of the automated warehouse order list: a type tag and the orders in DATA.
    /// </summary>
    class AutRaktarRendelesekListaWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AutRaktarRendelesekListaModel> _DATA;

        public List<AutRaktarRendelesekListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
