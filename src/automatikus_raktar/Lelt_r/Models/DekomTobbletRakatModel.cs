using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One surplus stack listed for decommissioning.
    /// </summary>
    class DekomTobbletRakatModel
    {
    }

    /// <summary>
    /// Reply envelope of the surplus stack list: a type tag and the stacks in DATA.
    /// </summary>
    class DekomTobbletRakatWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<DekomTobbletRakatModel> _DATA;

        public List<DekomTobbletRakatModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }

    /// <summary>
    /// Reply envelope for a surplus stack barcode that matched several stacks, or an error.
    /// </summary>
    class DekomTobbletRakatMultiWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }
    }
}
