namespace GalbeTro.raktar.attarolas.models
{
    /// <summary>
    /// Product found by barcode while moving stock.
    /// </summary>
    class AttarolasTermek
    {
        private string m_cikkszam;
        private string m_nev;
        private string m_mennyiseg;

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
    }

    /// <summary>
    /// Reply envelope of the moving product lookup: a type tag and one product in DATA.
    /// </summary>
    class AttarolasTermekWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private AttarolasTermek _DATA;

        public AttarolasTermek DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
