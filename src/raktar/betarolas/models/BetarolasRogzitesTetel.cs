using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Product found by barcode while putting a pallet away.
    /// </summary>
    class BetarolasRogzitesTetel
    {
        private string m_cikkszam;
        private string m_nev;
        private string m_mennyiseg;
        private List<string> m_datumok;

        public string cikkszam
        {
            get { return this.m_cikkszam; }
            set { this.m_cikkszam = value; }
        }
        public string nev
        {
            get { return this.m_nev; }
            set { this.m_nev = value; }
        }
        public string mennyiseg
        {
            get { return this.m_mennyiseg; }
            set { this.m_mennyiseg = value; }
        }
        public List<string> datumok
        {
            get { return this.m_datumok; }
            set { this.m_datumok = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the put-away product lookup: a type tag and one product in DATA.
    /// </summary>
    class BetarolasRogzitesTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private BetarolasRogzitesTetel _DATA;

        public BetarolasRogzitesTetel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
