using System.Collections.Generic;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
    /// <summary>
    /// Document for other issues, with its pallet, date and row colour split into R, G and B, all as text.
    /// </summary>
    class Bizonylat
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

        private string _raklapId;

        public string raklapId
        {
            get { return _raklapId; }
            set { _raklapId = value; }
        }

        private string _datum;

        public string datum
        {
            get { return _datum; }
            set { _datum = value; }
        }

        private string _szinR;

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }

        private string _szinG;

        public string szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        private string _szinB;

        public string szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the other-issue document list: a type tag and the documents in DATA.
    /// </summary>
    class BizonylatWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<Bizonylat> _DATA;

        public List<Bizonylat> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
