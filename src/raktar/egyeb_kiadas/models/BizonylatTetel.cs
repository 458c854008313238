using System.Collections.Generic;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
    /// <summary>
    /// Storage location given as row, column and level, plus an id.
    /// </summary>
    class TermekTarhely
    {
        public string sor { get; set; }
        public string oszlop { get; set; }
        public string szint { get; set; }
        public string tarhelyId { get; set; }
    }

    /// <summary>
    /// Wrapper holding a type tag and a list of movements.
    /// </summary>
    class MozgasWrapperModel
    {
        public string TYPE { get; set; }
        public List<Mozgas> DATA { get; set; }
    }
}
