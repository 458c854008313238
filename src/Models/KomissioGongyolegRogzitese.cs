/*
 * Carries one packaging line as read from a barcode reply, plus the wrapper that delivers it.
 * Every field is a plain string property with a backing field, so ids, dates, prices and
 * quantities all reach callers as text and must be parsed wherever numbers or dates are needed.
 * Nothing here validates or converts them. The wrapper's DATA is a single line, not a list.
 */
namespace GalbeTro.Models
{
    /// <summary>
    /// Packaging line found by barcode during picking; prices and quantities are kept as text.
    /// </summary>
    class KomissioGongyolegRogzitese
    {
        private string _bizonylatId;

        public string bizonylatId
        {
            get { return _bizonylatId; }
            set { _bizonylatId = value; }
        }

        /// <summary>
        /// Held as text with no date parsing here, so its format is whatever the reply holds.
        /// </summary>
        private string _szavatossagiIdo;

        public string szavatossagiIdo
        {
            get { return _szavatossagiIdo; }
            set { _szavatossagiIdo = value; }
        }

        private string _updatee;

        public string updatee
        {
            get { return _updatee; }
            set { _updatee = value; }
        }

        /// <summary>
        /// Ids here are text, so comparing them as strings treats "7" and "07" as different values.
        /// </summary>
        private string _gazdasaiEsemenyTetelId;

        public string gazdasaiEsemenyTetelId
        {
            get { return _gazdasaiEsemenyTetelId; }
            set { _gazdasaiEsemenyTetelId = value; }
        }

        private string _cikkId;

        public string cikkId
        {
            get { return _cikkId; }
            set { _cikkId = value; }
        }

        private string _megnevezes;

        public string megnevezes
        {
            get { return _megnevezes; }
            set { _megnevezes = value; }
        }

        /// <summary>
        /// arTipusKod and eladasiArTipus are separate strings, and this class does not tie one to
        /// the other.
        /// </summary>
        private string _arTipusKod;

        public string arTipusKod
        {
            get { return _arTipusKod; }
            set { _arTipusKod = value; }
        }

        private string _meeKod;

        public string meeKod
        {
            get { return _meeKod; }
            set { _meeKod = value; }
        }

        private string _mee;

        public string mee
        {
            get { return _mee; }
            set { _mee = value; }
        }

        /// <summary>
        /// Net and gross values are separate fields; nothing in this class derives one from the
        /// other or checks that they agree.
        /// </summary>
        private string _bizonylatiAlapArNetto;

        public string bizonylatiAlapArNetto
        {
            get { return _bizonylatiAlapArNetto; }
            set { _bizonylatiAlapArNetto = value; }
        }

        private string _bizonylatiAlapArBrutto;

        public string bizonylatiAlapArBrutto
        {
            get { return _bizonylatiAlapArBrutto; }
            set { _bizonylatiAlapArBrutto = value; }
        }

        private string _afaKod;

        public string afaKod
        {
            get { return _afaKod; }
            set { _afaKod = value; }
        }

        private string _bizonylatiArNetto;

        public string bizonylatiArNetto
        {
            get { return _bizonylatiArNetto; }
            set { _bizonylatiArNetto = value; }
        }

        private string _bizonylatiArBrutto;

        public string bizonylatiArBrutto
        {
            get { return _bizonylatiArBrutto; }
            set { _bizonylatiArBrutto = value; }
        }

        private string _kedvId;

        public string kedvId
        {
            get { return _kedvId; }
            set { _kedvId = value; }
        }

        /// <summary>
        /// Kept as text like the rest, so any arithmetic with it needs parsing first; a field that
        /// is never set stays null.
        /// </summary>
        private string _marRogzitettMeny;

        public string marRogzitettMeny
        {
            get { return _marRogzitettMeny; }
            set { _marRogzitettMeny = value; }
        }

        private string _bizonylatTetelId;

        public string bizonylatTetelId
        {
            get { return _bizonylatTetelId; }
            set { _bizonylatTetelId = value; }
        }

        /// <summary>
        /// These sale price fields sit beside the document prices above as independent values.
        /// </summary>
        private string _eladasiArNetto;

        public string eladasiArNetto
        {
            get { return _eladasiArNetto; }
            set { _eladasiArNetto = value; }
        }

        private string _eladasiArBrutto;

        public string eladasiArBrutto
        {
            get { return _eladasiArBrutto; }
            set { _eladasiArBrutto = value; }
        }

        private string _eladasiArTipus;

        public string eladasiArTipus
        {
            get { return _eladasiArTipus; }
            set { _eladasiArTipus = value; }
        }
    }

    /// <summary>
    /// Reply envelope holding one packaging line in DATA under a type tag.
    /// </summary>
    class KomissioGongyolegRogziteseWrapperModel
    {
        /// <summary>
        /// TYPE is only held here; deciding what a given tag means is left to whoever reads the
        /// reply.
        /// </summary>
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private KomissioGongyolegRogzitese _DATA;

        public KomissioGongyolegRogzitese DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
