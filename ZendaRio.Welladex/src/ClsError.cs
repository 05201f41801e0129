/*
 * Appends error and debug records as plain text to per-day log files under the application's
 * startup folder. Each public method builds a file name from ClsUtil.NowDate and a message block
 * that starts with a newline and a timestamp from ClsUtil.GetPatternString, then appends it with
 * File.AppendAllText inside a lock. The three ErrorLogFileSave overloads write to the Log
 * subfolder, and DebugLogFileSave writes to the folder named by ClsConfig.ErrorFilePath with a
 * _Debug suffix. Every failure, including a missing folder or a null exception, is caught and
 * discarded, so callers get no sign that nothing was written.
 */
using System;
using System.Text;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Error Class입니다.
    /// </summary>
    class ClsError : IDisposable
    {
        /// <summary>
        /// Each lock object is taken by one method only, so a lock serializes concurrent calls to
        /// that same method on the same instance; locker1 belongs to the Exception overload.
        /// </summary>
        private object locker1 = new object();
        private object locker2 = new object();
        private object locker3 = new object();
        private object locker4 = new object();

        #region " [ IDisposable 멤버 ] "

        /// <summary>
        /// The class holds no resources and has no finalizer, so Dispose only calls
        /// GC.SuppressFinalize and can be called any number of times.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        #region " [ method ] "

        /// <summary>
        /// Error 정보를 Log파일로 저장합니다.
        /// </summary>
        /// <param name="exp">예외</param>
        public void ErrorLogFileSave(Exception exp)
        {
            // The try wraps both the string building and the write, so a null exp (a
            // NullReferenceException on exp.Message) or an IO error ends the call silently.
            try
            {
                StringBuilder sbFileName = new StringBuilder();
                // AppendAllText creates the file when it is missing, but not the Log folder; if
                // that folder is absent the write throws DirectoryNotFoundException and the catch
                // drops the entry.
                sbFileName.Append(System.Windows.Forms.Application.StartupPath + "\\Log\\");
                sbFileName.Append(ClsUtil.NowDate);
                sbFileName.Append(".txt");

                StringBuilder sbMessage = new StringBuilder();
                // The leading newline separates this entry from the previous one in the same file,
                // so each day's file starts with an empty line.
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("에러발생일자 : " + ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err Message : " + exp.Message);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err Source : " + exp.Source);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err StackTrace : " + exp.StackTrace);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err TargetSite : " + exp.TargetSite);

                lock (locker1)
                {
                    // Encoding.Default depends on the runtime (the ANSI code page on .NET
                    // Framework), so the Korean labels must be read back with that same encoding.
                    System.IO.File.AppendAllText(sbFileName.ToString(), sbMessage.ToString(), System.Text.Encoding.Default);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Error 정보를 Log파일로 저장합니다.
        /// </summary>
        /// <param name="exp">예외</param>
        public void ErrorLogFileSave(string ThreadName, Exception exp)
        {
            try
            {
                StringBuilder sbFileName = new StringBuilder();
                sbFileName.Append(System.Windows.Forms.Application.StartupPath + "\\Log\\");
                sbFileName.Append(ClsUtil.NowDate);
                sbFileName.Append(".txt");

                StringBuilder sbMessage = new StringBuilder();
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("에러발생일자 : " + ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err Message : " + exp.Message);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err Source : " + exp.Source);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err StackTrace : " + exp.StackTrace);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("Err TargetSite : " + exp.TargetSite);

                lock (locker2)
                {
                    System.IO.File.AppendAllText(sbFileName.ToString(), sbMessage.ToString(), System.Text.Encoding.Default);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Error 정보를 Log파일로 저장합니다.
        /// </summary>
        /// <param name="ErrorMessage">에러 메세지</param>
        public void ErrorLogFileSave(string ErrorMessage)
        {
            try
            {
                StringBuilder sbFileName = new StringBuilder();
                sbFileName.Append(System.Windows.Forms.Application.StartupPath + "\\Log\\");
                sbFileName.Append(ClsUtil.NowDate);
                sbFileName.Append(".txt");

                StringBuilder sbMessage = new StringBuilder();
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("에러발생일자 : " + ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                sbMessage.Append(System.Environment.NewLine);
                // Only the text and timestamp are logged here, with no source or stack trace; a
                // null ErrorMessage concatenates as an empty string.
                sbMessage.Append("Err Message : " + ErrorMessage);

                lock (locker3)
                {
                    System.IO.File.AppendAllText(sbFileName.ToString(), sbMessage.ToString(), System.Text.Encoding.Default);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Debug 정보를 날짜별 _Debug.txt 파일로 저장합니다.
        /// </summary>
        public void DebugLogFileSave(string DebugKey, string DebugMsg)
        {
            try
            {
                StringBuilder sbFileName = new StringBuilder();
                // Unlike the error overloads, the folder comes from ClsConfig.ErrorFilePath, which
                // is appended directly to StartupPath, so it needs its own leading and trailing
                // backslashes to name a subfolder.
                sbFileName.Append(System.Windows.Forms.Application.StartupPath + ClsConfig.ErrorFilePath);
                sbFileName.Append(ClsUtil.NowDate);
                sbFileName.Append("_Debug.txt");

                StringBuilder sbMessage = new StringBuilder();
                sbMessage.Append(System.Environment.NewLine);
                // Debug entries reuse the error timestamp label, so both kinds of file share the
                // same header line.
                sbMessage.Append("에러발생일자 : " + ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("DebugKey : " + DebugKey);
                sbMessage.Append(System.Environment.NewLine);
                sbMessage.Append("DebugMsg : " + DebugMsg);

                lock (locker4)
                {
                    System.IO.File.AppendAllText(sbFileName.ToString(), sbMessage.ToString(), System.Text.Encoding.Default);
                }
            }
            catch
            {
            }
        }
        #endregion

    }

}
