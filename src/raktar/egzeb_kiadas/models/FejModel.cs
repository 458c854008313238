namespace GalbeTro.raktar.egzeb_kiadas.models
{
    /// <summary>
    /// Plain holder with no logic; both values stay null until set.
    /// </summary>
    class FejModel
    {
        public string id { get; set; }
        public string nev { get; set; }
    }
}
