/*
 * Carries a TYPE string, a DATA list of AtvetRakatHeightModel entries and an MSG string.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
    class AtvetRakatHeightWrappelModel
    {
        public string TYPE { get; set; }
        public List<AtvetRakatHeightModel> DATA { get; set; }
        public string MSG { get; set; }
    }
}
