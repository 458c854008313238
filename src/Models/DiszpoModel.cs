/*
 * Two internal data holders: DiszpoModel carries three unvalidated strings, and
 * ArEllenorzesWrapperModel pairs a TYPE string with one ArEllenorzesCikk payload.
 */
namespace GalbeTro.Models
{
    class DiszpoModel
    {
        private string _diszposzam;

        private string _vevo_rendeles_szam;

        /// <summary>
        /// tetelek_szama is kept as text and never parsed here, so null, empty or non-numeric
        /// values pass through unchanged.
        /// </summary>
        private string _tetelek_szama;
        
        public string diszposzam
        {
            get
            { return _diszposzam; }
            set
            { _diszposzam = value; }
        }

        public string vevo_rendeles_szam
        {
            get
            { return _vevo_rendeles_szam; }
            set
            { _vevo_rendeles_szam = value; }
        }

        public string tetelek_szama
        {
            get
            { return _tetelek_szama; }
            set
            { _tetelek_szama = value; }
        }
    }
    /// <summary>
    /// TYPE and DATA are set independently; nothing ties them together, and DATA stays null until
    /// assigned.
    /// </summary>
    class ArEllenorzesWrapperModel
    {
        private string _type;

        private ArEllenorzesCikk _data;

        public string TYPE
        {
            get { return _type; }
            set { _type = value; }
        }

        public ArEllenorzesCikk DATA
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
