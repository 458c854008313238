using System.Collections.Generic;

namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// One document of the list offered for the chosen business event: id, number and partner.
    /// </summary>
    class GazdasagiEsemenyBizonylatiListaModel
    {
        private string _bizonylatId;

        public string bizonylatId
        {
            get { return _bizonylatId; }
            set { _bizonylatId = value; }
        }

        private string _bizonylatSzam;

        public string bizonylatSzam
        {
            get { return _bizonylatSzam; }
            set { _bizonylatSzam = value; }
        }

        private string _partner;

        public string partner
        {
            get { return _partner; }
            set { _partner = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the document list of a business event: a type tag and the documents in DATA.
    /// </summary>
    class GazdasagiEsemenyBizonylatiListaWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<GazdasagiEsemenyBizonylatiListaModel> _DATA;

        public List<GazdasagiEsemenyBizonylatiListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
