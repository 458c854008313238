namespace GalbeTro.Models
{
    /// <summary>
    /// List of customer orders waiting for checking.
    /// </summary>
    class VevoiRendelesEllenorzesListaModel
    {
    }
}
