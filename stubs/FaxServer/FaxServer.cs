// Stand-in for the ZendaRio web fax server, which cannot be had here.
// HTTP on 127.0.0.1 (port from the command line); every request and reply body is JSON encrypted with
// the project's own fwAES256; the action is the request's actionType on its path.
// Usage: FaxServer.exe <port> [dataDir]   (dataDir defaults to the "data" folder beside the exe)
// dataDir holds server.json (users and their passwords, configuration, update history, ...), update\ (the
// files offered to the launcher and updater) and, while the operator updates the server, a file named
// MAINTENANCE. A login issues a token that every later call must carry (X-Authenticate-Token): an unknown
// token answers 80, one replaced by a newer login of the same user 81; logout ends any token.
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
        private readonly Dictionary<string, string> _Tokens = new Dictionary<string, string>();        // token -> userID
        private readonly Dictionary<string, string> _LatestTokens = new Dictionary<string, string>();  // userID -> newest token
        private readonly Dictionary<string, string> _WebTokens = new Dictionary<string, string>();     // web token -> userID

        public FaxServer(string dataDir)
        {
            _DataDir = dataDir;
            _Actions = new Dictionary<string, Func<JObject, HttpListenerRequest, object>>
            {
                { "/pc-app/auth/login login", Login },
                { "/pc-app/auth/login loginWithWebToken", LoginWithWebToken },
                { "/pc-app/auth/password changePassword", ChangePassword },
                { "/pc-app/auth/token makeWebToken", Authorized(MakeWebToken) },
                { "/pc-app/auth/logout logout", Logout },
                { "/pc-app/icm/config getPCAppConfig", Authorized((req, user) => Config("pcAppConfig")) },
                { "/pc-app/icm/config getArgosConfig", Authorized((req, user) => Config("argosConfig")) },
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

        private static JObject Result(string retCode, string userMsg = "")
        {
            return new JObject { { "retCode", retCode }, { "userMsg", userMsg } };
        }

        private JObject Data()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(_DataDir, "server.json")));
        }

        private void Save(JObject data)
        {
            File.WriteAllText(Path.Combine(_DataDir, "server.json"), data.ToString());
        }

        #region /pc-app/auth, /pc-app/icm/config

        /// <summary>An action for a logged-in user: the token names the user (80 when unknown, 81 when a newer login replaced it).</summary>
        private Func<JObject, HttpListenerRequest, object> Authorized(Func<JObject, string, object> action)
        {
            return (req, request) =>
            {
                string token = request.Headers["X-Authenticate-Token"] ?? "";
                string userID;
                if (!_Tokens.TryGetValue(token, out userID))
                    return Result("80", "로그인이 만료되었습니다. 다시 로그인해주세요.");
                if (_LatestTokens[userID] != token)
                    return Result("81", "다른 기기에서 로그인되었습니다.");
                return action(req, userID);
            };
        }

        private JObject User(JObject data, string userID)
        {
            return ((JArray)data["users"]).Children<JObject>().FirstOrDefault(u => (string)u["userID"] == userID);
        }

        /// <summary>A new pcAppToken for the user, and the user's information as LoginData carries it.</summary>
        private JObject LoginReply(JObject user)
        {
            string token = Guid.NewGuid().ToString("N");
            _Tokens[token] = (string)user["userID"];
            _LatestTokens[(string)user["userID"]] = token;

            JObject userInfo = new JObject(user.Properties().Where(p => p.Name != "password" && p.Name != "passwordState"));
            JObject ret = Result("10");
            ret["pcAppToken"] = token;
            ret["userInfo"] = userInfo;
            return ret;
        }

        private object Login(JObject req, HttpListenerRequest request)
        {
            string userID = (string)req["userID"], userPW = (string)req["userPW"];
            if (string.IsNullOrEmpty(userID) || string.IsNullOrEmpty(userPW))
                return Result("20", "아이디/비밀번호를 입력해주세요.");

            JObject user = User(Data(), userID);
            if (user == null || (string)user["password"] != userPW)
                return Result("21", "아이디/비밀번호가 일치하지 않습니다.");
            if ((string)user["passwordState"] == "expired")
                return Result("24", "비밀번호 사용기한이 만료되었습니다. 비밀번호를 변경해 주세요.");
            if ((string)user["passwordState"] == "initial")
                return Result("25", "초기비밀번호를 사용 중입니다. 비밀번호를 변경해 주세요.");
            return LoginReply(user);
        }

        private object LoginWithWebToken(JObject req, HttpListenerRequest request)
        {
            string userID;
            if (!_WebTokens.TryGetValue((string)req["webToken"] ?? "", out userID))
                return Result("80", "로그인이 만료되었습니다. 다시 로그인해주세요.");
            _WebTokens.Remove((string)req["webToken"]);
            return LoginReply(User(Data(), userID));
        }

        private object MakeWebToken(JObject req, string userID)
        {
            string webToken = Guid.NewGuid().ToString("N");
            _WebTokens[webToken] = userID;
            JObject ret = Result("10");
            ret["webToken"] = webToken;
            return ret;
        }

        /// <summary>
        /// Ends the token's session. A token already ended (replaced or unknown) is ended all the same, so the
        /// client's logout after an 80 or 81 succeeds.
        /// </summary>
        private object Logout(JObject req, HttpListenerRequest request)
        {
            string token = request.Headers["X-Authenticate-Token"] ?? "", userID;
            if (_Tokens.TryGetValue(token, out userID) && _LatestTokens[userID] == token)
                _LatestTokens.Remove(userID);
            _Tokens.Remove(token);
            return Result("10");
        }

        /// <summary>The user's password changes when the current one is given; the new one must differ from it.</summary>
        private object ChangePassword(JObject req, HttpListenerRequest request)
        {
            JObject data = Data();
            JObject user = User(data, (string)req["userID"]);
            if (user == null || (string)user["password"] != (string)req["userPW"])
                return Result("21", "아이디/비밀번호가 일치하지 않습니다.");
            if (string.IsNullOrEmpty((string)req["newUserPW"]) || (string)req["newUserPW"] == (string)req["userPW"])
                return Result("26", "현재 비밀번호와 다른 새 비밀번호를 입력해주세요.");

            user["password"] = (string)req["newUserPW"];
            user["passwordState"] = "ok";
            Save(data);
            return Result("10");
        }

        /// <summary>A configuration object of the data file, as the reply.</summary>
        private object Config(string name)
        {
            JObject ret = Result("10");
            ret.Merge(Data()[name]);
            return ret;
        }

        #endregion

        #region /pc-app/update

        private bool InMaintenance()
        {
            return File.Exists(Path.Combine(_DataDir, "MAINTENANCE"));
        }

        /// <summary>The answer to an update call during maintenance: 98, with the reply's list empty, as its readers read it.</summary>
        private JObject Maintenance(string list)
        {
            JObject ret = Result("98");
            ret[list] = new JArray();
            return ret;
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
                return Maintenance("fileInfoList");

            JObject ret = Result("10");
            ret["fileInfoList"] = new JArray(UpdateFiles().Select(f => new JObject { { "fileName", f["fileName"] }, { "version", f["version"] }, { "fileKey", f["fileKey"] } }));
            return ret;
        }

        private object GetUpdateHistory(JObject req, HttpListenerRequest request)
        {
            if (InMaintenance())
                return Maintenance("historyList");

            JObject ret = Result("10");
            ret["historyList"] = Data()["updateHistory"] ?? new JArray();
            return ret;
        }

        private object DownloadFiles(JObject req, HttpListenerRequest request)
        {
            if (InMaintenance())
                return Maintenance("fileList");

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
