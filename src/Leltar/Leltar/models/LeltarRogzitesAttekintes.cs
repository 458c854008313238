namespace GalbeTro.Leltar.Leltar.models
{
    /// <summary>
    /// One recorded stocktaking line shown in the review list.
    /// </summary>
    class LeltarRogzitesAttekintes
    {
    }
}
