using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Other storage place of an item during put-away; a separate type from the attarolas TarhelyModel.
    /// </summary>
    class TarhelyModel
    {
    }

    /// <summary>
    /// Reply envelope of the put-away storage place list: a type tag and the places in DATA.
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
