using System.Collections.Generic;

namespace GalbeTro.raktar.attarolas.models
{
    /// <summary>
    /// One item available for moving between locations.
    /// </summary>
    class AttarolasCikk
    {
    }

    /// <summary>
    /// Reply envelope of the moving item list: a type tag and the items in DATA.
    /// </summary>
    class AttarolasCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AttarolasCikk> _DATA;

        public List<AttarolasCikk> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
