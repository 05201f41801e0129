/*
 * Static helpers for the fax client: they map window-type strings, check file extensions, find or
 * end local processes, clean the temp folder and call the fax server. Every server call here
 * follows one pattern. A model carrying an actionType is serialized to JSON with Newtonsoft and
 * encrypted to bytes by ClsAES256, then sent by ClsRestAPI.RestExecute to a /pc-app path on
 * FaxConfig.WEBFAX_WEB_IP; the reply is decrypted, decoded as UTF-8 and deserialized. A reply
 * retCode of "10" counts as success, MakeWebToken, DownloadTIF and the send path hand "80" or "81"
 * back through an out retCode, and other outcomes mostly end in an AlertDialog. ParseLoginData
 * writes the login reply into static AccountConfig session fields, and later requests send
 * SESSION_PCAPPTOKEN from there, so login parsing has to come before any call that carries that
 * token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using Newtonsoft.Json;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Holds the window-type enum and static helpers; instances keep no fields, and Dispose is the
    /// only instance member.
    /// </summary>
    public class ClsMisc
    {
        #region Enum
        /// <summary>
        /// 창 타입 
        /// </summary>
        public enum MainFormType
        {
            eMF_Invalid = 0,          // 창타입 초기값
            eMF_FaxSend = 1,          // 팩스보내기(FaxSend)
            eMF_BulkSend = 2,         // 일괄발송(BulkSend)
            eMF_GlobalSend = 3,       // 해외발송(GlobalSend)
            eMF_FavorFax = 4,         // 애용팩스(FavorFax)
            eMF_Complete = 5,         // 발송완료(FaxComplete)
            eMF_CompleteAndAddr = 6,  // 발송완료 및 주소록(FaxCompleteAndAddress)
            eMF_Tray = 7,             // 모바일 트레이(Mobile tray)          
        }
        #endregion
        /// <summary>
        /// Only suppresses finalization for this instance; there are no fields, so nothing else is
        /// released.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ACCOUNT.ini 값 읽기 (없으면 빈 문자열)
        /// </summary>
        public static string ReadConfigIni(string section, string key)
        {
            // Reads from the "ACCOUNT" store with string.Empty as the fallback, so a missing
            // section or key gives an empty string instead of null.
            return AccountConfig.ReadConfig("ACCOUNT", section, key, string.Empty);
        }

        /// <summary>
        /// ACCOUNT.ini 값 쓰기
        /// </summary>
        public static void WriteConfigIni(string section, string key, string value)
        {
            // Writes through AccountConfig.WriteConfig, which, unlike ReadConfig above, is given
            // no store name.
            AccountConfig.WriteConfig(section, key, value);
        }

        /// <summary>
        /// 문자열로 된 창타입값을 enum 타입으로 변환
        /// </summary>
        /// <param name="csType">창타입 문자열</param>
        public static MainFormType GetMainFormType(string csType)
        {
            // The try only guards csType.ToUpper(): a null csType throws, and the catch maps it to
            // eMF_FaxSend, the same value every unrecognised string gets.
            try
            {
                MainFormType enType = MainFormType.eMF_FaxSend;
                // Matching ignores case through ToUpper, so "tray", "Tray" and "TRAY" all give
                // eMF_Tray; only eMF_FavorFax, eMF_FaxSend and eMF_Tray can come out of this
                // method.
                switch (csType.ToUpper())
                {
                    case "FAVORFAX":
                        enType = MainFormType.eMF_FavorFax;
                        break;
                    case "NEWFAX":
                    case "MINI":
                        enType = MainFormType.eMF_FaxSend;
                        break;
                    case "TRAY":
                        enType = MainFormType.eMF_Tray;
                        break;
                    default:
                        enType = MainFormType.eMF_FaxSend;
                        break;
                }
                return enType;
            }
            catch (Exception)
            {
                return MainFormType.eMF_FaxSend;
            }
        }		
		/// <summary>
        /// 웹투큰으로 로그인
        /// </summary>
        /// <param name="webToken">웹투큰</param>
        /// <returns>로그인 성공여부</returns>
        public static bool LoginWithWebToken(string webToken, out string strError, out int retCode)
        {
            // Both outputs are set first so that every return, the catch included, leaves them
            // defined; strError keeps the empty string on every path.
            strError = string.Empty;
            retCode = -1;

            try
            {
                // The login request goes out with string.Empty as its token in RestExecute below,
                // because this call is what obtains a session token.
                var objLoginParam = new Models.LoginReqDataByWeb()
                {
                    actionType = "loginWithWebToken",
                    webToken = webToken
                };
                // The JSON text is encrypted to bytes before sending, and the reply comes back in
                // the same encrypted form, so both directions depend on ClsAES256 using matching
                // keys.
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objLoginParam));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    // The ClsRestAPI instance is disposed as soon as the call returns; the reply
                    // is already held in bytesResData, and strResMsg is never read afterwards.
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/auth/login", string.Empty,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    // A null or malformed reply throws during decryption or deserialization and
                    // lands in the catch, which returns false without showing any dialog.
                    var objLoginData = JsonConvert.DeserializeObject<Models.LoginData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                    // retCode is taken from the server before it is checked, so the caller gets
                    // the code on failure as well; a non-numeric code throws, and the catch
                    // returns with retCode still -1.
                    retCode = Convert.ToInt32(objLoginData.retCode);
                    // Only "10" continues. Any other server code returns false without a dialog,
                    // and the caller has to act on retCode.
                    if (objLoginData.retCode.Equals("10"))
                    {
                        // ParseLoginData has to run first because it stores SESSION_PCAPPTOKEN,
                        // and both SetConfigData and SetArgosData send that token with their
                        // requests.
                        if (ParseLoginData(objLoginData, false)) // 웹에서 접속할 경우 관리자 권한 없음
                        {
                            // 기본설정 셋업(클릭투팩스 이미지 품질)
                            if (!SetConfigData())
                            {
                                // When the config fetch fails, this dialog is shown and the method
                                // falls through to return false without calling SetArgosData.
                                var dlg = new AlertDialog("로그인", $"사용자 설정 중 오류가 발생하였습니다.\n(기본설정)", AlertDialog.AlertType.OK);
                                dlg.ShowDialog();
                            }
                            // 아르고스 관련 설정 셋업
                            else if (SetArgosData())
                            {
                                // The session becomes valid only after parsing, the config fetch
                                // and the Argos setup all succeed; when SetArgosData returns
                                // false, no dialog appears here, although SetArgosData may have
                                // shown its own.
                                AccountConfig.SESSION_ISVALID = true;
                                return true;
                            }
                        }
                        else
                        {
                            var dlg = new AlertDialog("로그인", "JSON데이터 형식이 올바르지 않습니다.\n여전히 이 메시지가 나올 경우 고객센터로 연락바랍니다.", AlertDialog.AlertType.OK);
                            dlg.ShowDialog();
                        }
                    }
                }
                else
                {
                    // Reached only when RestExecute reports a transport failure, so no reply is
                    // parsed.
                    var dlg = new AlertDialog("로그인", "서버에 연결하지 못했습니다.", AlertDialog.AlertType.OK);
                    dlg.ShowDialog();
                }
                // Shared exit for every failure that did not throw: a code other than 10, a parse
                // failure, a config or Argos setup failure, or no connection.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 웹투큰 발급
        /// </summary>
        public static string MakeWebToken(out int retCode)
        {
            // retCode stays 0 on success and on every failure except server codes 80 and 81.
            retCode = 0;

            try
            {
                var objReqData = new Models.CommonReqData() { actionType = "makeWebToken" };
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    // Unlike the login call, this request sends the current SESSION_PCAPPTOKEN, so
                    // it only works after ParseLoginData has stored a token.
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/auth/token", AccountConfig.SESSION_PCAPPTOKEN,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    var objLoginData = JsonConvert.DeserializeObject<Models.LoginGetWebTokenData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                    // On "10" the server's webToken is returned as it is. Every other outcome
                    // returns string.Empty, so an empty result together with retCode tells the
                    // caller what happened.
                    if (objLoginData.retCode.Equals("10"))
                    {
                        return objLoginData.webToken;
                    }
                    else if (objLoginData.retCode.Equals("80") || objLoginData.retCode.Equals("81"))
                    {
                        // Codes 80 and 81 come back without a dialog; GetLoginErrorMsg has a
                        // message for 80 but none for 81.
                        retCode = int.Parse(objLoginData.retCode);
                    }
                    else
                    {
                        // Any other code shows the code and the server's userMsg in one line.
                        var dlg = new AlertDialog("ZendaRio 인포미", $"바로가기를 실패하였습니다.({objLoginData.retCode.ToString()})" + objLoginData.userMsg, AlertDialog.AlertType.OK);
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    var dlg = new AlertDialog("ZendaRio 인포미", "서버에 연결하지 못했습니다.", AlertDialog.AlertType.OK);
                    dlg.ShowDialog();
                }
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 최근수신자정보 등록
        /// </summary>
        public static void AddRecentFaxnumber(string faxNumber, string comName, string userName) 
        {
            // Posts the receiver and discards the outcome: the RestExecute result and the reply
            // bytes are never read, and exceptions are swallowed, so a failed registration leaves
            // no trace.
            try
            {
                // The three values go out exactly as passed; null or empty fields are not dropped
                // or checked here.
                var objReqData = new Models.AddRecentFaxNumber()
                {
                    actionType = "addRecentFaxNumber",
                    faxNumber = faxNumber,
                    comName = comName,
                    userName = userName
                };
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/user", AccountConfig.SESSION_PCAPPTOKEN,
					                        bytesSendData, out bytesResData, out strResMsg);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 최근발송제목 등록
        /// </summary>
        public static void AddRecentSubject(string faxsubject) //제목
        {
            // Same fire-and-forget pattern as AddRecentFaxnumber, against /pc-app/autocomplete;
            // PostSendFax calls it only after a successful send with a subject that is not empty
            // and not the placeholder text.
            try
            {
                var objReqData = new Models.AddRecentFaxSubject()
                {
					actionType = "addRecentFaxSubject",
                    faxSubject = faxsubject,
                };
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/autocomplete", AccountConfig.SESSION_PCAPPTOKEN,
					                        bytesSendData, out bytesResData, out strResMsg);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 로그인정보 변수(AccountConfig)에 셋팅
        /// </summary>
        /// <param name="loginData">서버에서 받은 데이터</param>
        /// <returns>처리결과</returns>
        public static bool ParseLoginData(Models.LoginData loginData, bool bFlag = false)
        {
            // Any null along the way throws and returns false: a missing userInfo, a missing
            // comConfig or a missing flag string. Fields assigned before the throw, such as the
            // token, keep their new values.
            try
            {
                var userInfo = loginData.userInfo;
                // file token
                AccountConfig.SESSION_PCAPPTOKEN = loginData.pcAppToken;

                // common
                AccountConfig.SESSION_COMID = userInfo.companyID;
                // The identity values are copied as received, with no check for null or empty
                // strings.
                AccountConfig.SESSION_COMNAME = userInfo.companyName;
                AccountConfig.SESSION_USERID = userInfo.userID;
                AccountConfig.SESSION_USERNAME = userInfo.userName;
                AccountConfig.SESSION_DEPTNAME = userInfo.deptName;
                AccountConfig.SESSION_USERTYPE = userInfo.userType;


                // 해외, 대량 fax
                AccountConfig.SESSION_USING_GLOBALFAX = userInfo.comConfig.isUsingGlobalFax.Equals("0");
                // The server marks an enabled feature with "0". A flag of "0" sets the session
                // value to true, and any other string, such as "1", sets it to false.
                AccountConfig.SESSION_USING_BULKFAX = userInfo.comConfig.isUsingBulkFax.Equals("0");

                // MDM List
                MDMInfo.SetMDMList(userInfo.mdmRights);

                // true only means every field was read without an exception; the values themselves
                // are not checked.
                return true;
            }
            catch (Exception)
            {
                // return false 인경우 정보 확인 필요
                return false;
            }
        }

        /// <summary>
        /// 로그인 에러코드에 대한 메시지
        /// </summary>
        /// <param name="errorCode">서버에서 반환된 code</param>
        /// <returns>결과 메시지</returns>
        public static string GetLoginErrorMsg(string errorCode)
        {
            // Codes 20, 21, 22, 24, 25 and 80 have their own messages. Anything else keeps the
            // default text with the code embedded, so "99" gives the unknown-code message
            // containing "99", and so does "81".
            try
            {
                string retmsg = "알 수 없는 에러코드(" + errorCode + ") 관리자에게 문의해주세요.";
                // A null code takes the default path too, with nothing between the parentheses;
                // string concatenation and a switch on null do not throw.
                switch (errorCode)
                {
                    case "20":
                        retmsg = "아이디/비밀번호를 입력해주세요.";
                        break;
                    case "21":
                        retmsg = "아이디/비밀번호가 일치하지 않습니다.";
                        break;
                    case "22":
                        retmsg = "로그인 시도 횟수를 초과하였습니다. 관리자에게 문의해 주세요.";
                        break;
                    case "24":
                        retmsg = "비밀번호 사용기한이 만료되었습니다. 비밀번호를 변경해 주세요.";
                        break;
                    case "25":
                        retmsg = "초기비밀번호를 사용 중입니다. 비밀번호를 변경해 주세요.";
                        break;
                    case "80":
                        retmsg = "로그인이 만료되었습니다. 다시 로그인해주세요.";
                        break;
                }
                return retmsg;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 지원 첨부파일 확장자
        /// </summary>
        /// <param name="strExt">파일 확장자</param>
        /// <returns>지원유무</returns>
        public static bool AcceptFileExt(string strExt)
        {
            // Accepts PDF, TIFF, common images, Word, Excel, PowerPoint, Hangul and plain text.
            // The argument must include the leading dot ("pdf" alone is rejected), and a null
            // argument throws inside the try and returns false.
            try
            {
                /* Tiff, Pdf(직접) & Image(jpg bmp gif png) & Office(xls, xlsx, doc, docx, ppt, pptx) & Hangul(hwp)
                 * 7.21 hwpx 추가
                 * 9.16 txt 추가
                 * 12.22 gif 추가
                 */
                bool bRet = false;
                // Lower-casing first makes the check ignore case, so ".PDF" and ".pdf" are both
                // accepted.
                string strtmp = strExt.ToLower();
                switch (strtmp)
                {
                    case ".pdf":
                    case ".tif":
                    case ".tiff":
                    case ".jpg":
                    case ".jpeg":					
                    case ".png":
                    case ".gif":
                    case ".bmp":
					
                    case ".xls":
                    case ".xlsx":

                    case ".doc":
                    case ".docx":

                    case ".ppt":
                    case ".pptx":

                    case ".hwp":
                    case ".hwpx":
					
                    case ".txt":
                        bRet = true;
                        break;
                    default:
                        bRet = false;
                        break;
                }
                return bRet;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 지원하는 이미지 포멧인지 체크
        /// </summary>
        /// <param name="fileExt">파일확장자</param>
        /// <returns>지원여부</returns>
        public static bool IsSupportedImageFormat(string fileExt)
        {
            try
            {
                /* 12.22 gif 추가 */
                if (fileExt == ".JPG" || fileExt == ".JPEG" || fileExt == ".BMP" || fileExt == ".PNG" || fileExt == ".GIF")
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tiff 포멧인지 체크
        /// </summary>
        /// <param name="fileExt">파일확장자(대문자)</param>
        /// <returns></returns>
        public static bool IsTIFFormat(string fileExt)
        {
            try
            {
                // Same uppercase rule as IsSupportedImageFormat: only ".TIF" and ".TIFF" match,
                // and ".tif" does not.
                if (fileExt == ".TIF" || fileExt == ".TIFF")
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 오피스문서 확장자 체크
        /// </summary>
        /// <param name="fileExt">파일확장자</param>
        /// <returns></returns>
        public static bool IsOfficeExt(string fileExt)
        {
            // Upper-casing first makes any case match. There is no try block here, so a null
            // argument throws to the caller.
            fileExt = fileExt.ToUpper();
            if (fileExt == ".XLS" || fileExt == ".XLSX")
                return true;

            if (fileExt == ".DOC" || fileExt == ".DOCX")
                return true;

            if (fileExt == ".PPT" || fileExt == ".PPTX")
                return true;

            // ".PPS" and ".PPSX" pass here even though AcceptFileExt does not list them.
            if (fileExt == ".PPS" || fileExt == ".PPSX")    // pptx와 ppsx는 동일
                return true;

            return false;
        }

        /// <summary>
        /// 한글금칙오피스문서 확장자 체크
        /// </summary>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        public static bool IsHangulOfficeExt(string fileExt)
        {
            // Twelve Hangul-family extensions, compared after upper-casing. Only ".HWP" and
            // ".HWPX" also appear in AcceptFileExt. A null argument throws because there is no try
            // block.
            fileExt = fileExt.ToUpper();
            if (fileExt == ".HWP" || fileExt == ".HWPX" || fileExt == ".HWT" || fileExt == ".HML" || fileExt == ".SHOW" || fileExt == ".HPT" ||
                fileExt == ".HSDT" || fileExt == ".HTHEME" || fileExt == ".CELL" || fileExt == ".NXL" || fileExt == ".HCDT" || fileExt == ".NXT")
                return true;

            return false;
        }

        /// <summary>
        /// 오피스 프로그램 실행유무
        /// </summary>
        /// <returns>오피스 프로그램이 실행중인지 유무</returns>
        public static bool IsRunOfficeProgram()
        {
            // Every running process
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();

            // Returns at the first Word, Excel or PowerPoint process it finds. ProcessName has no
            // ".exe" suffix and the comparison is case-sensitive, and exceptions from the process
            // scan reach the caller.
            foreach (System.Diagnostics.Process p in processes)
            {
                if (p.ProcessName == "WINWORD" || p.ProcessName == "EXCEL" || p.ProcessName == "POWERPNT")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// PDF 인쇄하기 위해 화상도장안찍히도록 실행중인 Acrobat 종료하기
        /// </summary>
        public static void CloseAcrobatReader()
        {
            try
            {
                // Finds the current user's chosen handler for .pdf, reads that handler's open
                // command, and kills every running process whose name equals the program name it
                // works out.
                using (ClsReg pClsReg = new ClsReg())
                {
                    pClsReg.BaseRegistryHive = Microsoft.Win32.RegistryHive.CurrentUser;
                    pClsReg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice");
                    // The ProgId comes from Explorer's per-user UserChoice key; when it is empty
                    // or missing, the method ends without killing anything.
                    string _progId = pClsReg.Read("ProgId");

                    if (!string.IsNullOrEmpty(_progId))
                    {
                        pClsReg.BaseRegistryHive = Microsoft.Win32.RegistryHive.ClassesRoot;
                        pClsReg.SubKey = string.Format(@"{0}\shell\Open\command", _progId);
                        // Reading with a null value name returns the key's default value, which
                        // holds the open command line.
                        string sBufApp = pClsReg.Read(null); //default

                        // The command is reduced only when "Acro" appears after its first
                        // character. The text between the first pair of double quotes is taken as
                        // the executable path, and its file name without extension becomes the
                        // process name; for example "\"C:\\App\\AcroRd32.exe\" \"%1\"" gives
                        // "AcroRd32".
                        if (sBufApp.IndexOf("Acro") > 0)
                        {
                            //reader & pro, file 명으로 exe 파일명 만듬
                            sBufApp = Path.GetFileNameWithoutExtension(new FileInfo(sBufApp.Split('"')[1]).FullName);
                        }

                        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                        foreach (System.Diagnostics.Process p in processes)
                        {
                            // The match is exact and case-sensitive. When the command was not
                            // reduced above, the whole command text is what gets compared.
                            if (sBufApp.Equals(p.ProcessName))
                            {
                                // If Kill throws, for example when access is denied, control goes
                                // to the catch and the remaining processes are not checked.
                                p.Kill(); //종료
                                p.Dispose(); //리소스 해제
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tif파일명 생성(만약 tif파일 경로에 있으면)
        /// </summary>
        /// <param name="strFilePath">tif파일 경로</param>
        /// <param name="strFileName">tif파일 이름</param>
        /// <returns>생성된 tif 파일명</returns>
        public static string GetTIFFileName(string strFilePath, string strFileName)
        {
            try
            {
                string strRetFile = string.Empty;
                int iPreFix = 0;

                // Paths are joined by plain concatenation, so strFilePath has to end with a
                // directory separator; for example "C:\\tmp\\" and "a" give "C:\\tmp\\a.TIF".
                strRetFile = string.Format("{0}{1}.TIF", strFilePath, strFileName);
                if (File.Exists(strRetFile))
                {
                    while (true)
                    {
                        // Suffixes start at _0 and count up until a free name turns up. With a.TIF
                        // and a_0.TIF already present, the result is a_1.TIF.
                        strRetFile = string.Format("{0}{1}_{2}.TIF", strFilePath, strFileName, iPreFix);
                        if (!File.Exists(strRetFile))
                            break;
                        iPreFix++;
                    }
                }
                // The full path, as the image library opens and writes it.
                return Path.GetFullPath(strRetFile);
            }
            catch (Exception)
            {
                // Any path or I/O error ends in an empty string instead of a name.
                return string.Empty;
            }
        }
        /// <summary>
        /// 팩스문서 Tif 다운로드
        /// </summary>
        public static void DownloadTIF(string boxKey, string[] arrFaxKey, out int retCode)
        {
            // retCode stays 0 unless the server answers 80 or 81.
            retCode = 0;

            try
            {
                // 요청
                var objReqData = new Models.FaxFileData();
                objReqData.actionType = "getFaxFile";
                objReqData.reqList = new List<Models.GetFaxFileList>();
                // Every key from the caller is AES-decrypted before it is sent, so arrFaxKey has
                // to hold encrypted keys; all of them share the single boxKey. A key that fails to
                // decrypt throws, and the catch shows its dialog.
                for (int i = 0; i < arrFaxKey.Length; i++)
                {
                    var objList = new Models.GetFaxFileList();
                    objList.boxKey = boxKey;
                    objList.faxKey = ClsAES256.Decrypt(arrFaxKey[i]);
                    objReqData.reqList.Add(objList);
                }

                #region 서버에 Request전송
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));
                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;

                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/fax", AccountConfig.SESSION_PCAPPTOKEN,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }
                #endregion

                // bRetResult turns true once any single file is written and queued, so a batch
                // where only some files fail shows no dialog.
                bool bRetResult = false;
                if (bRestRet)
                {
                    #region 서버에 Response파싱
                    var objRetData = JsonConvert.DeserializeObject<Models.RetFaxFileData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                    if (objRetData.retCode.Equals("10"))
                    {
                        List<Models.RetFaxFileList> _list = objRetData.list;
                        for (int i = 0; i < _list.Count; i++)
                        {
                            // Each file is saved as <faxKey>.tif in the temp folder on the system
                            // drive. GetFullPath produces the same full form that is registered in
                            // the ignore list below.
                            string strRetFile = Path.GetFullPath(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\" + _list[i].faxKey + ".tif");
                            // The title is the server's subject after the send-tag prefix; with no
                            // subject, the current local time is appended to a fixed no-title text
                            // instead.
                            string strTitle = string.IsNullOrEmpty(_list[i].subject) ? "[팩스보내기] 제목없음 " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") : "[팩스보내기] " + _list[i].subject;
                            if (ClsUtil.StringToTIFFile(strRetFile, _list[i].tif))
                            {
                                using (TIFMonitor objTiffMon = new TIFMonitor())
                                {
									// 다운받은 TIF파일을 TIF모니터에서 처리할 때 Ignore목록에 Full File명을 추가한다.
									// 그렇지 않으면 다운로드 받은 TIF파일을 삭제하게 되었다.
									objTiffMon.AddIgnoreList(strRetFile);
                                    // A new TIFMonitor is created and disposed for each file;
                                    // files whose conversion fails are skipped without a message
                                    // of their own.
                                    objTiffMon.AddTIF(strTitle, strRetFile);
                                }
                                bRetResult = true; // 최소 1건 이상 정상처리(실패하더라도 나머지 추가전략 때문에...)
                            }
                        }
                    }
                    else if (objRetData.retCode.Equals("80") || objRetData.retCode.Equals("81"))
                    {
                        // With 80 or 81, retCode is set but bRetResult stays false, so the generic
                        // dialog below is still shown.
                        retCode = int.Parse(objRetData.retCode);
                    }
                    else
                        bRetResult = false;
                    #endregion
                }
                // Shown when the connection failed, when the server returned anything other than
                // 10 (including 80 and 81), or when no file could be written.
                if (!bRetResult)
                {
                    // Tiff가 변환되지 않고 저장되었다.(분명 웹에서 Open fax를 보내야 하는데 보이지 않는다.)
                    string strText = "웹에서 선택하신 팩스를 자동으로 추가하지 못했습니다.\n" +
                                     "추가하시려는 팩스문서를 가상 프린터(ZendaRio)로\n" +
                                     "인쇄하셔서 팩스 발송 목록에 추가해 주세요.";
                    var dlg = new AlertDialog("ZendaRio 인포미", strText, AlertDialog.AlertType.OK);
                    dlg.ShowDialog();
                }
            }
            catch (Exception)
            {
                // Any exception, such as a failed decrypt or a null reply, shows this shorter
                // message; retCode keeps whatever value it held at that moment.
                new AlertDialog("ZendaRio 인포미", "웹에서 선택하신 팩스를 자동으로 추가하지 못했습니다.", AlertDialog.AlertType.OK).ShowDialog();
            }
        }

        /// <summary>
        /// 아르고스 외부API 사용여부 및 정책정보 셋팅
        /// </summary>
        /// <returns></returns>
        public static bool SetArgosData()
        {
            try
            {
                // Shares the /pc-app/icm/config endpoint with SetConfigData; the actionType
                // "getArgosConfig" is the only thing that tells the two requests apart.
                var objReqData = new Models.CommonReqData() { actionType = "getArgosConfig" };
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/icm/config", AccountConfig.SESSION_PCAPPTOKEN,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    var objResData = JsonConvert.DeserializeObject<Models.ArgosData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));

                    // Returns true on "10" whether Argos is switched on or off. Other codes and
                    // connection failures return false without a dialog.
                    if (objResData.retCode.Equals("10"))
                    {
                        // "0" means on, as with the login flags. When it is off, none of the
                        // checks or policy fields below run, so any session values they set
                        // earlier stay as they were.
                        AccountConfig.SESSION_USEARGOS = objResData.useArgos.Equals("0");
                        if (AccountConfig.SESSION_USEARGOS)
                        {
                            string strErrMsg = string.Empty;
                            // The order is fixed: the DLL presence check comes first, then
                            // PrepareFind gets the detection policy list re-serialized to JSON,
                            // then the PDF masking policies are added. Each failure shows its own
                            // dialog and returns false, with SESSION_USEARGOS already set to true.
                            if (!ArgosWrapper.IsExistArgosDLL(out strErrMsg))
                            {
                                var dlg = new AlertDialog("ZendaRio 인포미", $"{strErrMsg} 파일이 없습니다.\n인포미를 재설치해주시기 바랍니다.", AlertDialog.AlertType.OK);
                                dlg.ShowDialog();
                                return false;
                            }

                            if (!ArgosWrapper.PrepareFind(JsonConvert.SerializeObject(objResData.detectionPolicyList)))
                            {
                                var dlg = new AlertDialog("ZendaRio 인포미", "사용자 설정 중 오류가 발생하였습니다.\n(개인정보검출-SetUp)", AlertDialog.AlertType.OK);
                                dlg.ShowDialog();
                                return false;
                            }

                            // pdf마스킹 정책 세팅
                            if (!PDFMasker.AddPDFPolicies())
                            {
                                var dlg = new AlertDialog("ZendaRio 인포미", "사용자 설정 중 오류가 발생하였습니다.\n(개인정보검출-PDFSetUp)", AlertDialog.AlertType.OK);
                                dlg.ShowDialog();
                                return false;
                            }

                            // The three reactions to a detection follow the same rule, where "0"
                            // becomes true.
                            AccountConfig.SESSION_WHENDETECTED_CANSEND = objResData.canSendWhenDetected.Equals("0");
                            AccountConfig.SESSION_WHENDETECTED_MASKING = objResData.needsMaskingWhenDetected.Equals("0");
                            AccountConfig.SESSION_WHENDETECTED_APPROVAL = objResData.needsApprovalWhenDetected.Equals("0");

                            // Each approval entry is matched by its type. Unknown types are
                            // skipped, a type absent from the list leaves its session values
                            // unchanged, a type listed twice keeps the later entry, and a null
                            // list throws and returns false.
                            for (int i = 0; i < objResData.approvalPolicyList.Count; i++)
                            {
                                switch (objResData.approvalPolicyList[i].type)
                                {
                                    case "rrn":
                                        // A policy of -1 is stored as 0, and other values pass
                                        // through unchanged; for example policy1 -1 and policy2 3
                                        // give POLICY1 0 and POLICY2 3.
                                        AccountConfig.SESSION_POLICY1_RRN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_RRN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "dln":
                                        AccountConfig.SESSION_POLICY1_DLN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_DLN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "frn":
                                        AccountConfig.SESSION_POLICY1_FRN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_FRN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "cn":
                                        AccountConfig.SESSION_POLICY1_CN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_CN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "pn":
                                        AccountConfig.SESSION_POLICY1_PN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_PN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "an":
                                        AccountConfig.SESSION_POLICY1_AN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_AN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "em":
                                        AccountConfig.SESSION_POLICY1_EM = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_EM = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    case "ppn":
                                        AccountConfig.SESSION_POLICY1_PPN = objResData.approvalPolicyList[i].policy1 == -1 ? 0 : objResData.approvalPolicyList[i].policy1;
                                        AccountConfig.SESSION_POLICY2_PPN = objResData.approvalPolicyList[i].policy2 == -1 ? 0 : objResData.approvalPolicyList[i].policy2;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 사용자 설정값 셋업
        /// </summary>
        /// <returns></returns>
        public static bool SetConfigData()
        {
            try
            {
                // Same endpoint as SetArgosData, told apart by actionType "getPCAppConfig"; only
                // imageQuality is copied into the session.
                var objReqData = new Models.CommonReqData() { actionType = "getPCAppConfig" };
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));
                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/icm/config", AccountConfig.SESSION_PCAPPTOKEN,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }

                if (bRestRet)
                {
                    var objResData = JsonConvert.DeserializeObject<Models.ConfigData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                    // On any code other than 10, and on a connection failure, the method returns
                    // false without a dialog; LoginWithWebToken shows the message instead.
                    if (objResData.retCode.Equals("10"))
                    {
                        // 기본 설정값 update to local 
                        AccountConfig.SESSION_IMAGE_QUALITY = objResData.imageQuality;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 팩스전송
        /// </summary>
        /// <param name="subject">제목</param>
        /// <param name="mdmID">MDM ID</param>
        /// <param name="coverKey">cover key</param>
        /// <param name="coverMemo">cover memo</param>
        /// <param name="reserveDateTime">예약시간</param>
        /// <param name="argosInfoDataList">개인정보 정보</param>
        /// <param name="notInAddrList">수신실패자 정보</param>
        /// <param name="retCode">만료 시 서버 반환 code</param>
        /// <returns>처리결과</returns>
        public static bool SendFax(string subject, int mdmID, string coverKey, string coverMemo, string reserveDateTime,
                                   List<Models.ArgosInfoData> argosInfoDataList, out List<Models.NotInAddrData> notInAddrList, out int retCode)
        {
            // Both outputs are set before the try so every return leaves them defined; the catch
            // returns false with retCode 0.
            notInAddrList = null;
            retCode = 0;

            try
            {
                #region Request Data 전송
                var objReqData = new Models.SendFaxReqData();
				objReqData.actionType = "sendFax";
                // The subject is sent only when it is not empty and differs from the placeholder
                // text, which counts as having no subject.
                if (!string.IsNullOrEmpty(subject) && !subject.Equals("관리제목을 입력하면 검색, 관리가 편리해집니다."))
                    objReqData.subject = subject;
                objReqData.mdmID = mdmID;

                // An empty TIF string is allowed only when a cover exists, so a cover-only fax can
                // go out without a tif field; otherwise an error dialog ends the send.
                string strTif = DocFileInfo.GetSendFaxTifString();
                if (string.IsNullOrEmpty(strTif))
                {
                    if (!DocFileInfo.IsExistCover()) // 표지 추가되는 경우 PaperList에서는 사라지지만 m_arrLocalPapers에는 존재
                    {
                        var dlg = new AlertDialog("팩스 보내기", "오류가 발생하였습니다.(TIF)", AlertDialog.AlertType.OK);
                        dlg.ShowDialog();
                        return false;
                    }
                }
                else
                    objReqData.tif = strTif;

                // pageCount is set whether or not a tif string was attached.
                objReqData.pageCount = DocFileInfo.GetTotalPages(false);

                // 표지는 선택사항
                if (!string.IsNullOrEmpty(coverKey))
                {
                    // A memo travels only together with a cover key; a memo given without a key is
                    // dropped.
                    objReqData.coverKey = coverKey;
                    if (!string.IsNullOrEmpty(coverMemo))
                        objReqData.coverMemo = coverMemo;
                }

                // 예약시간
                if (!string.IsNullOrEmpty(reserveDateTime))
                    objReqData.reqDate = reserveDateTime;

                // 수신정보
                objReqData.recvList = new List<Models.RecvData>();
                // Each receiver gets a fresh GUID as its own faxKey. Empty names are left unset,
                // and a receiver with no fax number is still added, just without a number.
                List<ReceiverData> receivers = ReceiverInfo.GetReceiverList();
                for (int i = 0; i < receivers.Count; i++)
                {
                    var recvinfo = new Models.RecvData();
                    recvinfo.faxKey = ClsUtil.CreateGuid();
                    if (!string.IsNullOrEmpty(receivers[i].comName))
                        recvinfo.recvComName = receivers[i].comName;
                    if (!string.IsNullOrEmpty(receivers[i].userName))
                        recvinfo.recvUserName = receivers[i].userName;
                    if (!string.IsNullOrEmpty(receivers[i].faxNumber))
                    {
                        // A global code is joined to the number with a comma, so code "1" and
                        // number "5551234" give "1,5551234". Dashes are kept here, unlike in
                        // SendBulkFax.
                        if (!string.IsNullOrEmpty(receivers[i].globalCode))
                            recvinfo.recvFaxNumber = receivers[i].globalCode + "," + receivers[i].faxNumber;
                        else
                            recvinfo.recvFaxNumber = receivers[i].faxNumber;
                    }

                    objReqData.recvList.Add(recvinfo);
                }
                // argosInfoList is assigned only for a non-null list; otherwise the model keeps
                // its own default.
                if (argosInfoDataList != null)
                    objReqData.argosInfoList = argosInfoDataList;
                #endregion

                // The raw subject, placeholder included, is passed on, and PostSendFax repeats the
                // placeholder test before saving it as a recent subject.
                return PostSendFax(objReqData, subject, "팩스보내기", out notInAddrList, out retCode);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 팩스 발송 요청 (sendFax, sendBulkFax): sends the request to /pc-app/fax; 80 and 81 come back through
        /// retCode, other failures are shown under the given title.
        /// </summary>
        private static bool PostSendFax(object objReqData, string subject, string title, out List<Models.NotInAddrData> notInAddrList, out int retCode)
        {
            // There is no try here, so exceptions from encryption, decryption or parsing reach the
            // calling method, whose catch returns false.
            notInAddrList = null;
            retCode = 0;

            #region Request 전송
            byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));
            byte[] bytesResData = null;
            string strResMsg = string.Empty;
            bool bRestRet = true;
            using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
            {
                bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/fax", AccountConfig.SESSION_PCAPPTOKEN,
				                                   bytesSendData, out bytesResData, out strResMsg);
            }
            #endregion

            if (bRestRet)
            {
                #region Response 파싱
                var objRetData = JsonConvert.DeserializeObject<Models.SendFaxRetData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                // On "10" the server's list of receivers that were not handled is passed out
                // unchanged for the caller to report.
                if (objRetData.retCode.Equals("10"))
                {
                    notInAddrList = objRetData.list;

                    // 발송제목 저장(SUCCESS일 때만), 기본제목일 경우 추가하지 않음
                    if (!string.IsNullOrEmpty(subject) && !subject.Equals("관리제목을 입력하면 검색, 관리가 편리해집니다."))
                        AddRecentSubject(subject);

                    // The recent-subject call happens before returning, so a successful send makes
                    // a second server request, and its failure cannot change this result.
                    return true;
                }
                else if (objRetData.retCode.Equals("80") || objRetData.retCode.Equals("81"))
                {
                    // 80 and 81 return false without a dialog. Other codes show the server message
                    // under the caller's title with the code in parentheses, for example
                    // "...(30)".
                    retCode = int.Parse(objRetData.retCode);
                }
                else
                {
                    var dlg = new AlertDialog(title, objRetData.userMsg + "(" + objRetData.retCode + ")", AlertDialog.AlertType.OK);
                    dlg.ShowDialog();
                }
                #endregion
            }
            else
            {
                // A transport failure shows the generic connection message under the same title.
                var dlg = new AlertDialog(title, "서버에 연결하지 못했습니다.", AlertDialog.AlertType.OK);
                dlg.ShowDialog();
            }
            return false;
        }

        /// <summary>
        /// 대량팩스전송
        /// </summary>
        /// <param name="subject">제목</param>
        /// <param name="mdmID">MDM ID</param>
        /// <param name="reserveDateTime">예약시간</param>
        /// <param name="argosInfoDataList">개인정보 정보</param>
        /// <param name="notInAddrList">수신실패자 정보</param>
        /// <param name="retCode">만료 시 서버 반환 code</param>
        /// <returns>처리결과</returns>
        public static bool SendBulkFax(string subject, int mdmID, string reserveDateTime,
                                       List<Models.ArgosInfoData> argosInfoDataList, out List<Models.NotInAddrData> notInAddrList, out int retCode)
        {
            notInAddrList = null;
            retCode = 0;

            try
            {
                #region Request Data 전송
                // Same rules as SendFax, without a cover: the receivers are the address groups of
                // ReceiverInfo's bulk list, all sent under one faxKey, each with its own dtlKey.
                var objReqData = new Models.SendBulkFaxReqData();
                objReqData.actionType = "sendBulkFax";
                objReqData.faxKey = ClsUtil.CreateGuid();
                if (!string.IsNullOrEmpty(subject) && !subject.Equals("관리제목을 입력하면 검색, 관리가 편리해집니다."))
                    objReqData.subject = subject;
                objReqData.mdmID = mdmID;

                string strTif = DocFileInfo.GetSendFaxTifString();
                // There is no cover option here, so an empty TIF string always ends the bulk send
                // with a dialog.
                if (string.IsNullOrEmpty(strTif))
                {
                    var dlg = new AlertDialog("대량팩스 보내기", "오류가 발생하였습니다.(TIF)", AlertDialog.AlertType.OK);
                    dlg.ShowDialog();
                    return false;
                }
                objReqData.tif = strTif;
                objReqData.pageCount = DocFileInfo.GetTotalPages(false);

                // 예약시간
                if (!string.IsNullOrEmpty(reserveDateTime))
                    objReqData.reqDate = reserveDateTime;

                // 수신정보
                objReqData.recvList = new List<Models.RecvBulkData>();
                foreach (BulkReceiverData bulkData in ReceiverInfo.GetBulkReceiverList())
                {
                    foreach (ReceiverData receiver in bulkData.receiver)
                    {
                        // Receivers with no fax number are skipped, unlike in SendFax, and dashes
                        // are removed from the rest, so "02-123-4567" becomes "021234567".
                        if (string.IsNullOrEmpty(receiver.faxNumber))
                            continue;

                        var recvinfo = new Models.RecvBulkData();
                        recvinfo.dtlKey = ClsUtil.CreateGuid();
                        if (!string.IsNullOrEmpty(receiver.comName))
                            recvinfo.recvComName = receiver.comName;
                        if (!string.IsNullOrEmpty(receiver.userName))
                            recvinfo.recvUserName = receiver.userName;
                        // The numbers are sent without a global code; only the plain fax number is
                        // used for bulk sends.
                        recvinfo.recvFaxNumber = receiver.faxNumber.Replace("-", "");
                        objReqData.recvList.Add(recvinfo);
                    }
                }
                if (argosInfoDataList != null)
                    objReqData.argosInfoList = argosInfoDataList;
                #endregion

                return PostSendFax(objReqData, subject, "대량팩스 보내기", out notInAddrList, out retCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the server's subject list, or null when the connection fails, the decrypted
        /// reply is empty or anything throws. retCode is not checked, so an error reply yields
        /// whatever faxSubjectList deserializes to.
        /// </summary>
        public static string[] GetRecentFaxSubjectList()
        {
            try
            {
                var objReqData = new Models.CommonReqData();
                objReqData.actionType = "getRecentFaxSubject";
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                string strResult = string.Empty;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/autocomplete", AccountConfig.SESSION_PCAPPTOKEN,
					                                   bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    strResult = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData));
                    if (!string.IsNullOrEmpty(strResult))
                    {
					    var objRetData = JsonConvert.DeserializeObject<Models.GetRecentFaxSubject>(strResult);

                        return objRetData.faxSubjectList;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Same as GetRecentFaxSubjectList, but against /pc-app/user, the endpoint
        /// AddRecentFaxnumber posts to; the actionType "getRecentFaxNumber" tells the two apart.
        /// </summary>
        public static List<Models.FaxNumberList> GetRecentFaxNumberList()
        {
            try
            {
                var objReqData = new Models.CommonReqData();
                objReqData.actionType = "getRecentFaxNumber";
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(objReqData));

                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet = true;
                string strResult = string.Empty;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/user", AccountConfig.SESSION_PCAPPTOKEN,
					                                  bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    strResult = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData));
                    if (!string.IsNullOrEmpty(strResult))
                    {
					    var objRetData = JsonConvert.DeserializeObject<Models.GetRecentFaxNumber>(strResult);

                        return objRetData.faxNumberList;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Releases one COM reference when obj is not null. A non-COM object makes ReleaseComObject
        /// throw, and the catch ignores it. The finally forces a full garbage collection on every
        /// call, even for null.
        /// </summary>
        public static void ReleaseObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                    obj = null;
                }
                return;
            }
            catch (Exception)
            {
                obj = null;
                return;
            }
            finally
            {
                GC.Collect();
            }
        }
        public static bool IsRunFaxView()
        {
            try
            {
                // Looks the process up by the name "FaxView" without an extension; any exception
                // counts as not running.
                if (System.Diagnostics.Process.GetProcessesByName("FaxView").Length == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every file directly inside WEBFAX_TEMPDIR and leaves subfolders alone. The first
        /// file that cannot be deleted stops the loop and leaves the rest, and a missing folder
        /// throws and returns quietly.
        /// </summary>
        public static void RemoveAllFile()
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(FaxConfig.WEBFAX_TEMPDIR);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
