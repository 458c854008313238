/*
 * Pairs a TYPE string with a DATA list of VakbevetBizonylat entries, both plain properties.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.vakbevet.models
{
    class VakbevetBizonylatWrapperModel
    {
        private string type;
        private List<VakbevetBizonylat> data;

        public string TYPE
        {
            get => type;
            set => type = value;
        }

        /// <summary>
        /// Returns null until assigned; the list reference is stored as given.
        /// </summary>
        public List<VakbevetBizonylat> DATA
        {
            get => data;
            set => data = value;
        }
    }
}
