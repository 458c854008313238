using System.Collections.Generic;

namespace GalbeTro.Bevetelezes.Szallitoi.models
{
    /// <summary>
    /// One supplier order in the list offered for goods receipt.
    /// </summary>
    class BevetelezesSzallitoiRendelesModel
    {
    }

    /// <summary>
    /// Reply envelope of the supplier order list: a type tag and the orders in DATA.
    /// </summary>
    class BevetelezesSzallitoiRendelesWrapperModels
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<BevetelezesSzallitoiRendelesModel> _DATA;

        public List<BevetelezesSzallitoiRendelesModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
