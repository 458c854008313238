namespace GalbeTro.Models
{
    /// <summary>
    /// Item list of a customer order, for picking or for checking.
    /// </summary>
    class VevoiRendelesEllenorzesCikkListaModel
    {
    }
}
