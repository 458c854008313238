namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// Product found by barcode alone while picking; cikkszam "-1" marks a product not found.
    /// </summary>
    public class KitarolasTermekVonalkod
    {
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }
    }
}
