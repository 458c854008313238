/*
 * Holds the reply of the stocktaking position list: the wrapper carries a type tag and the
 * position rows in DATA. Each row member is a plain string behind a backing field, set and read
 * without any parsing or checks.
 */
using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One storage position listed for stocktaking a stack.
    /// </summary>
    class LeltarPozKivalasztasModel
    {
        /// <summary>
        /// Stored as text like every other member here, so a row whose value was never set keeps
        /// null.
        /// </summary>
        private string _th_id;

        public string th_id
        {
            get { return _th_id; }
            set { _th_id = value; }
        }

        private string _th_vk;

        public string th_vk
        {
            get { return _th_vk; }
            set { _th_vk = value; }
        }

        private string _sor;

        public string sor
        {
            get { return _sor; }
            set { _sor = value; }
        }

        private string _poz;

        public string poz
        {
            get { return _poz; }
            set { _poz = value; }
        }

        private string _em;

        public string em
        {
            get { return _em; }
            set { _em = value; }
        }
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

        /// <summary>
        /// Stays null until a list is assigned; nothing in these classes creates an empty list, so
        /// code reading DATA has to handle null.
        /// </summary>
        private List<LeltarPozKivalasztasModel> _DATA;

        public List<LeltarPozKivalasztasModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
