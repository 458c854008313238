/*
 * Envelope pairing a TYPE tag with a DATA list of LeltarRogzitesAttekintes records.
 */
using System.Collections.Generic;

namespace GalbeTro.Leltar.Leltar.models
{
    class LeltarRogzitesAttekintesWrapperModel
    {
        public string TYPE { get; set; }
        public List<LeltarRogzitesAttekintes> DATA { get; set; }
    }
}
