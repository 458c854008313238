using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// One line of a tour to pick: the item, the quantity to pick and already picked, its place
    /// and the row colour split into R, G and B, all as text.
    /// </summary>
    class KitarolasTuraTetel
    {
        private string _cikkId;

        public string cikkId
        {
            get { return _cikkId; }
            set { _cikkId = value; }
        }

        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }

        private string _kiszedettMennyiseg;

        public string kiszedettMennyiseg
        {
            get { return _kiszedettMennyiseg; }
            set { _kiszedettMennyiseg = value; }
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
    /// Reply envelope of the tour lines to pick, returned whole to the caller.
    /// </summary>
    class KitarolasTuraTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<KitarolasTuraTetel> _DATA;

        public List<KitarolasTuraTetel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
