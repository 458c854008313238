using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// Plain property bag for one surplus stack found during stocktaking. Every field is a string
    /// and starts null, so unset values stay null.
    /// </summary>
    public class DekomTobbletRakatInfoModel
    {
        string viszonylatkod;
        string rakatinfo;
        string cikkinfo;
        string rakatkeszid;

        /// <summary>
        /// Raktar viszonylatkodja
        /// </summary>
        public string rakat_vk { get { return this.viszonylatkod; } set { this.viszonylatkod = value; } }

        /// <summary>
        /// rakat info
        /// </summary>
        public string rakat_info { get { return this.rakatinfo; } set { this.rakatinfo = value; } }

        /// <summary>
        /// Article info and stack-ready id have no further checks; setters store whatever value
        /// they receive, including null or empty.
        /// </summary>
        public string cikk_info { get { return this.cikkinfo; } set { this.cikkinfo = value; } }
        public string rakatkesz_id { get { return this.rakatkeszid; } set { this.rakatkeszid = value; } }
    }

    /// <summary>
    /// Reply envelope of a surplus stack in DEKOM mode: a type tag, the stacks in DATA and a message.
    /// </summary>
    class DekomTobbletRakatInfoWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<DekomTobbletRakatInfoModel> _DATA;

        public List<DekomTobbletRakatInfoModel> DATA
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

    /// <summary>
    /// Reply envelope of a surplus stack in RAKAT mode: a type tag, the stacks in DATA and the stack-ready id in MSG.
    /// </summary>
    class DekomTobbletRakatInfoWrapperModel2
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<DekomTobbletRakatInfoModel> _DATA;

        public List<DekomTobbletRakatInfoModel> DATA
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
