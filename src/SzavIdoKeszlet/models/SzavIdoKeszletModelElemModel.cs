namespace GalbeTro.SzavIdoKeszlet.models
{
    /// <summary>
    /// Stock of one item for one expiry date.
    /// </summary>
    public class SzavIdoKeszletModelElemModel
    {
    }
}
