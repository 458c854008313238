using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// One picking line of an item on a tour.
    /// </summary>
    class JavitLista
    {
        private string _tarhelyId;

        public string tarhelyId
        {
            get { return _tarhelyId; }
            set { _tarhelyId = value; }
        }

        private string _tarhely;

        public string tarhely
        {
            get { return _tarhely; }
            set { _tarhely = value; }
        }

        private string _szavatossagiNap;

        public string szavatossagiNap
        {
            get { return _szavatossagiNap; }
            set { _szavatossagiNap = value; }
        }

        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the picking lines of an item: a type tag and the lines in DATA.
    /// </summary>
    class JavitListaWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<JavitLista> _DATA;

        public List<JavitLista> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
