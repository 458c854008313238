namespace GalbeTro.Komissio.napiteljesitmeny.models
{
    /// <summary>
    /// One picking counted in the daily picking performance.
    /// </summary>
    class KomissioNapiTeljesitmenyKomissioModel
    {
    }
}
