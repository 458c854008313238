using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GalbeTro
{
    /// <summary>
    /// A szerverrel valo kapcsolat: a JSON kereseket DATA=... formaban POST-olja a szerver cimere,
    /// es a valaszt szovegkent adja vissza. A ProgramCommunication ose.
    /// </summary>
    class RemoteCommunication
    {
        /// <summary>
        /// Ezt adja vissza a keres, ha a szerver nem erheto el.
        /// </summary>
        public static string NOT_FOUND_INTERNET_CONNECTION = "NOT_FOUND_INTERNET_CONNECTION";

        /// <summary>
        /// The server's address, from the serverUrl setting of Raktar.exe.config.
        /// </summary>
        public static string serverUrl = ConfigurationManager.AppSettings["serverUrl"] ?? "http://127.0.0.1:8080/onlinepda/OnlinePDA.php";

        /// <summary>
        /// When true, the session's ids from MemoryStore are put on the url of each request.
        /// </summary>
        public static bool extendUrl = true;

        /// <summary>
        /// A keresek es valaszok ide irodnak; null eseten nincs naplo.
        /// </summary>
        public static string logFilePath;

        /// <summary>
        /// The last request's timings: until the reply arrived, and until it was read whole.
        /// </summary>
        public static string time1;
        public static string time2;

        /// <summary>
        /// Sends the request JSON to the server and returns the reply's text.
        /// </summary>
        protected string createAndSendRequest(string requestData)
        {
            string url = serverUrl;
            if (extendUrl)
            {
                url += "?USERID=" + urlValue("USERID") + "&SEKID=" + urlValue("SEKID") + "&CEGID=" + urlValue("CEGID")
                    + "&MAC=" + urlValue("MAC") + "&SESSIONID=" + urlValue("SESSIONID");
            }
            return createAndSendRequest(url, Encoding.UTF8.GetBytes("DATA=" + WebUtility.UrlEncode(requestData)));
        }

        /// <summary>
        /// Posts the given bytes, form-encoded, to the url and returns the reply's text, or
        /// NOT_FOUND_INTERNET_CONNECTION when the server cannot be reached.
        /// </summary>
        protected string createAndSendRequest(string url, byte[] postData)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            writeLog("KERES " + url + " " + Encoding.UTF8.GetString(postData));
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                request.ContentLength = postData.Length;
                request.Timeout = 30000;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    time1 = "Válasz: " + stopwatch.ElapsedMilliseconds + " ms";
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        string result = reader.ReadToEnd();
                        time2 = "Beolvasva: " + stopwatch.ElapsedMilliseconds + " ms";
                        writeLog("VALASZ " + result);
                        return result;
                    }
                }
            }
            catch (WebException e)
            {
                writeLog("HIBA " + e.Message);
                return NOT_FOUND_INTERNET_CONNECTION;
            }
        }

        /// <summary>
        /// Megnezi, hogy az ip:port cimre nyithato-e TCP kapcsolat (pl. nyomtato).
        /// </summary>
        public static bool checkIP(string ip, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult connect = client.BeginConnect(ip, port, null, null);
                    if (!connect.AsyncWaitHandle.WaitOne(3000))
                        return false;
                    client.EndConnect(connect);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string urlValue(string key)
        {
            return Uri.EscapeDataString(Convert.ToString(MemoryStore.get(key)));
        }

        private static void writeLog(string message)
        {
            if (logFilePath == null)
                return;
            File.AppendAllText(logFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
