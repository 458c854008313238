namespace GalbeTro.Models
{
    /// <summary>
    /// Second-step login reply, from which the user picks where to log in.
    /// </summary>
    class Beleptetes2Model
    {
    }
}
