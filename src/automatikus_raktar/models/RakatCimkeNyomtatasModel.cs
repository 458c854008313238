using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.models
{
    /// <summary>
    /// Label print job: the label data, the target printer, its login and the file to send.
    /// </summary>
    class RakatCimkeNyomtatasModel
    {
        private string _cimkeAdat;

        public string cimkeAdat
        {
            get { return _cimkeAdat; }
            set { _cimkeAdat = value; }
        }

        private string _celNyomtato;

        public string celNyomtato
        {
            get { return _celNyomtato; }
            set { _celNyomtato = value; }
        }

        private string _user;

        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        private string _passw;

        public string passw
        {
            get { return _passw; }
            set { _passw = value; }
        }

        private string _fileName;

        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _fileExt;

        public string fileExt
        {
            get { return _fileExt; }
            set { _fileExt = value; }
        }

        private string _remoteDir;

        public string remoteDir
        {
            get { return _remoteDir; }
            set { _remoteDir = value; }
        }
    }

    /// <summary>
    /// Reply envelope of a label print request: a type tag and the print jobs in DATA.
    /// </summary>
    class RakatCimkeNyomtatasWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<RakatCimkeNyomtatasModel> _DATA;

        public List<RakatCimkeNyomtatasModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
