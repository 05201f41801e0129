/*
 * Sends a user ID and password to the login endpoint of the server at FaxConfig.WEBFAX_WEB_IP and
 * acts on the reply. ExecuteLogin serializes a request to JSON, passes it through ClsAES256 and
 * sends it with ClsRestAPI, then reverses those steps on the response bytes. With return code "10"
 * and a userType other than the two admin types, it calls ClsMisc.ParseLoginData, SetConfigData
 * and SetArgosData in turn. It sets the shared AccountConfig.SESSION_ISVALID flag to true only
 * when all three succeed. Every other outcome shows a dialog, and the final result is read from
 * that shared flag.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    class LoginHandler
    {
        public bool ExecuteLogin(string strID, string strPW)
        {
            try
            {
                // isLogin is still false on both early admin returns; it changes only in the flag
                // check at the end.
                bool isLogin = false;

                // The request object becomes a JSON string, and ClsAES256.EncryptToBytes turns it
                // into the byte body that is sent.
                byte[] sendByte = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(new LoginReqData
                {
                    actionType = "login",
                    userID = strID,
                    userPW = strPW
                }));


                byte[] bytesResult = null;
                var msg = string.Empty;
                bool result = true;
                // 웹팩스 서버
                string webfaxIP = FaxConfig.WEBFAX_WEB_IP;

                string uri = "/pc-app/auth/login";

                // The client is disposed right after the single call. The reply bytes and a
                // message come back through out parameters, and msg is not read afterwards.
                using (ClsRestAPI client = new ClsRestAPI())
                {
                    result = client.RestExecute(webfaxIP, uri, string.Empty, sendByte, out bytesResult, out msg);
                }

                if (result)
                {
                    // 통신 성공
                    LoginData loginData = JsonConvert.DeserializeObject<LoginData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResult)));
                    // retCode is compared as a string. A null loginData, retCode or userInfo
                    // throws here or below and is handled by the catch block.
                    if (loginData.retCode.Equals("10"))
                    {
                        // 회사 관리자 계정으로는 pc앱에 로그인 블록
                        if (loginData.userInfo.userType.Equals("admin"))
                        {
                            AlertDialog alert = new AlertDialog("로그인", "회사 관리자 계정으로\n인포미를 로그인할 수 없습니다.", AlertDialog.AlertType.OK);
                            alert.ShowDialog();
                            return isLogin;
                        }
                        // 관제센터 관리자 계정으로는 pc앱에 로그인 블록
                        else if (loginData.userInfo.userType.Equals("emsAdmin"))
                        {
                            AlertDialog alert = new AlertDialog("로그인", "관제 관리자 계정으로\n인포미를 로그인할 수 없습니다.", AlertDialog.AlertType.OK);
                            alert.ShowDialog();
                            return isLogin;
                        }
                        // 일반 사용자일 경우 로그인
                        else
                        {
                            // Each step runs only if the previous one returned true. A false from
                            // SetArgosData shows no dialog and leaves the session flag as it was.
                            if (ClsMisc.ParseLoginData(loginData, false))
                            {
                                // 로컬 설정파일 불러오기
                                if (!ClsMisc.SetConfigData())
                                {
                                    AlertDialog alert = new AlertDialog("로그인", "사용자 설정 중 오류가 발생하였습니다.\n(기본설정)", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                }
                                else
                                {
                                    // 아르고스 로그인 성공 설정
                                    if(ClsMisc.SetArgosData())
                                    {
                                        AccountConfig.SESSION_ISVALID = true;
                                    }
                                }
                            }
                            else
                            {
                                AlertDialog alert = new AlertDialog("로그인", "JSON데이터 형식이 올바르지 않습니다.\n여전히 이 메시지가 나올 경우 고객센터로 연락바랍니다.", AlertDialog.AlertType.OK);
                                alert.ShowDialog();
                            }
                        }
                    }
                    // 비밀번호 변경유도 안내
                    else if (loginData.retCode.Equals("24") || loginData.retCode.Equals("25"))
                    {
                        // The form is shown modally: code "24" gives changeType "1" and "25" gives
                        // "2". This branch does not touch the session flag.
                        new frmChangePassword
                        {
                            changeType = loginData.retCode.Equals("24") ? "1" : "2",
                            userID = strID
                        }.ShowDialog();
                        // 비밀번호 변경유도 종료
                    }
                    // 로그인 오류
                    else
                    {
                        // Any other return code shows the server-supplied userMsg text as it is.
                        AlertDialog alert = new AlertDialog("로그인", loginData.userMsg, AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                    }
                    // 로그인 오류 종료
                }
                else
                {
                    // 통신 실패
                    AlertDialog alert = new AlertDialog("로그인", "서버에 연결하지 못했습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    // 통신 실패 종료
                }

                // 세션이 유효할 경우(로그인 성공)
                if (AccountConfig.SESSION_ISVALID)
                {
                    // isLogin becomes true whenever the shared flag is true at this point,
                    // whichever branch above ran.
                    isLogin = true;
                }
                return isLogin;
            }
            catch(Exception)
            {
                // Errors from the request, decryption, UTF-8 decoding or deserialization all end
                // here, and false is returned without checking the session flag.
                AlertDialog alert = new AlertDialog("로그인", "로그인 중 오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                return false;
            }
        }
    }
}
