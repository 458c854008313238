/*
 * Plain data holder pairing a TYPE string with a list of KitarolasEllenorzesModel rows in DATA.
 * The parameterless constructor sets neither, so both stay null until assigned through their
 * properties.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas_ellenorzes.Models
{
    public class KitarolasEllenorzesListaModel
    {

        private string to;
        public string TYPE {
            get {
                return this.to;
            }
            set
            {
                this.to = value;
            }

        }
        private List<KitarolasEllenorzesModel> tp;
        public List<KitarolasEllenorzesModel> DATA {
            get
            {
                return this.tp;
            }
            set {
                this.tp = value;
            }
        }
        public KitarolasEllenorzesListaModel() { }
    }
}
