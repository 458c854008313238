namespace GalbeTro.VezetettKomissio.models
{
    /// <summary>
    /// Result of checking a product barcode during guided picking: how many pieces one scan of
    /// this barcode stands for (e.g. a carton of 6).
    /// </summary>
    public class CheckModel
    {
        private double _szorzo;

        public double szorzo
        {
            get { return _szorzo; }
            set { _szorzo = value; }
        }
    }
}
