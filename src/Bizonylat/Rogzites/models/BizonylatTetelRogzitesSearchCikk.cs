using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One item found by name while entering a document line.
    /// </summary>
    class BizonylatTetelRogzitesSearchCikk
    {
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
