using System.Collections.Generic;

namespace GalbeTro.raktar.vakbevet.models
{
    /// <summary>
    /// Item found by name search during blind receipt: item number and name.
    /// </summary>
    public class VakbevetRogzitesSearchCikk
    {
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _megnevezes;

        public string megnevezes
        {
            get { return _megnevezes; }
            set { _megnevezes = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the blind-receipt item name search: a type tag and the items in DATA.
    /// </summary>
    class VakbevetRogzitesSearchCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<VakbevetRogzitesSearchCikk> _DATA;

        public List<VakbevetRogzitesSearchCikk> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
