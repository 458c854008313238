namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// Header data of a document being entered, read straight from the reply.
    /// </summary>
    class GazdasagiEsemenyTetelAdatokModel
    {
    }
}
