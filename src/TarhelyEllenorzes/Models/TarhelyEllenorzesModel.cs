namespace GalbeTro.TarhelyEllenorzes.Models
{
    /// <summary>
    /// Result of checking a storage place by its barcode.
    /// </summary>
    class TarhelyEllenorzesModel
    {
    }

    /// <summary>
    /// Reply envelope holding one storage place check in DATA under a type tag.
    /// </summary>
    class TarhelyEllenorzesWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TarhelyEllenorzesModel _DATA;

        public TarhelyEllenorzesModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
