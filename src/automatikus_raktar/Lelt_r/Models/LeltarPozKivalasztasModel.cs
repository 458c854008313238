using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One storage position listed for stocktaking a stack.
    /// </summary>
    class LeltarPozKivalasztasModel
    {
    }

    /// <summary>
    /// Reply envelope of the stocktaking position list: a type tag and the positions in DATA.
    /// </summary>
    class LeltarPozKivalasztasWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<LeltarPozKivalasztasModel> _DATA;

        public List<LeltarPozKivalasztasModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
