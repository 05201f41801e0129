// Stand-in for the ZendaRio web fax server, which cannot be had here.
// HTTP on 127.0.0.1 (port from the command line); every request and reply body is JSON encrypted with
// the project's own fwAES256; the action is the request's actionType on its path. GET /bizweb/AppSSO.html is the
// web fax box page, plain HTML.
// Usage: FaxServer.exe <port> [dataDir]   (dataDir defaults to the "data" folder beside the exe)
// dataDir holds server.json (users and their passwords, configuration, update history, covers, address
// books, recent numbers and subjects, the faxes sent, ...), update\ (the files offered to the launcher and
// updater), cover\ (each cover's page, <coverKey>.tif), fax\ (each sent fax's TIFF, <faxKey>.tif), favor\ (each
// favourite fax's TIFF, <favorKey>.tif) and,
// while the operator updates the server, a file named MAINTENANCE. A login issues a token that every later
// call must carry (X-Authenticate-Token): an unknown token answers 80, one replaced by a newer login of the
// same user 81; logout ends any token.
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
                { "/pc-app/fax sendFax", Authorized(SendFax) },
                { "/pc-app/fax sendBulkFax", Authorized(SendFax) },
                { "/pc-app/fax getFaxFile", Authorized(GetFaxFile) },
                { "/pc-app/fax addFavorFax", Authorized(AddFavorFax) },
                { "/pc-app/alarm getAlarmList", Authorized(GetAlarmList) },
                { "/pc-app/fax-cover getList", Authorized(GetCoverList) },
                { "/pc-app/user addRecentFaxNumber", Authorized(AddRecentFaxNumber) },
                { "/pc-app/user getRecentFaxNumber", Authorized(GetRecentFaxNumber) },
                { "/pc-app/autocomplete addRecentFaxSubject", Authorized(AddRecentFaxSubject) },
                { "/pc-app/autocomplete getRecentFaxSubject", Authorized(GetRecentFaxSubject) },
                { "/pc-app/addr/favor getFavorAddrList", Authorized(GetFavorAddrList) },
                { "/pc-app/addr/appr getApprAddrList", Authorized((req, user) => GetCompanyAddrList(req, user, "appr")) },
                { "/pc-app/addr/dept getDeptAddrList", Authorized((req, user) => GetCompanyAddrList(req, user, "dept")) },
                { "/pc-app/addr/user getUserAddrList", Authorized(GetUserAddrList) },
                { "/pc-app/addr/user addUserAddr", Authorized(AddUserAddr) },
                { "/pc-app/addr/group/user getUserAddrGroupList", Authorized(GetUserAddrGroupList) },
                { "/pc-app/addr/common getGroupList", Authorized(GetGroupList) },
                { "/pc-app/addr/common addRecvList", Authorized(AddRecvList) },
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
                ctx.Response.ContentType = "application/octet-stream";
                try
                {
                    if (ctx.Request.Url.AbsolutePath == "/bizweb/AppSSO.html")
                    {
                        ctx.Response.ContentType = "text/html; charset=utf-8";
                        reply = Encoding.UTF8.GetBytes(AppSSO(ctx.Request.RawUrl));
                    }
                    else
                        reply = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(Handle(ctx.Request)));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[ERROR] " + ex);
                    reply = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(Result("99")));
                }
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

        /// <summary>The entry under key (a userID or companyID) of a top-level map of the data file, made empty when absent.</summary>
        private static JToken Keyed(JObject data, string map, string key, JToken empty)
        {
            if (data[map] == null)
                data[map] = new JObject();
            if (data[map][key] == null)
                data[map][key] = empty;
            return data[map][key];
        }

        /// <summary>A top-level list of the data file (faxes, favorFaxes), made empty when absent.</summary>
        private static JArray Listed(JObject data, string name)
        {
            if (data[name] == null)
                data[name] = new JArray();
            return (JArray)data[name];
        }

        /// <summary>The digits of a fax number, to compare numbers written with or without '-'.</summary>
        private static string Digits(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>The digits of a receiver's number, after the country code of "&lt;code&gt;,&lt;number&gt;".</summary>
        private static string NumberDigits(JToken recv)
        {
            return Digits(((string)recv["recvFaxNumber"] ?? "").Split(',').Last());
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
            JObject ret = Result("10");
            ret["webToken"] = NewWebToken(userID);
            return ret;
        }

        /// <summary>A web token for the user, good for one loginWithWebToken or one web page.</summary>
        private string NewWebToken(string userID)
        {
            string webToken = Guid.NewGuid().ToString("N");
            _WebTokens[webToken] = userID;
            return webToken;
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

        #region /pc-app/fax, /pc-app/fax-cover

        /// <summary>
        /// sendFax and sendBulkFax: the fax is taken as sent (nothing is transmitted) and kept in the data file's
        /// faxes, its TIFF in fax\&lt;faxKey&gt;.tif; the reply lists the receivers whose number (digits only) is
        /// not in the user's address book. A bulk fax keeps the faxKey it carries, a single one gets its own; the
        /// receivers keep theirs (faxKey, bulk dtlKey). Each number, without '-' and after the country code of
        /// "&lt;code&gt;,&lt;number&gt;", must be 8 to 12 digits.
        /// </summary>
        private object SendFax(JObject req, string userID)
        {
            JArray recvList = req["recvList"] as JArray ?? new JArray();
            if (recvList.Count == 0)
                return Result("31", "받는사람이 없습니다.");
            foreach (JToken recv in recvList)
            {
                string number = (string)recv["recvFaxNumber"] ?? "";
                string digits = number.Substring(number.IndexOf(',') + 1).Replace("-", "");
                if (digits.Length < 8 || digits.Length > 12 || !digits.All(char.IsDigit))
                    return Result("32", "팩스번호가 올바르지 않습니다: " + number);
            }

            string faxKey = (string)req["faxKey"] ?? Guid.NewGuid().ToString("N").ToUpper();
            string tifFile = null;
            if (!string.IsNullOrEmpty((string)req["tif"]))
            {
                tifFile = faxKey + ".tif";
                Directory.CreateDirectory(Path.Combine(_DataDir, "fax"));
                File.WriteAllBytes(Path.Combine(_DataDir, "fax", tifFile), Convert.FromBase64String((string)req["tif"]));
            }

            JObject data = Data();
            Listed(data, "faxes").Add(new JObject
            {
                { "faxKey", faxKey },
                { "userID", userID },
                { "mdmID", req["mdmID"] },
                { "recvList", recvList },
                { "subject", req["subject"] },
                { "coverKey", req["coverKey"] },
                { "coverMemo", req["coverMemo"] },
                { "reqDate", req["reqDate"] },
                { "pageCount", req["pageCount"] },
                { "argosInfoList", req["argosInfoList"] },
                { "sendDate", DateTime.Now.ToString("yyyyMMddHHmmss") },
                { "tifFile", tifFile },
            });
            List<string> book = (data["userAddrBooks"]?[userID]?["addrs"] ?? new JArray())
                .Select(a => Digits((string)a["addrFaxNumber"])).ToList();
            Save(data);

            JObject ret = Result("10");
            ret["list"] = new JArray(recvList.Where(r => !book.Contains(Digits((string)r["recvFaxNumber"])))
                .Select(r => new JObject { { "recvComName", r["recvComName"] }, { "recvUserName", r["recvUserName"] }, { "recvFaxNumber", r["recvFaxNumber"] } }));
            return ret;
        }

        /// <summary>
        /// Whether the fax is in the user's box: the sent box "S" holds the user's faxes, the received box "R" those
        /// sent to a number of one of the user's lines.
        /// </summary>
        private bool InBox(JObject data, JObject fax, string boxKey, string userID)
        {
            if (boxKey == "S")
                return (string)fax["userID"] == userID;
            List<string> lines = User(data, userID)["mdmRights"].Select(m => Digits((string)m["faxNumber"])).ToList();
            return boxKey == "R" && fax["recvList"].Any(r => lines.Contains(NumberDigits(r)));
        }

        /// <summary>The faxes of reqList, by faxKey in their box, that are kept with their TIFF, each with it as base64 tif.</summary>
        private object GetFaxFile(JObject req, string userID)
        {
            JObject data = Data();
            JArray list = new JArray();
            foreach (JToken item in req["reqList"] ?? new JArray())
            {
                JObject fax = Listed(data, "faxes").Children<JObject>().FirstOrDefault(f => (string)f["faxKey"] == (string)item["faxKey"]);
                if (fax != null && fax["tifFile"].Type == JTokenType.String && InBox(data, fax, (string)item["boxKey"], userID))
                    list.Add(new JObject
                    {
                        { "faxKey", fax["faxKey"] },
                        { "subject", fax["subject"] },
                        { "tif", Convert.ToBase64String(File.ReadAllBytes(Path.Combine(_DataDir, "fax", (string)fax["tifFile"]))) },
                        { "pageCount", fax["pageCount"] },
                    });
            }
            JObject ret = Result("10");
            ret["list"] = list;
            return ret;
        }

        /// <summary>The favourite fax is kept in the data file's favorFaxes for the user, its TIFF in favor\&lt;favorKey&gt;.tif.</summary>
        private object AddFavorFax(JObject req, string userID)
        {
            string favorKey = Guid.NewGuid().ToString("N").ToUpper();
            Directory.CreateDirectory(Path.Combine(_DataDir, "favor"));
            File.WriteAllBytes(Path.Combine(_DataDir, "favor", favorKey + ".tif"), Convert.FromBase64String((string)req["tif"] ?? ""));
            JObject data = Data();
            Listed(data, "favorFaxes").Add(new JObject { { "favorKey", favorKey }, { "userID", userID }, { "subject", req["subject"] }, { "pageCount", req["pageCount"] } });
            Save(data);
            return Result("10");
        }

        /// <summary>
        /// The web fax box page that the client opens in the browser. tk, read from the raw query (its base64 is not
        /// URL-encoded there), is the client's AES text of a 17-character timestamp and a web token, which the page
        /// uses up. It lists the token's user's received box (btype=1) or sent box (btype=2), one row a fax, and for
        /// each sent fax its re-send link as the client's ProcessParameter reads it, with a web token of its own. An
        /// unknown or used token gets a refusal.
        /// </summary>
        private string AppSSO(string rawUrl)
        {
            Dictionary<string, string> query = rawUrl.Substring(rawUrl.IndexOf('?') + 1).Split('&')
                .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Last());
            string webToken, userID;
            try
            {
                webToken = fwAES256.Decrypt(query["tk"]).Substring(17);
            }
            catch (Exception)
            {
                webToken = "";
            }
            if (!_WebTokens.TryGetValue(webToken, out userID))
                return "<html><head><meta charset=\"utf-8\"></head><body><p>로그인이 만료되었습니다. 다시 로그인해주세요.</p></body></html>\n";
            _WebTokens.Remove(webToken);

            JObject data = Data();
            string boxKey = query.ContainsKey("btype") && query["btype"] == "2" ? "S" : "R";
            string title = boxKey == "S" ? "보낸팩스함" : "받은팩스함";
            StringBuilder page = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>" + title + "</h1>\n<table>\n"
                + "<tr><th>제목</th><th>받는사람</th><th>장수</th><th>보낸시각</th></tr>\n");
            foreach (JObject fax in Listed(data, "faxes").Children<JObject>().Where(f => InBox(data, f, boxKey, userID)))
            {
                page.Append("<tr><td>" + WebUtility.HtmlEncode((string)fax["subject"] ?? "") + "</td><td>"
                    + WebUtility.HtmlEncode(string.Join(", ", fax["recvList"].Select(r => (string)r["recvFaxNumber"]))) + "</td><td>" + fax["pageCount"]
                    + "</td><td>" + DateTime.ParseExact((string)fax["sendDate"], "yyyyMMddHHmmss", null).ToString("yyyy-MM-dd HH:mm:ss") + "</td>");
                if (boxKey == "S")
                    page.Append("<td><a href=\"zendariouri://RESENDFAX%20S%20" + fwAES256.Encrypt((string)fax["faxKey"]) + "%20"
                        + fwAES256.Encrypt(DateTime.Now.ToString("yyyyMMddHHmmssfff") + NewWebToken(userID)) + "\">재전송</a></td>");
                page.Append("</tr>\n");
            }
            return page.Append("</table></body></html>\n").ToString();
        }

        /// <summary>The covers of the data file, each with its page, cover\&lt;coverKey&gt;.tif, as base64 tif.</summary>
        private object GetCoverList(JObject req, string userID)
        {
            JObject ret = Result("10");
            ret["faxCoverList"] = new JArray(((JArray)Data()["covers"] ?? new JArray()).Children<JObject>().Select(c =>
            {
                JObject cover = new JObject(c.Properties());
                cover["tif"] = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(_DataDir, "cover", (string)c["coverKey"] + ".tif")));
                return cover;
            }));
            return ret;
        }

        #endregion

        #region /pc-app/alarm

        /// <summary>
        /// The user's alarms, oldest first, from the faxes kept: for each receiver of the user's own faxes sendSuccess,
        /// or sendFail when the data file's unreachableNumbers lists the number, and recv for each fax sent to a number
        /// of one of the user's lines; alarmMsg names the receiver or the sender, and the fax's subject.
        /// </summary>
        private List<JObject> Alarms(JObject data, string userID)
        {
            List<string> unreachable = (data["unreachableNumbers"] ?? new JArray()).Select(n => Digits((string)n)).ToList();
            List<JObject> alarms = new List<JObject>();
            foreach (JObject fax in Listed(data, "faxes").Children<JObject>())
            {
                string subject = string.IsNullOrEmpty((string)fax["subject"]) ? "제목없음" : (string)fax["subject"];
                Func<string, string, JObject> alarm = (type, msg) => new JObject
                {
                    { "faxKey", fax["faxKey"] }, { "apprKey", null }, { "alarmType", type }, { "alarmDate", fax["sendDate"] }, { "alarmMsg", msg },
                };
                if ((string)fax["userID"] == userID)
                    foreach (JToken recv in fax["recvList"])
                    {
                        string name = (string)recv["recvComName"] ?? (string)recv["recvUserName"] ?? (string)recv["recvFaxNumber"];
                        alarms.Add(unreachable.Contains(NumberDigits(recv))
                            ? alarm("sendFail", name + "에게\n보낸 팩스(" + subject + ")가\n전송 실패하였습니다.")
                            : alarm("sendSuccess", name + "에게\n보낸 팩스(" + subject + ")가\n전송 성공하였습니다."));
                    }
                if (InBox(data, fax, "R", userID))
                    alarms.Add(alarm("recv", User(data, (string)fax["userID"])["userName"] + "님이\n보낸 팩스(" + subject + ")가\n수신되었습니다."));
            }
            return alarms;
        }

        /// <summary>
        /// The user's alarms after the cursor from (the number of the user's alarms already given), oldest first, and
        /// the new cursor nextFrom; without from the cursor starts at the user's newest alarm, so a client sees the
        /// alarms that come after its first check.
        /// </summary>
        private object GetAlarmList(JObject req, string userID)
        {
            List<JObject> alarms = Alarms(Data(), userID);
            int from;
            if (!int.TryParse((string)req["from"], out from))
                from = alarms.Count;
            JObject ret = Result("10");
            ret["nextFrom"] = alarms.Count.ToString();
            ret["list"] = new JArray(alarms.Skip(from));
            return ret;
        }

        #endregion

        #region /pc-app/user, /pc-app/autocomplete

        /// <summary>The number goes to the front of the user's recent numbers, replacing the same number (digits only) there.</summary>
        private object AddRecentFaxNumber(JObject req, string userID)
        {
            JObject data = Data();
            JArray numbers = (JArray)Keyed(data, "recentFaxNumbers", userID, new JArray());
            string faxNumber = (string)req["faxNumber"] ?? "";
            foreach (JToken old in numbers.Where(n => Digits((string)n["faxNumber"]) == Digits(faxNumber)).ToList())
                old.Remove();
            numbers.Insert(0, new JObject
            {
                { "faxNumber", faxNumber },
                { "comName", (string)req["comName"] ?? "" },
                { "userName", (string)req["userName"] ?? "" },
                { "lastDatetime", DateTime.Now.ToString("yyyyMMddHHmmss") },
            });
            Save(data);
            return Result("10");
        }

        private object GetRecentFaxNumber(JObject req, string userID)
        {
            JObject ret = Result("10");
            ret["faxNumberList"] = Keyed(Data(), "recentFaxNumbers", userID, new JArray());
            return ret;
        }

        /// <summary>The subject goes to the front of the user's recent subjects, replacing the same subject there.</summary>
        private object AddRecentFaxSubject(JObject req, string userID)
        {
            JObject data = Data();
            JArray subjects = (JArray)Keyed(data, "recentFaxSubjects", userID, new JArray());
            foreach (JToken old in subjects.Where(s => (string)s == (string)req["faxSubject"]).ToList())
                old.Remove();
            subjects.Insert(0, (string)req["faxSubject"]);
            Save(data);
            return Result("10");
        }

        private object GetRecentFaxSubject(JObject req, string userID)
        {
            JObject ret = Result("10");
            ret["faxSubjectList"] = Keyed(Data(), "recentFaxSubjects", userID, new JArray());
            return ret;
        }

        #endregion

        #region /pc-app/addr

        /// <summary>
        /// An address book of the data file: the company's (companyAddrBooks, its approved and department groups)
        /// or a user's (userAddrBooks, the personal groups), each {groups, addrs}; an entry names its group by
        /// groupKey ("" for none).
        /// </summary>
        private static JObject AddrBook(JObject data, string map, string key)
        {
            return (JObject)Keyed(data, map, key, new JObject { { "groups", new JArray() }, { "addrs", new JArray() } });
        }

        /// <summary>
        /// The groups the user can pick: the company's approved groups, the groups of the user's department
        /// (deptName) and the user's own.
        /// </summary>
        private List<JObject> AddrGroups(JObject data, string userID)
        {
            JObject user = User(data, userID);
            return AddrBook(data, "companyAddrBooks", (string)user["companyID"])["groups"].Children<JObject>()
                .Where(g => (string)g["groupType"] == "appr" || (string)g["deptName"] == (string)user["deptName"])
                .Concat(AddrBook(data, "userAddrBooks", userID)["groups"].Children<JObject>()).ToList();
        }

        /// <summary>
        /// The entries of the groups the user can pick, and the user's own entries (also those without a group).
        /// </summary>
        private List<JObject> Addrs(JObject data, string userID)
        {
            List<JObject> groups = AddrGroups(data, userID);
            JObject user = User(data, userID);
            return AddrBook(data, "companyAddrBooks", (string)user["companyID"])["addrs"].Children<JObject>()
                .Where(a => groups.Any(g => (string)g["groupKey"] == (string)a["groupKey"]))
                .Concat(AddrBook(data, "userAddrBooks", userID)["addrs"].Children<JObject>()).ToList();
        }

        /// <summary>
        /// The reply of an address list (AddrData): the entries, each with isApproval (true in an approved group)
        /// and its group's name ("" without a group).
        /// </summary>
        private JObject AddrListReply(JObject data, string userID, Func<JObject, JObject, bool> filter)
        {
            List<JObject> groups = AddrGroups(data, userID);
            JArray list = new JArray();
            foreach (JObject addr in Addrs(data, userID))
            {
                JObject group = groups.FirstOrDefault(g => (string)g["groupKey"] == (string)addr["groupKey"]);
                if (!filter(addr, group))
                    continue;
                JObject entry = new JObject(addr.Properties().Where(p => p.Name != "groupKey"));
                entry["isApproval"] = group != null && (string)group["groupType"] == "appr";
                entry["groupName"] = group == null ? "" : (string)group["groupName"];
                list.Add(entry);
            }
            JObject ret = Result("10");
            ret["list"] = list;
            return ret;
        }

        private object GetFavorAddrList(JObject req, string userID)
        {
            return AddrListReply(Data(), userID, (addr, group) => (string)addr["isFavor"] == "1");
        }

        /// <summary>
        /// getApprAddrList, getDeptAddrList: the entries of the approved or department groups, those whose
        /// searchCond field (comName, userName, faxNumber) holds keyword when one is sent.
        /// </summary>
        private object GetCompanyAddrList(JObject req, string userID, string groupType)
        {
            string keyword = (string)req["keyword"], searchCond = (string)req["searchCond"];
            string field = searchCond == "comName" ? "addrComName" : searchCond == "userName" ? "addrName" : "addrFaxNumber";
            return AddrListReply(Data(), userID, (addr, group) => group != null && (string)group["groupType"] == groupType
                && (string.IsNullOrEmpty(keyword) || ((string)addr[field]).Contains(keyword)));
        }

        /// <summary>The entries of the user's group groupKey; all the user's entries with isAllSearch "1".</summary>
        private object GetUserAddrList(JObject req, string userID)
        {
            return AddrListReply(Data(), userID, (addr, group) => (group == null || (string)group["groupType"] == "private")
                && ((string)req["isAllSearch"] == "1" || (string)addr["groupKey"] == (string)req["groupKey"]));
        }

        /// <summary>A new entry of the user's address book, in the group groupKey when it is sent; isFavor "1" marks it favourite.</summary>
        private object AddUserAddr(JObject req, string userID)
        {
            JObject data = Data();
            ((JArray)AddrBook(data, "userAddrBooks", userID)["addrs"]).Add(new JObject
            {
                { "addrKey", Guid.NewGuid().ToString("N") },
                { "groupKey", (string)req["groupKey"] ?? "" },
                { "isFavor", (string)req["isFavor"] == "1" ? "1" : "0" },
                { "addrComName", (string)req["addrComName"] ?? "" },
                { "addrName", (string)req["addrUserName"] ?? "" },
                { "addrFaxNumber", (string)req["addrFaxNumber"] ?? "" },
                { "addUserName", User(data, userID)["userName"] },
                { "adduserID", userID },
            });
            Save(data);
            return Result("10");
        }

        private object GetUserAddrGroupList(JObject req, string userID)
        {
            JObject ret = Result("10");
            ret["userAddrGroupList"] = new JArray(AddrBook(Data(), "userAddrBooks", userID)["groups"].Children<JObject>()
                .Select(g => new JObject { { "groupKey", g["groupKey"] }, { "addDate", g["addDate"] }, { "groupName", g["groupName"] }, { "seq", g["seq"] } }));
            return ret;
        }

        /// <summary>The groups the user can pick for a bulk send, each with its number of entries (a string).</summary>
        private object GetGroupList(JObject req, string userID)
        {
            JObject data = Data();
            List<JObject> addrs = Addrs(data, userID);
            JObject ret = Result("10");
            ret["list"] = new JArray(AddrGroups(data, userID).Select(g => new JObject
            {
                { "groupType", g["groupType"] },
                { "groupName", g["groupName"] },
                { "groupKey", g["groupKey"] },
                { "addrCount", addrs.Count(a => (string)a["groupKey"] == (string)g["groupKey"]).ToString() },
            }));
            return ret;
        }

        /// <summary>The receivers of the group groupType/groupKey the user can pick (none for another).</summary>
        private object AddRecvList(JObject req, string userID)
        {
            JObject data = Data();
            JObject group = AddrGroups(data, userID)
                .FirstOrDefault(g => (string)g["groupType"] == (string)req["groupType"] && (string)g["groupKey"] == (string)req["groupKey"]);
            List<JObject> recvs = Addrs(data, userID).Where(a => group != null && (string)a["groupKey"] == (string)group["groupKey"]).ToList();
            JObject ret = Result("10");
            ret["addrInfo"] = new JObject
            {
                { "recverName", group == null ? "" : (string)group["groupName"] },
                { "addrCount", recvs.Count },
                { "recvList", new JArray(recvs.Select(a => new JObject
                {
                    { "recvComName", a["addrComName"] },
                    { "recvUserName", a["addrName"] },
                    { "recvFaxNumber", a["addrFaxNumber"] },
                    { "isApproval", (string)group["groupType"] == "appr" },
                })) },
            };
            return ret;
        }

        #endregion
    }
}
