using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// One tour to pick, with its place, picking date and row colour split into R, G and B, all as text.
    /// </summary>
    class Tura
    {
        private string _turaSzam;

        public string turaSzam
        {
            get { return _turaSzam; }
            set { _turaSzam = value; }
        }

        private string _turaNev;

        public string turaNev
        {
            get { return _turaNev; }
            set { _turaNev = value; }
        }

        private string _tarhely;

        public string tarhely
        {
            get { return _tarhely; }
            set { _tarhely = value; }
        }

        private string _kiszDatum;

        public string kiszDatum
        {
            get { return _kiszDatum; }
            set { _kiszDatum = value; }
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
    /// Reply envelope of the tour list: a type tag and the tours in DATA.
    /// </summary>
    class TuraWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<Tura> _DATA;

        public List<Tura> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
