/*
 * Static helpers that fill a '#' pattern with a value's characters, format the local clock as
 * digit strings, quote a command-line argument, and read a string from the 64-bit HKLM registry
 * view. fwError combines the pattern and clock helpers to stamp its log entries.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text;

namespace SoldaNor.Launcher
{
    public class fwUtil
    {
        /// <summary>
        /// 패턴 문자열 처리
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string GetPatternString(object obj, string pattern)
        {
            try
            {
                char[] patternData = pattern.ToCharArray();
                char[] data = obj.ToString().ToCharArray();

                int dCnt = 0;

                // Each '#' takes the next character of obj's text, and other pattern characters
                // are kept. "12345" with "##-##" gives "12-34" and ignores the fifth character,
                // while "###-###" runs out at the sixth '#' and lands in the catch.
                for (int i = 0; i < pattern.Length; i++)
                {
                    if (patternData[i].ToString().Equals("#"))
                    {
                        patternData[i] = data[dCnt];
                        dCnt++;
                    }
                }

                return new string(patternData);
            }
            catch
            {
                // Too few characters, or a null obj or pattern, give an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// 현재 날짜 조회
        /// </summary>
        public static string NowDate
        {
            get
            {
                DateTime now = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                sb.Append(now.ToString("yyyy"));
                sb.Append(now.ToString("MM"));
                sb.Append(now.ToString("dd"));

                // Eight digits in yyyyMMdd order, taken from local time.
                return sb.ToString();
            }
        }

        /// <summary>
        /// 현재 날짜 및 시간 with millsecond 조회
        /// </summary>
        public static string NowDateTimeMillisecond
        {
            get
            {
                // One reading of the clock for every part.
                DateTime now = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                sb.Append(now.ToString("yyyy"));
                sb.Append(now.ToString("MM"));
                sb.Append(now.ToString("dd"));
                sb.Append(now.ToString("HH"));
                sb.Append(now.ToString("mm"));
                sb.Append(now.ToString("ss"));
                sb.Append(now.ToString("fff"));
                // Seventeen digits in yyyyMMddHHmmssfff order, exactly filling the seventeen '#'
                // of the pattern fwError uses.
                return sb.ToString();
            }
        }

        /// <summary>
        /// An argument as a program's command line takes it: quoted, inner quotes escaped, so one
        /// holding a space stays one argument.
        /// </summary>
        public static string QuoteArgument(string arg)
        {
            // For the text say "hi" the result is "say \"hi\"", including the outer quotes.
            return "\"" + arg.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// 레지스트리 값을 읽는다.
        /// </summary>
        /// <param name="SubKey"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static string GetRegistryKeyValue(string SubKey, string Name)
        {
            try
            {
                // Registry64 reads the 64-bit view whatever the bitness of the running process.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(SubKey))
                    return Convert.ToString(key.GetValue(Name));
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
    }
}
