/*
 * Holds four string properties and three int properties (szinR, szinG, szinB) as plain settable
 * values, with no logic or checks.
 */
namespace GalbeTro.raktar.kitarolas_ellenorzes.Models
{
    public class KitarolasEllenorzesModel
    {
        public string BF_id { get; set; }

        public string vevo_rendeles_szam { get; set; }

        public string vevo_nev { get; set; }

        public string szallitasi_datum { get; set; }

        /// <summary>
        /// Any int is accepted for each of these three fields, with no range enforced.
        /// </summary>
        public int szinR { get; set; }

        public int szinG { get; set; }

        public int szinB { get; set; }
    }
}
