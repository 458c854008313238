namespace GalbeTro.Models
{
    /// <summary>
    /// Item returned by the price check.
    /// </summary>
    class ArEllenorzesCikk
    {
    }
}
