using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One storage position offered when a received stack is put away.
    /// </summary>
    class AtvetPozKivalasztasModel
    {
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
