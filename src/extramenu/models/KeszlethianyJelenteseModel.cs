namespace GalbeTro.extramenu.models
{
    /// <summary>
    /// All three values are kept as strings, so keszlet is not a number here.
    /// </summary>
    public class KeszlethianyJelenteseModel
    {
        public string keszlet { get; set; }
        public string nev { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// Reply envelope of the stock shortage lookup: a type tag and one product in DATA.
    /// </summary>
    class KeszlethianyJelenteseWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private KeszlethianyJelenteseModel _DATA;

        public KeszlethianyJelenteseModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
