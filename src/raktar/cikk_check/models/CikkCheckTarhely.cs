/*
 * Plain data class holding one location record as six string properties, with no behavior of its
 * own.
 */
namespace GalbeTro.raktar.cikk_check.models
{
    public class CikkCheckTarhely
    {
        public string kod { get; set; }
        public string sor { get; set; }
        public string oszlop { get; set; }
        public string szint { get; set; }
        /// <summary>
        /// Kept as text like every other field; nothing here parses or validates it.
        /// </summary>
        public string keszlet { get; set; }
        public string szavIdo { get; set; }
    }
}
