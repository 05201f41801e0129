// Stand-in for the ZendaRio web fax server, which cannot be had here.
// HTTP on 127.0.0.1 (port from the command line); every request and reply body is JSON encrypted with
// the project's own fwAES256; the action is the request's actionType on its path.
// Usage: FaxServer.exe <port> [dataDir]   (dataDir defaults to the "data" folder beside the exe)
// dataDir holds server.json (update history, ...), update\ (the files offered to the launcher and
// updater) and, while the operator updates the server, a file named MAINTENANCE.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoldaNor.Launcher;

namespace ZendaRio.FaxServer
{
    public class FaxServer
    {
        private readonly string _DataDir;
        private readonly Dictionary<string, Func<JObject, HttpListenerRequest, object>> _Actions;

        public FaxServer(string dataDir)
        {
            _DataDir = dataDir;
            _Actions = new Dictionary<string, Func<JObject, HttpListenerRequest, object>>
            {
                { "/pc-app/update getFileInfoList", GetFileInfoList },
                { "/pc-app/update getUpdateHistory", GetUpdateHistory },
                { "/pc-app/update downloadFiles", DownloadFiles },
            };
        }

        static void Main(string[] args)
        {
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new FaxServer(Path.GetFullPath(dataDir)).Run(int.Parse(args[0]));
        }

        public void Run(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("FaxServer on http://127.0.0.1:" + port + "/, data " + _DataDir);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                byte[] reply;
                try
                {
                    reply = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(Handle(ctx.Request)));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[ERROR] " + ex);
                    reply = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(Result("99")));
                }
                ctx.Response.ContentType = "application/octet-stream";
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
        }

        private object Handle(HttpListenerRequest request)
        {
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            JObject req = JObject.Parse(Encoding.UTF8.GetString(fwAES256.DecryptToBytes(body.ToArray())));
            string action = request.Url.AbsolutePath + " " + (string)req["actionType"];
            Console.WriteLine(action);

            Func<JObject, HttpListenerRequest, object> handler;
            if (!_Actions.TryGetValue(action, out handler))
                return Result("90");
            return handler(req, request);
        }

        private static JObject Result(string retCode)
        {
            return new JObject { { "retCode", retCode }, { "userMsg", "" } };
        }

        private JObject Data()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(_DataDir, "server.json")));
        }

        #region /pc-app/update

        private bool InMaintenance()
        {
            return File.Exists(Path.Combine(_DataDir, "MAINTENANCE"));
        }

        /// <summary>
        /// The files of the update folder, each with its file version (a.b.c.d, 0.0.0.0 where it has
        /// none) and its key, the SHA-1 of its content.
        /// </summary>
        private IEnumerable<JObject> UpdateFiles()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(_DataDir, "update"));
            if (!dir.Exists)
                yield break;

            foreach (FileInfo file in dir.GetFiles())
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(file.FullName);
                byte[] data = File.ReadAllBytes(file.FullName);
                using (SHA1 sha = SHA1.Create())
                {
                    yield return new JObject
                    {
                        { "fileName", file.Name },
                        { "version", string.Format("{0}.{1}.{2}.{3}", fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart) },
                        { "fileKey", BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "") },
                        { "fileData", Convert.ToBase64String(data) },
                    };
                }
            }
        }

        private object GetFileInfoList(JObject req, HttpListenerRequest request)
        {
            if (InMaintenance())
                return Result("98");

            JObject ret = Result("10");
            ret["fileInfoList"] = new JArray(UpdateFiles().Select(f => new JObject { { "fileName", f["fileName"] }, { "version", f["version"] }, { "fileKey", f["fileKey"] } }));
            return ret;
        }

        private object GetUpdateHistory(JObject req, HttpListenerRequest request)
        {
            if (InMaintenance())
                return Result("98");

            JObject ret = Result("10");
            ret["historyList"] = Data()["updateHistory"] ?? new JArray();
            return ret;
        }

        private object DownloadFiles(JObject req, HttpListenerRequest request)
        {
            if (InMaintenance())
                return Result("98");

            List<JObject> files = UpdateFiles().ToList();
            JArray fileList = new JArray();
            foreach (JToken key in (JArray)req["fileKeyList"] ?? new JArray())
            {
                JObject file = files.FirstOrDefault(f => (string)f["fileKey"] == (string)key);
                if (file == null)
                    return Result("91");
                fileList.Add(new JObject { { "fileName", file["fileName"] }, { "fileData", file["fileData"] } });
            }

            JObject ret = Result("10");
            ret["fileList"] = fileList;
            return ret;
        }

        #endregion
    }
}
