/*
 * Holds the reply listing the current job's items: the wrapper carries a type tag and the item
 * rows in DATA. Each row's members are plain strings behind backing fields, set and read without
 * checks.
 */
using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.models
{
    /// <summary>
    /// One item of the current automated warehouse job.
    /// </summary>
    class FeladatTetelekModel
    {
        private string _jobitem_id;

        public string jobitem_id
        {
            get { return _jobitem_id; }
            set { _jobitem_id = value; }
        }

        private string _th_kod;

        public string th_kod
        {
            get { return _th_kod; }
            set { _th_kod = value; }
        }

        private string _cikk;

        public string cikk
        {
            get { return _cikk; }
            set { _cikk = value; }
        }

        private string _cikk_nev;

        public string cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }

        /// <summary>
        /// Quantity is kept as text; any arithmetic on it needs the reader to parse it first.
        /// </summary>
        private string _menny;

        public string menny
        {
            get { return _menny; }
            set { _menny = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the job item list: a type tag and the items in DATA.
    /// </summary>
    class FeladatTetelekWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// Null until a list is assigned, so readers have to handle both null and an empty list.
        /// </summary>
        private List<FeladatTetelekModel> _DATA;

        public List<FeladatTetelekModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
