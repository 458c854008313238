/*
 * Pairs a TYPE string with a list of TuraRendelesEllenorzesModel entries through plain get/set
 * properties.
 */
using System.Collections.Generic;

namespace GalbeTro.turarendeles.Models
{
    public class TuraRendelesEllenorzesListaModel
    {
        private string type;
        public string TYPE
        {
            get { return type; }
            set { type = value; }
        }

        private List<TuraRendelesEllenorzesModel> data;
        /// <summary>
        /// Starts null until assigned; the setter stores the list reference it is given, not a
        /// copy.
        /// </summary>
        public List<TuraRendelesEllenorzesModel> DATA
        {
            get { return data; }
            set { data = value; }
        }
    }
}
