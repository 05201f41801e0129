/*
 * Appends the details of an exception to a text file per day beside the executable, using fwUtil
 * for the date stamps, and swallows any failure while logging.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace SoldaNor.Launcher
{
    public class fwError : IDisposable
    {
        /// <summary>
        /// This only suppresses finalization; the class holds nothing to release, so a using block
        /// just scopes the instance.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// locker1 belongs to the instance, so the lock orders only calls made through the same
        /// fwError object.
        /// </summary>
        private object locker1 = new object();
        private object locker2 = new object();
        private object locker3 = new object();
        private object locker4 = new object();

        public void ErrorLogFileSave(Exception exp)
        {
            try
            {
                StringBuilder targetFileSb = new StringBuilder();
                // The path is StartupPath, then "\Error", the eight-digit yyyyMMdd day and ".txt",
                // so each day gets its own file.
                targetFileSb.Append(System.Windows.Forms.Application.StartupPath + "\\Error");
                targetFileSb.Append(fwUtil.NowDate);
                targetFileSb.Append(".txt");

                StringBuilder sb = new StringBuilder();
                sb.Append(Environment.NewLine);
                sb.Append("에러발생일자 : " + fwUtil.GetPatternString(fwUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                sb.Append(Environment.NewLine);
                sb.Append("Err Message : " + exp.Message);
                sb.Append(Environment.NewLine);
                sb.Append("Err Source : " + exp.Source);
                sb.Append(Environment.NewLine);
                sb.Append("Err StackTrace : " + exp.StackTrace);
                sb.Append(Environment.NewLine);
                sb.Append("Err TargetSite : " + exp.TargetSite);

                // 파일을 저장한다.
                lock (locker1)
                {
                    File.AppendAllText(targetFileSb.ToString(), sb.ToString(), Encoding.Default);
                }
            }
            catch
            {
            }
        }
    }
}
