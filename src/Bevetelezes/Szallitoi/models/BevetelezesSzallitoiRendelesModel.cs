using System.Collections.Generic;

namespace GalbeTro.Bevetelezes.Szallitoi.models
{
    /// <summary>
    /// One supplier order in the list offered for goods receipt.
    /// </summary>
    class BevetelezesSzallitoiRendelesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }

        private string _szallito_rendeles_szam;

        public string szallito_rendeles_szam
        {
            get { return _szallito_rendeles_szam; }
            set { _szallito_rendeles_szam = value; }
        }

        private string _szallito_nev;

        public string szallito_nev
        {
            get { return _szallito_nev; }
            set { _szallito_nev = value; }
        }

        private string _szallitasi_datum;

        public string szallitasi_datum
        {
            get { return _szallitasi_datum; }
            set { _szallitasi_datum = value; }
        }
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
