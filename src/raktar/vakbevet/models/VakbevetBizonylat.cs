/*
 * Plain data holder for one blind-receipt document: id, document number, partner and date, all
 * kept as text with no checks in the setters.
 */
namespace GalbeTro.raktar.vakbevet.models
{
    /// <summary>
    /// One open blind-receipt document.
    /// </summary>
    class VakbevetBizonylat
    {
        private string _bizonylatId;

        public string bizonylatId
        {
            get { return _bizonylatId; }
            set { _bizonylatId = value; }
        }

        private string _bizonylatSzam;

        public string bizonylatSzam
        {
            get { return _bizonylatSzam; }
            set { _bizonylatSzam = value; }
        }

        private string _partner;

        public string partner
        {
            get { return _partner; }
            set { _partner = value; }
        }

        /// <summary>
        /// The date is stored as the string it was given; nothing here parses it.
        /// </summary>
        private string _datum;

        public string datum
        {
            get { return _datum; }
            set { _datum = value; }
        }
    }
}
