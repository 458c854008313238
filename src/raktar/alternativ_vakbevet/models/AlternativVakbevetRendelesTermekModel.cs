/*
 * Plain data holder with settable auto-properties and no logic; every value is text except
 * szavatossagi_nap, so numeric use of the other fields needs parsing first.
 */
#region

#endregion

namespace GalbeTro.raktar.alternativ_vakbevet.models {
    public class AlternativVakbevetRendelesTermekModel {
        public string nev { get; set; }
        public string rendelt_mennyiseg { get; set; }
        public string elerheto_keszlet { get; set; }
        public string eddig_komissiozott_keszlet { get; set; }
        public string BTE_id { get; set; }
        public string kartonos_mennyiseg { get; set; }
        public string szorzo { get; set; }
        public string cikkszam { get; set; }
        public string mennyisegi_egyseg { get; set; }
        /// <summary>
        /// The only non-string property: it reads 0 when never set, while the string properties
        /// read null.
        /// </summary>
        public int szavatossagi_nap { get; set; }
        public string rendelt_mennyiseg_kartonban { get; set; }
        /// <summary>
        /// Kept as text with no parsing or checks, so its format is whatever the setter supplied.
        /// </summary>
        public string szavatossagi_datum { get; set; }
        public string szavatossagiIdoKell { get; set; }
    }
}
