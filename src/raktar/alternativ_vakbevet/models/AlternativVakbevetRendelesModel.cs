using System.Collections.Generic;

namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    /// <summary>
    /// One supplier order offered for alternative blind receipt, with its row colour split into R, G and B, all as text.
    /// </summary>
    public class AlternativVakbevetRendelesModel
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

        private string _tarhely;

        public string tarhely
        {
            get { return _tarhely; }
            set { _tarhely = value; }
        }

        private string _szinR;

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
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
    }

    /// <summary>
    /// Reply envelope of the alternative blind-receipt order list: a type tag and the orders in DATA.
    /// </summary>
    class AlternativVakbevetRendelesWrapperModels
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AlternativVakbevetRendelesModel> _DATA;

        public List<AlternativVakbevetRendelesModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
