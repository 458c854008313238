/*
 * Pairs a TYPE string with a DATA list of LeltarAzonositok entries.
 */
using System.Collections.Generic;
using GalbeTro.Models;

namespace GalbeTro.Leltar.Leltar.models
{
    class LeltarAzonositokWrapperModel
    {
        public string TYPE { get; set; }
        public List<LeltarAzonositok> DATA { get; set; }
    }
}
