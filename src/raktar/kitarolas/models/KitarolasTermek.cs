namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// Product found by barcode while picking a tour; cikkszam "-1" marks a product not found.
    /// </summary>
    class KitarolasTermek
    {
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }
    }
}
