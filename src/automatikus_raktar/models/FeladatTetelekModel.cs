using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.models
{
    /// <summary>
    /// One item of the current automated warehouse job.
    /// </summary>
    class FeladatTetelekModel
    {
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

        private List<FeladatTetelekModel> _DATA;

        public List<FeladatTetelekModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
