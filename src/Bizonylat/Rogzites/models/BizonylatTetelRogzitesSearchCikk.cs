using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One item found by name while entering a document line.
    /// </summary>
    class BizonylatTetelRogzitesSearchCikk
    {
        private string _cikkId;

        public string cikkId
        {
            get { return _cikkId; }
            set { _cikkId = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _vonalkod;

        public string vonalkod
        {
            get { return _vonalkod; }
            set { _vonalkod = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the item search by name: a type tag and the hits in DATA.
    /// </summary>
    class BizonylatTetelRogzitesSearchCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<BizonylatTetelRogzitesSearchCikk> _DATA;

        public List<BizonylatTetelRogzitesSearchCikk> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
