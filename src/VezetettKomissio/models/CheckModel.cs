namespace GalbeTro.VezetettKomissio.models
{
    /// <summary>
    /// Result of checking a product barcode during guided picking.
    /// </summary>
    public class CheckModel
    {
    }
}
