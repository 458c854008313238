namespace GalbeTro.raktar.vakbevet.models
{
    /// <summary>
    /// One open blind-receipt document.
    /// </summary>
    class VakbevetBizonylat
    {
    }
}
