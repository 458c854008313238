using System.Collections.Generic;

namespace GalbeTro.raktar.egyeb_bevet.models
{
    /// <summary>
    /// Other storage place of an item during other receipts; a separate type from the egyeb_kiadas TarhelyModel.
    /// </summary>
    class TarhelyModel
    {
    }

    /// <summary>
    /// Reply envelope of the other-receipt storage place list: a type tag and the places in DATA.
    /// </summary>
    class TarhelyWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TarhelyModel> _DATA;

        public List<TarhelyModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
