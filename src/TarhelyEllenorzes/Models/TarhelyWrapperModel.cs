namespace GalbeTro.TarhelyEllenorzes.Models
{
    /// <summary>
    /// Reply envelope holding the one storage place of a product in DATA under a type tag.
    /// </summary>
    class TarhelyWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private raktar.egyeb_kiadas.models.TarhelyModel _DATA;

        public raktar.egyeb_kiadas.models.TarhelyModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
