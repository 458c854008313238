using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// This model is used to serialize betarolas raklap info 
    /// </summary>
    class BetarolasRaklapTetelekWrapperModel
    {
        /// <summary>
        /// TYPE and DATA are upper case, so serialized JSON keys keep these exact names.
        /// </summary>
        public string TYPE { get; set; }
        public List<BetarolasRaklapTetelek> DATA { get; set; }
    }
}
