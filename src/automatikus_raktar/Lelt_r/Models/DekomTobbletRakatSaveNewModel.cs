using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One row returned after saving a new surplus stack.
    /// </summary>
    class DekomTobbletRakatSaveNewModel
    {
        private string _rakat_id;

        public string rakat_id
        {
            get { return _rakat_id; }
            set { _rakat_id = value; }
        }
    }

    /// <summary>
    /// Reply envelope of saving a new surplus stack: a type tag, the rows in DATA and a message.
    /// </summary>
    class DekomTobbletRakatSaveNewWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<DekomTobbletRakatSaveNewModel> _DATA;

        public List<DekomTobbletRakatSaveNewModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
