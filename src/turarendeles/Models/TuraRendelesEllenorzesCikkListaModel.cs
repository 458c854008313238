namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// Item list of a tour order to pick or check, read from the whole reply.
    /// </summary>
    class TuraRendelesEllenorzesCikkListaModel
    {
    }
}
