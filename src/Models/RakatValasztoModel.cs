using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One stack to choose from: id, barcode, partner and document number, all as text.
    /// </summary>
    class RakatValasztoModel
    {
        private string _rakat_id;

        public string rakat_id
        {
            get { return _rakat_id; }
            set { _rakat_id = value; }
        }

        private string _rakat_vk;

        public string rakat_vk
        {
            get { return _rakat_vk; }
            set { _rakat_vk = value; }
        }

        private string _partner;

        public string partner
        {
            get { return _partner; }
            set { _partner = value; }
        }

        private string _bsz;

        public string bsz
        {
            get { return _bsz; }
            set { _bsz = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the stack choice: a type tag, the stacks in DATA and a message.
    /// </summary>
    class RakatValasztoWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<RakatValasztoModel> _DATA;

        public List<RakatValasztoModel> DATA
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
