using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace GalbeTro.FTP
{
    /// <summary>
    /// Cimke nyomtatas FTP-n: a helyi mappa maszknak (pl. "*.zpl") megfelelo fajljait feltolti a
    /// nyomtato FTP szerverere, a remoteDir mappaba. A feltoltott fajl helyben torlodik, hogy a
    /// kovetkezo nyomtatas ne kuldje ujra.
    /// </summary>
    class FtpClient
    {
        private string ip;
        private int port;
        private string user;
        private string password;
        private string fileMask;
        private string remoteDir;
        private List<string> localFiles = new List<string>();

        public FtpClient(string ip, int port, string user, string password, string fileMask, string remoteDir)
        {
            this.ip = ip;
            this.port = port;
            this.user = user;
            this.password = password;
            this.fileMask = fileMask;
            this.remoteDir = remoteDir;
        }

        /// <summary>
        /// Osszegyujti a munkakonyvtar maszknak megfelelo fajljait.
        /// </summary>
        public void GetLocalFiles()
        {
            this.localFiles = new List<string>(Directory.GetFiles(Directory.GetCurrentDirectory(), this.fileMask));
        }

        /// <summary>
        /// Feltolti az osszegyujtott fajlokat.
        /// </summary>
        public void SendFiles()
        {
            foreach (string file in this.localFiles)
            {
                string url = "ftp://" + this.ip + ":" + this.port + "/" + (this.remoteDir.Length > 0 ? this.remoteDir.Trim('/') + "/" : "") + Path.GetFileName(file);
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(this.user, this.password);
                request.UseBinary = true;
                byte[] content = File.ReadAllBytes(file);
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                }
                File.Delete(file);
            }
        }
    }
}
