using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One storage position offered when a received stack is put away.
    /// </summary>
    class AtvetPozKivalasztasModel
    {
        private string _th_id;

        public string th_id
        {
            get { return _th_id; }
            set { _th_id = value; }
        }

        private string _sor;

        public string sor
        {
            get { return _sor; }
            set { _sor = value; }
        }

        private string _poz;

        public string poz
        {
            get { return _poz; }
            set { _poz = value; }
        }

        private string _em;

        public string em
        {
            get { return _em; }
            set { _em = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the put-away position list: a type tag, the positions in DATA and a message.
    /// </summary>
    class AtvetPozKivalasztasWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AtvetPozKivalasztasModel> _DATA;

        public List<AtvetPozKivalasztasModel> DATA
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
