/*
 * Reads the application's appSettings on every access and exposes them as typed static values.
 * Strings come back as stored, numeric keys go through Convert.ToInt32, and LogLevel maps its text
 * onto ClsLog.LogLevel. Nothing is cached, so each property call does a fresh lookup.
 */
using System;
using System.Configuration;

namespace ZendaRio.Welladex
{
    class ClsConfig
    {
        public enum DBType
        {
            MariaDB,
            MSSql,
            Oracle,
            Unknown
        }

        public enum ModuleName
        {
            SRD_WS,
            SRD_CS,
            SRC_DMZ,
            SRC_RS,
            SRC_D,
            SRC_RECO,
            SRC_R,
            SRD_CR,
            SRD_WEB,
            SRC_F,
            SRC_AWD,
            SRC_BatD
        }

        /// <summary>
        /// Returns null for a key that is not present, because the AppSettings indexer yields null
        /// there.
        /// </summary>
        public static string GetAppSettingValue(string KeyName)
        {            
            return ConfigurationManager.AppSettings[KeyName];
        }

        /// <summary>
        /// ClsLog puts this value between the date and the rest of each log file name.
        /// </summary>
        public static string GetModuleName => ConfigurationManager.AppSettings["ModuleName"];
        public static string CryptKey => ConfigurationManager.AppSettings["CryptKey"];
        public static string ErrorFilePath => ConfigurationManager.AppSettings["ErrorFilePath"];
        public static string LogFilePath => ConfigurationManager.AppSettings["LogFilePath"];
        public static string JsonFilePath => ConfigurationManager.AppSettings["JsonFilePath"];
        public static string TCPServerIP => ConfigurationManager.AppSettings["TCPServerIP"];
        /// <summary>
        /// A missing key gives 0, because Convert.ToInt32 maps null to 0. Text that is not a whole
        /// number, such as "80a", throws FormatException to the caller. The same holds for the
        /// other int properties.
        /// </summary>
        public static int TCPServerPort => Convert.ToInt32(ConfigurationManager.AppSettings["TCPServerPort"]);
        public static string TCPClientUID => ConfigurationManager.AppSettings["TCPClientUID"];
        public static int TCPServerConnectRetryCount => Convert.ToInt32(ConfigurationManager.AppSettings["TCPServerConnectRetryCount"]);
        public static int TCPServerConnectTerm => Convert.ToInt32(ConfigurationManager.AppSettings["TCPServerConnectTerm"]);
        public static int ModuleStatusFirstTerm => Convert.ToInt32(ConfigurationManager.AppSettings["ModuleStatusFirstTerm"]);
        public static int ModuleStatusSecondTerm => Convert.ToInt32(ConfigurationManager.AppSettings["ModuleStatusSecondTerm"]);



        public static ClsLog.LogLevel LogLevel
        {
            get
            {
                ClsLog.LogLevel level = ClsLog.LogLevel.NORMAL;
                // Matching is exact and case-sensitive. A missing key or any other text, such as
                // "debug" or "ERROR", falls through to the NORMAL default.
                switch (ConfigurationManager.AppSettings["LogLevel"])
                {
                    case "NORMAL": level = ClsLog.LogLevel.NORMAL; break;
                    case "INFO": level = ClsLog.LogLevel.INFO; break;
                    case "DEBUG": level = ClsLog.LogLevel.DEBUG; break;
                }
                return level;
            }
        }
    }
}
