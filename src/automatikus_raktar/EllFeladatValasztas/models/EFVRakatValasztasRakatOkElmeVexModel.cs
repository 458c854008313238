namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// Reply to saving an inspected stack in ElmeVex mode: the XML to show.
    /// </summary>
    class EFVRakatValasztasRakatOkElmeVexModel
    {
        private string _XML;

        public string XML
        {
            get { return _XML; }
            set { _XML = value; }
        }
    }
}
