using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// One order in the inspection task list.
    /// </summary>
    class EFVRendelesListaModel
    {
        private string _bf_id;

        public string bf_id
        {
            get { return _bf_id; }
            set { _bf_id = value; }
        }

        private string _job_id;

        public string job_id
        {
            get { return _job_id; }
            set { _job_id = value; }
        }

        private string _bsz;

        public string bsz
        {
            get { return _bsz; }
            set { _bsz = value; }
        }

        private string _partner;

        public string partner
        {
            get { return _partner; }
            set { _partner = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the inspection task list: a type tag and the orders in DATA.
    /// </summary>
    class EFVRendelesListaWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<EFVRendelesListaModel> _DATA;

        public List<EFVRendelesListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
