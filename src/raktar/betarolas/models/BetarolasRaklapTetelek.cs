namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// One line on a pallet being put away.
    /// </summary>
    class BetarolasRaklapTetelek
    {
    }
}
