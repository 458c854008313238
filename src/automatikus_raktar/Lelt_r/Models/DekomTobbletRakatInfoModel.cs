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
}
