using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// One picking line of an item on a tour.
    /// </summary>
    class JavitLista
    {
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
