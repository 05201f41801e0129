using System;
using RestSharp;

namespace ZendaRio.Welladex
{
    #region AccountConfig class

    /// <summary>
    /// 공개 클래스
    /// </summary>
    public partial class AccountConfig
    {
        /// <summary>
        /// Stored under the WEBFAX section through ClsMisc. Every get and set calls ClsMisc again,
        /// and nothing is cached in this class.
        /// </summary>
        public static string WEBFAX_USER_LOGIN_ID
        {
            get
            {
                try
                {
                    return ClsMisc.ReadConfigIni("WEBFAX", "USER_LOGIN_ID");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    ClsMisc.WriteConfigIni("WEBFAX", "USER_LOGIN_ID", value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static string WEBFAX_USER_USERNAME
        {
            get
            {
                try
                {
                    return ClsMisc.ReadConfigIni("WEBFAX", "USER_USERNAME");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    ClsMisc.WriteConfigIni("WEBFAX", "USER_USERNAME", value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Stored as "1" or "0". Only the exact string "1" reads as true; "true", "yes", blank or
        /// any other text reads as false.
        /// </summary>
        public static bool WEBFAX_USER_AUTOLOGIN
        {
            get
            {
                try
                {
                    string strValue = ClsMisc.ReadConfigIni("WEBFAX", "USER_AUTOLOGIN");
                    // If the read returned null, Equals would throw rather than give false, and
                    // the exception would reach the caller.
                    return (strValue.Equals("1")) ? true : false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    // Writes "1" or "0" so that the getter's test for "1" round-trips.
                    if (value)
                        ClsMisc.WriteConfigIni("WEBFAX", "USER_AUTOLOGIN", "1");
                    else
                        ClsMisc.WriteConfigIni("WEBFAX", "USER_AUTOLOGIN", "0");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Send mode as frmProgram uses it: "1" is the simple form, "2" the normal form and "3" the
        /// favourite-fax form. SetSendFaxForm writes it on every view switch, and layout and hover
        /// images read it back from here.
        /// </summary>
        public static string WEBFAX_FAX_SENDTYPE
        {
            get
            {
                try
                {
                    return ClsMisc.ReadConfigIni("WEBFAX", "FAX_SENDTYPE");
                }
                catch (Exception)
                {
                    // Unlike the other getters, a failed read here does not throw. It falls back
                    // to "2", the normal form.
                    return "2";
                }
            }
            set
            {
                try
                {
                    ClsMisc.WriteConfigIni("WEBFAX", "FAX_SENDTYPE", value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// frmProgram's constructor reads this once and passes it through int.Parse into the alarm
        /// timer interval in milliseconds. It must hold a whole number of at least 1.
        /// </summary>
        public static string WEBFAX_ALARM_TERM
        {
            get
            {
                try
                {
                    return ClsMisc.ReadConfigIni("WEBFAX", "ALARM_TERM");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    ClsMisc.WriteConfigIni("WEBFAX", "ALARM_TERM", value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The three ALARM flags together decide whether the alarm timer runs. It starts when any
        /// of them is "1" and stops when all are off.
        /// </summary>
        public static bool WEBFAX_ALARM_SEND_OK
        {
            get
            {
                try
                {
                    string strValue = ClsMisc.ReadConfigIni("WEBFAX", "ALARM_SEND_OK");
                    return (strValue.Equals("1")) ? true : false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    if (value)
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_SEND_OK", "1");
                    else
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_SEND_OK", "0");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static bool WEBFAX_ALARM_SEND_FAIL
        {
            get
            {
                try
                {
                    string strValue = ClsMisc.ReadConfigIni("WEBFAX", "ALARM_SEND_FAIL");
                    return (strValue.Equals("1")) ? true : false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    if (value)
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_SEND_FAIL", "1");
                    else
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_SEND_FAIL", "0");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static bool WEBFAX_ALARM_RECV_OK
        {
            get
            {
                try
                {
                    string strValue = ClsMisc.ReadConfigIni("WEBFAX", "ALARM_RECV_OK");
                    return (strValue.Equals("1")) ? true : false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    if (value)
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_RECV_OK", "1");
                    else
                        ClsMisc.WriteConfigIni("WEBFAX", "ALARM_RECV_OK", "0");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Persisted like the other WEBFAX keys and kept as text. It is not parsed here.
        /// </summary>
        public static string WEBFAX_LAST_IDXKEY
        {
            get
            {
                try
                {
                    return ClsMisc.ReadConfigIni("WEBFAX", "LAST_IDXKEY");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    ClsMisc.WriteConfigIni("WEBFAX", "LAST_IDXKEY", value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The SESSION_ properties live only in static fields. They are shared by every form in the
        /// process, are lost at exit, and none of them is written to the config.
        /// </summary>
        public static string SESSION_USERNO
        {
            get
            {
                try
                {
                    return gSESSION_USERNO;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_USERNO = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static string SESSION_USERNAME
        {
            get
            {
                try
                {
                    return gSESSION_USERNAME;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_USERNAME = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Decides in frmProgram.SetControls whether the international menu button is laid out or
        /// hidden.
        /// </summary>
        public static bool SESSION_USING_GLOBALFAX
        {
            get
            {
                try
                {
                    return gSESSION_USING_GLOBALFAX;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_USING_GLOBALFAX = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Decides in frmProgram.SetControls whether the bulk menu button is laid out or hidden.
        /// </summary>
        public static bool SESSION_USING_BULKFAX
        {
            get
            {
                try
                {
                    return gSESSION_USING_BULKFAX;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_USING_BULKFAX = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// frmProgram skips the login dialog on load when this is true. DoLogout clears it only
        /// after the server confirms the logout.
        /// </summary>
        public static bool SESSION_ISVALID
        {
            get
            {
                try
                {
                    return gSESSION_ISVALID;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_ISVALID = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Sent as the auth token with the logout request.
        /// </summary>
        public static string SESSION_PCAPPTOKEN
        {
            get
            {
                try
                {
                    return gSESSION_PCAPPTOKEN;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_PCAPPTOKEN = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static string SESSION_WEBTOKEN
        {
            get
            {
                try
                {
                    return gSESSION_WEBTOKEN;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_WEBTOKEN = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Kept as plain text; no date is parsed or compared here.
        /// </summary>
        public static string SESSION_WEBTOKEN_VALIDYMD
        {
            get
            {
                try
                {
                    return gSESSION_WEBTOKEN_VALIDYMD;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_WEBTOKEN_VALIDYMD = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Path handed to DocFileInfo.UpdateTIFByImageEditor when a copy-data message of type 5
        /// arrives.
        /// </summary>
        public static string SESSION_IMAGE_EDITPATH
        {
            get
            {
                try
                {
                    return gSESSION_IMAGE_EDITPATH;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    gSESSION_IMAGE_EDITPATH = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
    #endregion
}
