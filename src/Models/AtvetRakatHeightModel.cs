namespace GalbeTro.Models
{
    /// <summary>
    /// One stack height row of the receiving check.
    /// </summary>
    class AtvetRakatHeightModel
    {
    }
}
