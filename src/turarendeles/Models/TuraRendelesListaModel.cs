namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// Tour order list to pick, read from the whole reply.
    /// </summary>
    class TuraRendelesListaModel
    {
    }
}
