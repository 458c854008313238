using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// One order in the inspection task list.
    /// </summary>
    class EFVRendelesListaModel
    {
    }

    /// <summary>
    /// Reply envelope of the inspection task list: a type tag and the orders in DATA.
    /// </summary>
    class EFVRendelesListaWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<EFVRendelesListaModel> _DATA;

        public List<EFVRendelesListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
