/*
 * Pairs a TYPE label string with one CikkCheckListModel payload; both start null.
 */
using System;

namespace GalbeTro.raktar.cikk_check.models
{
    public class CikkCheckListWrapperModel
    {
        public String TYPE { get; set; }
        public CikkCheckListModel DATA { get; set; }
        public CikkCheckListWrapperModel()
        {

        }
    }
}
