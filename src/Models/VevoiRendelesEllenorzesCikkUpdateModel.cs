/*
 * Envelope pairing a TYPE tag with a DATA list of VevoiRendelesEllenorzesCikkModel records; both
 * start null.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace GalbeTro.Models
{
    class VevoiRendelesEllenorzesCikkUpdateModel
    {
        public string TYPE { get; set; }
        public List<VevoiRendelesEllenorzesCikkModel> DATA { get; set; }
    }
}
