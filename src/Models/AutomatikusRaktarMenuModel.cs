using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One entry of the automated warehouse menu sent by the server.
    /// </summary>
    class AutomatikusRaktarMenuModel
    {
    }

    /// <summary>
    /// Reply envelope of the automated warehouse menu: a type tag and the entries in DATA.
    /// </summary>
    class AutomatikusRaktarMenuWrapperModels
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AutomatikusRaktarMenuModel> _DATA;

        public List<AutomatikusRaktarMenuModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
