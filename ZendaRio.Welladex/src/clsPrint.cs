/*
 * Sends files to printers by starting their handler application with the shell's Print or PrintTo
 * verb, or with a named external program, and reads printer and job state through WMI queries on
 * Win32_Printer and Win32_PrintJob. The two-argument Print and PrintTo poll GetPrinterStatus while
 * the started process runs and leave once the status has reached 4 and then changed.
 * IsAvailablePrint and IsAvailablePrintTo use ClsReg to check whether the user's chosen handler
 * for an extension registers the matching verb. Printer lookups go through System.Drawing's
 * InstalledPrinters, and the static helpers check for the printer named by
 * FaxConfig.WEBFAX_PRINTERNAME.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ZendaRio.Welladex
{
    class ClsPrint : IDisposable
    {
        #region [DLL 임포트]
        /// <summary>
        /// Win32 SetDefaultPrinter from the print spooler library, public so callers can switch the
        /// system default printer by name. Because SetLastError is set, Marshal.GetLastWin32Error
        /// gives the reason after a false return.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(string PrinterName);
        #endregion [DLL 임포트]

        /// <summary>
        /// Seconds that PrintExt waits before killing the external program. It is multiplied by
        /// 1000 there because WaitForExit takes milliseconds, so the default 30 becomes 30000 ms.
        /// </summary>
        private int _ProcessWaitTime = 30; 

        public ClsPrint()
        {
        }
        /// <summary>
        /// The class holds no unmanaged resources, so Dispose only suppresses finalization; it
        /// exists so the class can sit in a using block, as IsExistPrinterDriver uses it.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        public int ProcessWaitTime
        {
            get
            {
                return this._ProcessWaitTime;
            }
            set
            {
                this._ProcessWaitTime = value;
            }
        }
        /// <summary>
        /// The shell runs the file's registered Print verb, so the handler chooses the printer.
        /// WaitForExit has no time limit here, so a handler that stays open blocks the caller.
        /// Returns false if Start throws, for example for a missing file or an extension with no
        /// Print verb.
        /// </summary>
        public bool Print(string file)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = file;
                p.StartInfo.Verb = "Print";
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                if (p != null && !p.HasExited)
                {
                    p.WaitForExit();
                }
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
                p.Dispose();
                p.Close();
                p = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Passes the printer name as Arguments. Instead of waiting for exit, the loop calls
        /// GetPrinterStatus with no pause between queries. RunYN is set the first time the status
        /// is 4, and EndYN when a later reading differs; the method then sleeps one second and
        /// leaves. For example, readings 3, 4, 4, 3 leave on the fourth query. If the status never
        /// reaches 4, the loop runs until the process exits. Once RunYN is set, a -1 from a failed
        /// query also counts as a change.
        /// </summary>
        public bool Print(string file, string printer)
        {
            int printStatus = 0;
            bool RunYN = false;
            bool EndYN = false;
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = file;
                p.StartInfo.Arguments = printer;
                p.StartInfo.Verb = "Print";
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();

                while (p != null && !p.HasExited)
                {
                    printStatus = GetPrinterStatus(printer);

                    if (printStatus == 4)
                    {
                        RunYN = true;
                    }
                    if (RunYN)
                    {
                        if (printStatus != 4)
                            EndYN = true;
                        if (EndYN)
                        {
                            System.Threading.Thread.Sleep(1000);// 인쇄 완료후 1초 지남
                            break;
                        }
                    }
                }

                // The handler is killed only if it was still running when the status change ended
                // the loop, and Dispose and Close run only in that case.
                if (p != null && !p.HasExited)
                {
                    p.Kill();

                    p.Dispose();
                    p.Close();
                    p = null;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the same status-polling loop as the two-argument Print, but with the PrintTo verb,
        /// whose registered command receives the printer name through Arguments. A handler still
        /// running when the loop ends is left running; only the Process object is released.
        /// </summary>
        public bool PrintTo(string file, string printer)
        {
            int printStatus = 0;
            bool RunYN = false;
            bool EndYN = false;

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = file;
                p.StartInfo.Arguments = printer;
                p.StartInfo.Verb = "PrintTo";
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();

                while (p != null && !p.HasExited)
                {
                    printStatus = GetPrinterStatus(printer);

                    if (printStatus == 4)
                    {
                        RunYN = true;
                    }
                    if (RunYN)
                    {
                        if (printStatus != 4)
                            EndYN = true;
                        if (EndYN)
                        {
                            System.Threading.Thread.Sleep(1000);// 인쇄 완료후 1초 지남
                            break;
                        }
                    }
                }

                p.Dispose();
                p.Close();
                p = null;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Joins the arguments with single spaces as command, file and printer. For example, "/p",
        /// "a.tif" and "Fax" give "/p a.tif Fax". No quotes are added, so a path or printer name
        /// that contains spaces reaches the program as several arguments. Returns true even when
        /// the program had to be killed.
        /// </summary>
        public bool PrintExt(string ExtProgram, string ExtPrintCommand, string file, string printer)
        {
            try
            {
                Process p = new Process();
                string args = ExtPrintCommand + " " + file + " " + printer;
                p.StartInfo.FileName = ExtProgram;
                p.StartInfo.Arguments = args;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                if (p != null && !p.HasExited)
                {
                    p.WaitForExit(_ProcessWaitTime * 1000);
                }
                // The process can still be running here only if the ProcessWaitTime timeout
                // expired.
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
                p.Dispose();
                p.Close();
                p = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the user's chosen ProgId for the extension under HKCU, then requires a non-empty
        /// default value (the command) under HKCR\&lt;ProgId&gt;\shell\Print\command. FileExt is a
        /// FileExts key name, so it includes the leading dot. ClsReg.Read returns null for a
        /// missing key or value, which yields false.
        /// </summary>
        public bool IsAvailablePrint(string FileExt)
        {
            try
            {
                bool result = false;
                using (ClsReg Reg = new ClsReg())
                {
                    Reg.BaseRegistryHive = Microsoft.Win32.RegistryHive.CurrentUser;
                    Reg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\UserChoice", FileExt);
                    string progId = Reg.Read("Progid");
                    if (!string.IsNullOrEmpty(progId))
                    {
                        Reg.BaseRegistryHive = Microsoft.Win32.RegistryHive.ClassesRoot;
                        Reg.SubKey = string.Format(@"{0}\shell\Print\command", progId);
                        if (!string.IsNullOrEmpty(Reg.Read(string.Empty)))
                        {
                            result = true;
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same lookup as IsAvailablePrint, for the PrintTo verb. Registry key
        /// names are case-insensitive, so "Printto" also matches a key named "PrintTo".
        /// </summary>
        public bool IsAvailablePrintTo(string FileExt)
        {
            try
            {
                bool result = false;
                using (ClsReg Reg = new ClsReg())
                {
                    Reg.BaseRegistryHive = Microsoft.Win32.RegistryHive.CurrentUser;
                    Reg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\UserChoice", FileExt);
                    string progId = Reg.Read("Progid");
                    if (!string.IsNullOrEmpty(progId))
                    {
                        Reg.BaseRegistryHive = Microsoft.Win32.RegistryHive.ClassesRoot;
                        Reg.SubKey = string.Format(@"{0}\shell\Printto\command", progId);
                        if (!string.IsNullOrEmpty(Reg.Read(string.Empty)))
                        {
                            result = true;
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The array is sized from InstalledPrinters.Count before the loop, and each printer fills
        /// one entry in enumeration order. A single PrinterSettings is pointed at each name in turn
        /// to read IsDefaultPrinter. On an exception the error is logged through ClsError and the
        /// partly filled array is still returned.
        /// </summary>
        public PrinterList[] GetPrinterList()
        {
            PrinterList[] PrinterNameList = new PrinterList[System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count];

            try
            {
                System.Drawing.Printing.PrinterSettings tmpPrinter = new System.Drawing.Printing.PrinterSettings();
                int nCnt = 0;
                foreach (string szPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    tmpPrinter.PrinterName = szPrinter;
                    PrinterNameList[nCnt].printerName = szPrinter;
                    PrinterNameList[nCnt].defaultPrinter = tmpPrinter.IsDefaultPrinter ? true : false;
                    nCnt++;
                }
                return PrinterNameList;
            }
            catch (Exception ex)
            {
                using(ClsError errLog = new ClsError())
                {
                    errLog.ErrorLogFileSave(ex);
                }
                return PrinterNameList;
            }
        }
        /// <summary>
        /// Uses an exact, case-sensitive string comparison, so a name that differs only in case or
        /// spacing is reported as missing. A null name matches nothing and returns false.
        /// </summary>
        public bool ExistsPrinterName(string PrinterName)
        {
            try
            {
                bool result = false;
                foreach (string p in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    if (PrinterName == p)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The loop does not stop at a match, so if several printers report being the default, the
        /// last one wins. Returns an empty string when none is the default or the enumeration
        /// throws.
        /// </summary>
        public string GetDefaultPrinter()
        {
            string result = string.Empty;
            try
            {
                System.Drawing.Printing.PrinterSettings tmpPrinter = new System.Drawing.Printing.PrinterSettings();
                foreach (string p in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    tmpPrinter.PrinterName = p;
                    if (tmpPrinter.IsDefaultPrinter)
                    {
                        result = p;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns 1 when the setup program in the startup folder was launched and the printer
        /// named FaxConfig.WEBFAX_PRINTERNAME exists. Returns 2 when setup was launched but that
        /// printer is absent, -2 when the setup file is missing, and -1 on an exception. The
        /// printer check runs right after Process.Start without waiting for setup to finish, so a
        /// setup still in progress gives 2.
        /// </summary>
        public int InstallPrinterDriver()
        {
            try
            {
                string FilePath = System.Windows.Forms.Application.StartupPath + "\\ZendaRio_PrnDrvSetup.exe";
                int result = 1;
                if (System.IO.File.Exists(FilePath))
                {
                    Process.Start(FilePath);
                    if (!ExistsPrinterName(FaxConfig.WEBFAX_PRINTERNAME))
                    {
                        result = 2;
                    }
                }
                else
                {
                    result = -2;
                }
                return result;
            }
            catch(Exception ex)
            {
                return -1;
            }

        }

        /// <summary>
        /// Doubles backslashes and puts a backslash before single quotes, so the name fits inside
        /// the quoted WQL literal. For example, \\srv\Fax becomes \\\\srv\\Fax and O'Neil becomes
        /// O\'Neil. Null passes through unchanged, and string.Format then inserts nothing, leaving
        /// the pattern '%%'. The LIKE wildcards % and _ are left as they are.
        /// </summary>
        private static string EscapeWql(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// The LIKE '%name%' pattern is a contains match, so "Fax" also matches "Fax (redirected
        /// 2)". The break only leaves the property loop, so with several matches the last printer's
        /// value is returned. Returns 0 when nothing matches and -1 when the query or conversion
        /// throws. Each call runs a new WMI query.
        /// </summary>
        public int GetPrinterStatus(string PrinterName)
        {
            try
            {
                int resultOne = 0;

                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(
                string.Format("SELECT * from Win32_Printer WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));

                foreach (System.Management.ManagementObject printer in searcher.Get())
                {
                    foreach (System.Management.PropertyData printerProperty in printer.Properties)
                    {
                        if (printerProperty.Name == "PrinterStatus")
                        {
                            resultOne = Convert.ToInt32(printerProperty.Value);
                            break; 
                        }
                    }
                }
                return resultOne;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the Status of the last print job whose Name contains the printer name, or an
        /// empty string when none match. If a job's Status is null, ToString throws and the catch
        /// returns whatever earlier jobs set.
        /// </summary>
        public static string GetPrinterJobStatus(string PrinterName)
        {
            string strStatus = string.Empty;
            try
            {
                System.Management.ObjectQuery wmiQuery = new System.Management.ObjectQuery(
                    string.Format("SELECT * FROM Win32_PrintJob WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));
                System.Management.ManagementObjectSearcher wmiSearch =
                    new System.Management.ManagementObjectSearcher(wmiQuery);

                foreach (System.Management.ManagementObject currentObject in wmiSearch.Get())
                {
                    strStatus = currentObject.Properties["Status"].Value.ToString();
                }

                return strStatus;
            }
            catch (Exception)
            {
                return strStatus;
            }
        }

        /// <summary>
        /// Returns PagesPrinted of the last matching job, 0 when no job matches, and -1 on any
        /// exception, including a null property value.
        /// </summary>
        public static int GetPrinterPages(string PrinterName)
        {
            string _PagesPrinted = string.Empty;
            try
            {
                System.Management.ObjectQuery wmiQuery = new System.Management.ObjectQuery(
                   string.Format("SELECT * FROM Win32_PrintJob WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));
                System.Management.ManagementObjectSearcher wmiSearch =
                    new System.Management.ManagementObjectSearcher(wmiQuery);

                foreach (System.Management.ManagementObject currentObject in wmiSearch.Get())
                {
                    _PagesPrinted = currentObject.Properties["PagesPrinted"].Value.ToString(); // 현재페이지
                }
                return (_PagesPrinted != string.Empty) ? Convert.ToInt32(_PagesPrinted) : 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }



        /// <summary>
        /// The same check InstallPrinterDriver uses to decide between 1 and 2, available without an
        /// instance. Returns false on any exception.
        /// </summary>
        public static bool IsExistPrinterDriver()
        {
            try
            {
                using (ClsPrint Print = new ClsPrint())
                {
                    if (Print.ExistsPrinterName(FaxConfig.WEBFAX_PRINTERNAME))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
