using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// One storage place group of a tour.
    /// </summary>
    class TarhelyCsoportModel
    {
        private int _tarhelyCsoportId;

        public int tarhelyCsoportId
        {
            get { return _tarhelyCsoportId; }
            set { _tarhelyCsoportId = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the storage place groups of a tour: a type tag and the groups in DATA.
    /// </summary>
    class TarhelyCsoportModelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TarhelyCsoportModel> _DATA;

        public List<TarhelyCsoportModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
