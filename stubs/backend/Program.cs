// Stands in for the warehouse server: answers the handheld client's requests from a data file.
//
// Usage: mono Backend.exe PORT [DATAFILE]
//   Listens on http://127.0.0.1:PORT/ (every path). DATAFILE defaults to "data.json", resolved
//   relative to the current directory, so run it from stubs/backend (or pass the path).
//
// The client POSTs DATA=<url-encoded JSON> (form-encoded, UTF-8); the JSON is {"TYPE":"X","DATA":{...}}.
// The data file maps each TYPE to a list of answers, tried in order:
//   {"GET_X": [{"when": {"vonalkod": "599001"}, "reply": {...}}, {"reply": "OK"}]}
// The first answer whose "when" fields all equal (as strings) the request's DATA fields is sent;
// an answer without "when" matches any request. A "when" field named "TYPE.field" compares with that
// field of the last request of that TYPE, as a server knows what was done before (the item saved
// last, the job taken last). An object/array reply goes out as JSON, a string reply as plain text.
// No matching answer: {"TYPE":"ERROR","MSG":"Ismeretlen kérés: X"}.
// The data file is read again for every request, so it can be edited while this runs.
// Each request's TYPE and DATA are printed on standard output, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    internal static class Program
    {
        private static readonly Encoding utf8 = new UTF8Encoding(false);
        // The DATA of the last request of each TYPE.
        private static readonly Dictionary<string, JObject> last = new Dictionary<string, JObject>();

        private static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: mono Backend.exe PORT [DATAFILE]   (DATAFILE default: ./data.json)");
                return 2;
            }
            string dataFile = Path.GetFullPath(args.Length > 1 ? args[1] : "data.json");
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), utf8) { AutoFlush = true });

            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix + " (data: " + dataFile + ")");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    handle(context, dataFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    try { send(context.Response, 500, "text/plain", e.Message); } catch (Exception) { }
                }
            }
        }

        private static void handle(HttpListenerContext context, string dataFile)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, utf8))
                body = reader.ReadToEnd();

            JObject request;
            try
            {
                request = JObject.Parse(getFormValue(body, "DATA") ?? throw new FormatException("no DATA field"));
            }
            catch (Exception e)
            {
                Console.WriteLine("bad request: " + e.Message);
                send(context.Response, 400, "text/plain", "Hibás kérés: " + e.Message);
                return;
            }

            string type = (string)request["TYPE"] ?? "";
            JObject data = request["DATA"] as JObject ?? new JObject();
            Console.WriteLine(type + " " + data.ToString(Formatting.None));

            JToken reply = findReply(JObject.Parse(File.ReadAllText(dataFile, utf8)), type, data)
                ?? new JObject { ["TYPE"] = "ERROR", ["MSG"] = "Ismeretlen kérés: " + type };
            last[type] = data;

            if (reply.Type == JTokenType.String)
                send(context.Response, 200, "text/plain", (string)reply);
            else
                send(context.Response, 200, "application/json", reply.ToString(Formatting.None));
        }

        // The first answer for this TYPE whose "when" fields all equal the request's DATA fields.
        private static JToken findReply(JObject answersByType, string type, JObject data)
        {
            if (!(answersByType[type] is JArray answers))
                return null;
            foreach (JToken answer in answers)
            {
                bool matches = true;
                if (answer["when"] is JObject when)
                    foreach (JProperty field in when.Properties())
                    {
                        int dot = field.Name.IndexOf('.');
                        JToken value = dot < 0 ? data[field.Name]
                            : last.TryGetValue(field.Name.Substring(0, dot), out JObject before) ? before[field.Name.Substring(dot + 1)] : null;
                        if (value == null || value.ToString() != field.Value.ToString())
                            matches = false;
                    }
                if (matches)
                    return answer["reply"];
            }
            return null;
        }

        private static string getFormValue(string body, string name)
        {
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && WebUtility.UrlDecode(pair.Substring(0, eq)) == name)
                    return WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return null;
        }

        private static void send(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = utf8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
