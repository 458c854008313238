using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One surplus stack listed for decommissioning.
    /// </summary>
    class DekomTobbletRakatModel
    {
        private string _rakatkesz_id;

        public string rakatkesz_id
        {
            get { return _rakatkesz_id; }
            set { _rakatkesz_id = value; }
        }

        private string _cikk;

        public string cikk
        {
            get { return _cikk; }
            set { _cikk = value; }
        }

        private string _cikk_nev;

        public string cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }

        private string _menny;

        public string menny
        {
            get { return _menny; }
            set { _menny = value; }
        }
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

        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }

        private List<DekomTobbletRakatModel> _DATA;

        public List<DekomTobbletRakatModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
