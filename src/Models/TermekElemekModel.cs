namespace GalbeTro.Models
{
    /// <summary>
    /// One product of a dispatch, the DATA of TermekModel.
    /// </summary>
    public class TermekElemekModel
    {
    }
}
