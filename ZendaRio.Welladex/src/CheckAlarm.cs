/*
 * Polls the server for new alarm messages and surfaces each one according to the account's alarm
 * settings. CheckAlarmMessage calls GetAlarmList, which sends an encrypted "getAlarmList" request
 * with the session token to the alarm endpoint, then decrypts and parses the reply. Each accepted
 * reply's nextFrom is stored in _AlarmFrom and sent back as the from field on the next request, so
 * repeated calls move through the alarm list like a cursor. Each qualifying alarm either opens a
 * popup or sets the tray icon, depending on the alarm type setting.
 */
using RestSharp;
using System.Text;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using System;

namespace ZendaRio.Welladex
{
    internal class CheckAlarm
    {
        static System.Threading.Mutex ScopedLock = new System.Threading.Mutex();

        public bool _Checking = true;
        public System.Threading.Thread thread;
        /// <summary>
        /// Holds the server's nextFrom cursor. It is empty until the first accepted reply, and
        /// while it is empty the request omits the from field.
        /// </summary>
        string _AlarmFrom = string.Empty;

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Exceptions from fetching or displaying alarms are caught and discarded, so a failure
        /// only ends this poll and never reaches the caller.
        /// </summary>
        public void CheckAlarmMessage(frmProgram fProgram)
        {
            try
            {
                AlarmData retData = GetAlarmList();
                if (retData != null)
                {
                    // The cursor advances before the list is examined, so it moves forward even
                    // when the reply has no alarms.
                    _AlarmFrom = retData.nextFrom;
                    if (retData.list.Count > 0)
                    {
                        var arrData = retData.list;

                        for (int tCount = 0; tCount < arrData.Count; tCount++)
                        {
                            // Any alarmType string other than the three handled below keeps this
                            // default and is gated by the send-success setting.
                            AlarmPopup.AlarmType showAlarmType = AlarmPopup.AlarmType.SendSucess;
                            switch (arrData[tCount].alarmType)
                            {
                                case "sendSuccess":
                                    showAlarmType = AlarmPopup.AlarmType.SendSucess;
                                    break;

                                case "sendFail":
                                    showAlarmType = AlarmPopup.AlarmType.SendFail;
                                    break;

                                case "recv":
                                    showAlarmType = AlarmPopup.AlarmType.Recv;
                                    break;
                            }

                            // Each alarm category is shown only when its own account flag is
                            // enabled.
                            if ((showAlarmType == AlarmPopup.AlarmType.SendSucess && AccountConfig.WEBFAX_ALARM_SEND_OK) || (showAlarmType == AlarmPopup.AlarmType.SendFail && AccountConfig.WEBFAX_ALARM_SEND_FAIL) || (showAlarmType == AlarmPopup.AlarmType.Recv && AccountConfig.WEBFAX_ALARM_RECV_OK))
                            {
                                // "1" opens one popup per alarm. Any other value sets the tray
                                // icon instead, once for each qualifying alarm.
                                if (AccountConfig.WEBFAX_ALARM_TYPE.Equals("1"))
                                {
                                    AlarmPopup popup = new AlarmPopup(showAlarmType, arrData[tCount].alarmMsg);
                                    popup.Show();
                                }
                                else
                                {
                                    // 트레이 모드
                                    fProgram.SetTrayIcon(true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        AlarmData GetAlarmList()
        {
            try
            {
                AlarmData retData = null;

                AlarmRequest body = new AlarmRequest();
                body.actionType = "getAlarmList";

                if (!string.IsNullOrEmpty(_AlarmFrom))
                {
                    body.from = _AlarmFrom;
                }

                // 암호화 body
                byte[] bodyData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(body));

                var errorMessage = "";
                byte[] retBytes = null;
                bool ret = true;

                // The client is disposed right after the call. The reply is captured through the
                // out parameters.
                using (ClsRestAPI restClient = new ClsRestAPI())
                { 
                    ret = restClient.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/alarm", AccountConfig.SESSION_PCAPPTOKEN, bodyData, out retBytes, out errorMessage);
                }

                // A failed call or a code other than 10 returns null, so the caller leaves the cursor unchanged.
                if (ret)
                {
                    // The reply is decrypted with the same AES helper that encrypted the request,
                    // then decoded as UTF-8 JSON.
                    var json = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(retBytes));

                    retData = JsonConvert.DeserializeObject<AlarmData>(json);
                    if (retData.retCode.Equals("10"))
                    {
                        return retData;
                    }

                    return null;
                }
                else
                {
                    return retData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
