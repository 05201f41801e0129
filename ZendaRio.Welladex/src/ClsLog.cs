/*
 * Appends timestamped entries to text files named by the current date; each entry is "[" +
 * timestamp + "] " + message + newline. The two-argument LogSave writes every call to a file in
 * the application's startup folder. The three-argument LogSave and ConsoleLog first compare the
 * entry's level with ClsConfig.LogLevel, then write under ClsConfig.LogFilePath, and ConsoleLog
 * can also echo the entry to the console. Any failure while building or writing an entry is
 * swallowed, so a lost entry leaves no trace.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public class ClsLog : IDisposable
    {
        public enum LogLevel
        {
            NORMAL,
            INFO,
            DEBUG
        }

        /// <summary>
        /// Each write method locks its own object, so concurrent calls to the same method on the
        /// same instance append one at a time. The locks are per instance and per method, so
        /// separate ClsLog instances or different methods do not exclude each other.
        /// </summary>
        private object locker1 = new object();
        private object locker2 = new object();
        private object locker3 = new object();

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        public void LogSave(LogLevel Level, string LogMessage)
        {
            try
            {
                StringBuilder LogPath = new StringBuilder();

                // This overload does no LogLevel filtering. The name is built by plain
                // concatenation onto the startup path and its separator.
                LogPath.Append(Application.StartupPath + "\\");
                // Every level lands in the same file ending in _NORMAL.txt; a DEBUG entry, for
                // example, goes there too.
                LogPath.Append(ClsUtil.NowDate + "_NORMAL");
                LogPath.Append(".txt");

                StringBuilder LogMessageBuilder = new StringBuilder();
                LogMessageBuilder.Append("[");
                LogMessageBuilder.Append(ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                LogMessageBuilder.Append("] ");
                LogMessageBuilder.Append(LogMessage);
                LogMessageBuilder.Append(Environment.NewLine);

                
                lock (locker1)
                {
                    File.AppendAllText(LogPath.ToString(), LogMessageBuilder.ToString(), Encoding.Default);
                }
            }
            catch
            {
            }
        }

        public void LogSave(LogLevel Level, string ThreadName, string LogMessage)
        {
            // Filters against the configured level, which is read afresh on each call. NORMAL lets
            // only NORMAL entries through, INFO lets NORMAL and INFO through, and DEBUG, having no
            // case, lets all three through. For example, a configured INFO with a DEBUG entry
            // returns here without writing.
            switch (ClsConfig.LogLevel)
            {
                case LogLevel.NORMAL:
                    if (Level == LogLevel.INFO)
                        return;

                    if(Level == LogLevel.DEBUG)
                        return;

                    break;
                case LogLevel.INFO:
                    if (Level == LogLevel.DEBUG)
                        return;

                    break;
            }

            try
            {
                StringBuilder LogPath = new StringBuilder();

                // The path is plain concatenation, so LogFilePath must end with a separator. With
                // LogFilePath "D:\Log\", module "M1" and thread "Recv", the file is "D:\Log\" +
                // NowDate + "_M1_Recv_Log.log", so each thread name gets its own file.
                LogPath.Append(ClsConfig.LogFilePath);
                LogPath.Append(ClsUtil.NowDate);
                LogPath.Append("_");
                LogPath.Append(ClsConfig.GetModuleName);
                LogPath.Append("_");
                LogPath.Append(ThreadName);
                LogPath.Append("_Log.log");

                StringBuilder LogMessageBuilder = new StringBuilder();
                LogMessageBuilder.Append("[");
                LogMessageBuilder.Append(ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                LogMessageBuilder.Append("] ");
                LogMessageBuilder.Append(LogMessage);
                LogMessageBuilder.Append(Environment.NewLine);

                lock (locker2)
                {
                    File.AppendAllText(LogPath.ToString(), LogMessageBuilder.ToString(), Encoding.Default);
                }
            }
            catch
            {
            }
        }

        public void ConsoleLog(LogLevel Level, string LogMessage, bool IsConsole)
        {
            // Same level filter as the three-argument LogSave.
            switch (ClsConfig.LogLevel)
            {
                case LogLevel.NORMAL:
                    if (Level == LogLevel.INFO)
                        return;

                    if (Level == LogLevel.DEBUG)
                        return;

                    break;
                case LogLevel.INFO:
                    if (Level == LogLevel.DEBUG)
                        return;

                    break;
            }

            try
            {
                StringBuilder LogPath = new StringBuilder();

                LogPath.Append(ClsConfig.LogFilePath);
                LogPath.Append(ClsUtil.NowDate);
                LogPath.Append("_");
                LogPath.Append(ClsConfig.GetModuleName);
                // There is no thread name in this path, so all ConsoleLog calls for a module share
                // one file, separate from the per-thread LogSave files.
                LogPath.Append("_Log.log");

                StringBuilder LogMessageBuilder = new StringBuilder();
                LogMessageBuilder.Append("[");
                LogMessageBuilder.Append(ClsUtil.GetPatternString(ClsUtil.NowDateTimeMillisecond, "####-##-## ##:##:##.###"));
                LogMessageBuilder.Append("] ");
                LogMessageBuilder.Append(LogMessage);
                LogMessageBuilder.Append(Environment.NewLine);

                if (IsConsole)
                {
                    // The entry already ends with a newline, so WriteLine leaves a blank line
                    // after it on the console.
                    Console.WriteLine(LogMessageBuilder.ToString());
                }

                lock(locker3)
                {
                    File.AppendAllText(LogPath.ToString(), LogMessageBuilder.ToString(), Encoding.Default);
                }
                
            }
            catch
            {
            }
        }
    }
}
