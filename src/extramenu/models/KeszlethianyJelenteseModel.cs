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
}
