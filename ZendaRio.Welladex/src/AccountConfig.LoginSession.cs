/*
 * Keeps the web-fax login identity in two ways. WEBFAX_USER_LOGIN_ID, WEBFAX_USER_USERNAME and
 * WEBFAX_LAST_IDXKEY pass straight through to the WEBFAX section of the config file via
 * ClsMisc.ReadConfigIni and WriteConfigIni, so they outlive the process. SESSION_USERNO,
 * SESSION_WEBTOKEN and SESSION_WEBTOKEN_VALIDYMD live only in static fields of this partial class
 * and are gone when the process ends. The class is static, so every form in the process reads and
 * writes the same values.
 */
using System;
using RestSharp;

namespace ZendaRio.Welladex
{
    internal static partial class AccountConfig
    {
        /// <summary>
        /// Nothing is cached in this class. Each get and each set is exactly one call to ClsMisc,
        /// with section WEBFAX and key USER_LOGIN_ID.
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
                    // The catch adds no handling, so any failure inside ClsMisc reaches the caller
                    // of the property.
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
        /// LAST_IDXKEY is stored and returned as plain text. The string a caller writes is what the
        /// next get hands back, and it is not parsed here.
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
        /// These three fields start as null and change only through the SESSION_ properties below.
        /// Nothing writes them to disk, so a restart begins with no session values.
        /// </summary>
        private static string gSESSION_USERNO;
        private static string gSESSION_WEBTOKEN;
        private static string gSESSION_WEBTOKEN_VALIDYMD;

        /// <summary>
        /// This is a plain accessor over the static field. A get before any set returns null, so
        /// callers must be ready for that case.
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
        /// The validity value is kept as a string. This class neither parses it nor compares it
        /// with the clock.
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

    }
}
