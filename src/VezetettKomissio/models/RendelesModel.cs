using System.Collections.Generic;

namespace GalbeTro.VezetettKomissio.models
{
    /// <summary>
    /// One order in the guided picking list: ids, customer, delivery date and row colour, all as text.
    /// </summary>
    class RendelesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }

        private string _vevo_rendeles_szam;

        public string vevo_rendeles_szam
        {
            get { return _vevo_rendeles_szam; }
            set { _vevo_rendeles_szam = value; }
        }

        private string _vevo_nev;

        public string vevo_nev
        {
            get { return _vevo_nev; }
            set { _vevo_nev = value; }
        }

        private string _szallitasi_datum;

        public string szallitasi_datum
        {
            get { return _szallitasi_datum; }
            set { _szallitasi_datum = value; }
        }

        private string _szinG;

        public string szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        private string _szinB;

        public string szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }

        private string _szinR;

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the guided picking order list: a type tag and the orders in DATA.
    /// </summary>
    class RendelesWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<RendelesModel> _DATA;

        public List<RendelesModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
