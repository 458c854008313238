using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One row of a message reply; only the storage place id is read.
    /// </summary>
    class MSGModelDataModel
    {
        private string _th_id;

        public string th_id
        {
            get { return _th_id; }
            set { _th_id = value; }
        }
    }

    /// <summary>
    /// Reply envelope with a message and rows in DATA, used to confirm another storage place.
    /// </summary>
    class MSGModelDataWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<MSGModelDataModel> _DATA;

        public List<MSGModelDataModel> DATA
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
