namespace GalbeTro.VezetettKomissio.models
{
    /// <summary>
    /// One product being picked in guided picking: name, item number and quantities as text.
    /// </summary>
    class TermekFullModel
    {
        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _rendelt_mennyiseg;

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }

        private string _eddig_komissiozott_keszlet;

        public string eddig_komissiozott_keszlet
        {
            get { return _eddig_komissiozott_keszlet; }
            set { _eddig_komissiozott_keszlet = value; }
        }

        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }
    }

    /// <summary>
    /// Reply envelope of a guided picking product: a type tag, the product in DATA and an extra command with its message.
    /// </summary>
    class TermekFullModelWrapper
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TermekFullModel _DATA;

        public TermekFullModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _EXTRA_PARANCS;

        public string EXTRA_PARANCS
        {
            get { return _EXTRA_PARANCS; }
            set { _EXTRA_PARANCS = value; }
        }

        private string _EXTRA_MSG;

        public string EXTRA_MSG
        {
            get { return _EXTRA_MSG; }
            set { _EXTRA_MSG = value; }
        }
    }
}
