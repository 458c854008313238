using System.Collections.Generic;

namespace GalbeTro.raktar.egyeb_bevet.models
{
    /// <summary>
    /// One line of an other-receipt document.
    /// </summary>
    class BizonylatTetel
    {
    }

    /// <summary>
    /// Reply envelope of the other-receipt document lines: a type tag and the lines in DATA.
    /// </summary>
    class BizonylatTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<BizonylatTetel> _DATA;

        public List<BizonylatTetel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
