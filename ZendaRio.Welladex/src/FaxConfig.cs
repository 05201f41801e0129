/*
 * Reads and writes INI settings through the Win32 profile API and caches the WEBFAX settings in
 * static properties. ParseConfig must run before the properties are read. It calls ReadConfig for
 * each key, which finds the file through GetFilePath and falls back to a default when the key is
 * missing or empty. Flag keys become true only for the exact text "1".
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Values come from section WEBFAX of ZendaRio.ini beside the executable. The properties stay
    /// null or false until ParseConfig runs.
    /// </summary>
    static class FaxConfig
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public static string WEBFAX_WEB_IP { get; set; }
        public static string WEBFAX_VER { get; set; }
        public static string WEBFAX_INTERFAX { get; set; }
        public static string WEBFAX_USETIFENCRYPT { get; set; }
        public static string WEBFAX_ENCRYPTTYPE { get; set; }
        public static string WEBFAX_PRINTERNAME { get; set; }
        public static bool WEBFAX_ALLOW_DUPLICATE_FAXNUMBER { get; set; }
        public static bool WEBFAX_MONITORING { get; set; }
        public static bool WEBFAX_DRAW_MASKING_RECT { get; set; }
        public static bool WEBFAX_SHOWTIF { get; set; }
        public static bool WEBFAX_PARAMVIEW { get; set; }

        public static string WEBFAX_TEMPDIR { get; set; }
        public static string WEBFAX_PREVIEWFILENAME { get; set; }
        public static string WEBFAX_MODULEFILEPATH { get; set; }
        public static string WEBFAX_SCANMODULENAME { get; set; }

        /// <summary>
        /// Fax config 정보를 가져온다
        /// </summary>
        public static void ParseConfig()
        {
            // A null default makes ReadConfig append nothing, so a missing WEB_IP becomes an empty
            // string, not null.
            WEBFAX_WEB_IP = ReadConfig("ZendaRio", "WEBFAX", "WEB_IP", null);
            WEBFAX_VER = ReadConfig("ZendaRio", "WEBFAX", "VER", null);
            WEBFAX_INTERFAX = ReadConfig("ZendaRio", "WEBFAX", "INTERFAX", null);
            WEBFAX_USETIFENCRYPT = ReadConfig("ZendaRio", "WEBFAX", "USETIFENCRYPT", null);
            WEBFAX_ENCRYPTTYPE = ReadConfig("ZendaRio", "WEBFAX", "ENCRYPTTYPE", null);
            WEBFAX_PRINTERNAME = ReadConfig("ZendaRio", "WEBFAX", "PRINTERNAME", null);
            // Any other value, such as "true", "yes" or an absent key, yields false.
            WEBFAX_ALLOW_DUPLICATE_FAXNUMBER = (ReadConfig("ZendaRio", "WEBFAX", "ALLOW_DUPLICATE_FAXNUMBER", null) == "1") ? true : false;
            WEBFAX_MONITORING = (ReadConfig("ZendaRio", "WEBFAX", "MONITORING", null) == "1") ? true : false;
            WEBFAX_DRAW_MASKING_RECT = (ReadConfig("ZendaRio", "WEBFAX", "DRAW_MASKING_RECT", null) == "1") ? true : false;
            WEBFAX_SHOWTIF = (ReadConfig("ZendaRio", "WEBFAX", "SHOWTIF", null) == "1") ? true : false;
            WEBFAX_PARAMVIEW = (ReadConfig("ZendaRio", "WEBFAX", "PARAMVIEW", null) == "1") ? true : false;

            // These keys work without an INI entry; for example, a missing PREVIEWFILENAME yields
            // FaxView.exe.
            WEBFAX_TEMPDIR = ReadConfig("ZendaRio", "WEBFAX", "TEMPDIR", "\\temp\\ZendaRio");
            WEBFAX_PREVIEWFILENAME = ReadConfig("ZendaRio", "WEBFAX", "PREVIEWFILENAME", "FaxView.exe");
            // This comes from the executable's folder with a trailing backslash rather than from
            // the file.
            WEBFAX_MODULEFILEPATH = System.Windows.Forms.Application.StartupPath + "\\";
            WEBFAX_SCANMODULENAME = ReadConfig("ZendaRio", "WEBFAX", "SCANMODULENAME", "ZendaRio.Scan.exe");
        }

        /// <summary>
        /// iFax Config 파일을 읽어들인다.
        /// </summary>
        /// <param name="fileName">읽어들일 파일명</param>
        /// <param name="section">읽어들일 파일의 섹션</param>
        /// <param name="key">읽어들일 파일의 Key 값</param>
        /// <param name="defaultValue">실패시 리턴 값</param>
        /// <returns></returns>
        public static string ReadConfig(string fileName, string section, string key, string defaultValue)
        {
            try
            {
                // GetPrivateProfileString copies at most 1023 characters plus a terminator, so
                // longer values are truncated.
                var sbReturn = new StringBuilder(1024);   // the size passed below

                // Passing null as the API default leaves the buffer empty for a missing key, so
                // the check below also treats a key written with an empty value as missing.
                GetPrivateProfileString(section, key, null, sbReturn, 1024, GetFilePath(fileName));

                if (string.IsNullOrEmpty(sbReturn.ToString()))
                {
                    sbReturn.Append(defaultValue);
                }

                return sbReturn.ToString();
            }
            catch (Exception)
            {
                // On an exception the caller gets an empty string, not defaultValue.
                return string.Empty;
            }
        }

        /// <summary>
        /// WritePrivateProfileString creates the file, section or key as needed, and a null val
        /// removes the key; errors are ignored and nothing is reported to the caller.
        /// </summary>
        public static void WriteConfig(string fileName, string section, string key, string val)
        {
            try
            {
                WritePrivateProfileString(section, key, val, GetFilePath(fileName));
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// The path is relative to the executable's folder, not the working directory, so the INI
        /// location does not depend on how the program was launched.
        /// </summary>
        private static string GetFilePath(string fileName)
        {
            try
            {
                // For example, fileName "ZendaRio" becomes "<StartupPath>\ZendaRio.ini".
                return System.Windows.Forms.Application.StartupPath + "\\" + fileName + ".ini"; ;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

    }
}
