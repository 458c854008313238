namespace GalbeTro.raktar.kitarolas.vonalkodtipus.models
{
    /// <summary>
    /// Plain barcode type holder; hossz is stored unchecked, so any value, including zero or
    /// negative, is kept as given.
    /// </summary>
    public class VonalkodTipus
    {
        private string _id;
        private string _nev;
        private int _hossz;

        public string id { get => _id; set => _id = value; }
        public string nev { get => _nev; set => _nev = value; }
        public int hossz { get => _hossz; set => _hossz = value; }
    }
}
