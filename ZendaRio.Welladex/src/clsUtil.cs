/*
 * Static helpers shared across the client: timestamp strings from the launcher's fwUtil, pattern
 * formatting, GUID creation, URL decoding, app setting lookup, Base64 conversion of TIFF files,
 * hidden process launch and form centering. Several helpers catch every exception and return an
 * empty string or false, so callers learn of failure only from the return value. The class keeps
 * no state.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    class ClsUtil
    {
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #region [* 환경변수 *]

        /// <summary>
        /// 날짜, 시간 YYYYMMDD
        /// </summary>
        public static string NowDate
        {
            // The launcher's fwUtil, linked into the client, reads the clock once for every part.
            get { return SoldaNor.Launcher.fwUtil.NowDate; }
        }

        /// <summary>
        /// 날짜시간 YYYYMMDDHHMISSFFF
        /// </summary>
        public static string NowDateTimeMillisecond
        {
            get { return SoldaNor.Launcher.fwUtil.NowDateTimeMillisecond; }
        }
        #endregion [* 환경변수 *]

        #region [* OBJECT포멧 변경 *]
        /// <summary>
        /// 주어진 오브젝트를 스트링으로 변환처리하여 변환한 패턴의 소트링을 돌려주는 함수(패턴지정가능)
        /// </summary>
        /// <param name="obj">객체</param>
        /// <param name="pattern">패턴(# 자리에 객체 문자열의 문자를 차례로 채움)</param>
        public static string GetPatternString(object obj, string pattern)
        {
            // Each # in the pattern takes the next character of obj.ToString(), and all other
            // pattern characters are copied as they are. For example, 1234567 with "###-####"
            // gives "123-4567", and 12345678 gives the same because unused characters are dropped.
            // Fewer characters than # marks makes the index run past the array, and the catch
            // returns an empty string, as it does for a null obj or pattern.
            try
            {
                char[] arrPattern = pattern.ToCharArray();
                char[] arrObjectString = obj.ToString().ToCharArray();
                int Index = 0;
                for (int i = 0; i < pattern.Length; i++)
                {
                    if (arrPattern[i].ToString().Equals("#"))
                    {
                        arrPattern[i] = arrObjectString[Index];
                        Index += 1;
                    }
                }
                return new string(arrPattern);
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion [* OBJECT포멧 변경 *]

        #region [* GUID생성 *]

        public static string CreateGuid()
        {
            // Format "N" gives 32 hex digits with no hyphens, which are then upper-cased.
            return Guid.NewGuid().ToString("N").ToUpper();
        }

        #endregion

        #region [* 디코딩 *]
        /// <summary>
        /// 디코딩
        /// </summary>
        public static string GetUrlDecode(string orgText)
        {
            // Turns + into a space and %XX sequences into characters using UTF-8; a null input
            // returns null.
            return HttpUtility.UrlDecode(orgText);
        }
        #endregion [* 디코딩 *]

        #region [* 시스템경로 *]
        /// <summary>
        /// 시스템드라이브
        /// </summary>
        public static string GetSystemDrive()
        {
            return Environment.ExpandEnvironmentVariables("%SystemDrive%");
        }
        #endregion [* 시스템경로 *]

        #region [* 설정파일 *]
        /// <summary>
        /// ConfigurationManager Value
        /// </summary>
        public static string GetAppSettingValue(string KeyName)
        {
            // Reads the appSettings section of the application's config file. A missing key
            // returns null, not an empty string.
            return ConfigurationManager.AppSettings[KeyName];
        }
        #endregion [* 설정파일 *]

        #region [TIFF변환]
        public static string TIFFileToString(string TIFFileName)
        {
            try
            {
                // The whole file is read into memory. n bytes encode to 4*ceil(n/3) characters, so
                // 10 bytes give 16 characters. Any read error returns an empty string.
                return Convert.ToBase64String(File.ReadAllBytes(TIFFileName));
            }
            catch (Exception Ex)
            {

            }
            return string.Empty;
        }

        public static bool StringToTIFFile(string TIFFileName, string TIFString)
        {
            try
            {
                // Overwrites an existing file. Text that is not valid Base64 throws
                // FormatException, which is caught and returns false.
                File.WriteAllBytes(TIFFileName, Convert.FromBase64String(TIFString));
                return true;
            }
            catch (Exception Ex)
            {

            }
            return false;
        }
        #endregion [TIFF변환]

        #region [프로그램실행]
        /// <summary>
        /// 프로그램실행
        /// </summary>
        public static bool WinExecute(string FileName, string Parameter, bool RunAsAdmin, bool IsWait)
        {
            // Starts FileName directly with UseShellExecute false, passing Parameter both as
            // command-line arguments and once on standard input followed by a newline. Closing the
            // input then signals end of input to the child. With IsWait the method waits up to
            // MaxWait seconds and leaves the process running if it has not exited. A true result
            // means the launch succeeded, not that the program finished.
            try
            {
                int MaxWait = 30;
                ProcessStartInfo startInfo = new ProcessStartInfo();
                Process process = new Process();
                startInfo.FileName = FileName;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Only the input is redirected: output nobody reads would fill its pipe and stop the child.
                startInfo.RedirectStandardOutput = false;
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardError = false;
                startInfo.Arguments = Parameter;
                //윈도비스타나 윈도7에서 실행시에는 관리자 권환 필요
                if (RunAsAdmin)
                {
                    startInfo.Verb = "runas";
                }
                process.StartInfo = startInfo;
                process.Start();
                process.StandardInput.Write(Parameter + Environment.NewLine);
                process.StandardInput.Close();
                if (IsWait)
                {
                    process.WaitForExit(MaxWait * 1000);
                    //모르는 이유로 프로세스가 종료되지 않는 경우있다. 강제 종료시는 인쇄안됨. 인쇄 실행후 강제로 죽이는것도 않됨.
                }
                // Close frees only this Process object's handle; the child keeps running.
                process.Close();
                return true;
            }
            catch (Exception Ex)
            {

            }
            return false;
        }
        #endregion

        /// <summary>
        /// 폼을 화면중앙에 배치
        /// </summary>
        public static void PlaceScreenCenter(Form form)
        {
            // Centers the form on the Bounds of the first entry in Screen.AllScreens, not on the
            // screen the form is on. Bounds includes the taskbar area. For example, a 1920x1080
            // screen and a 400x300 form give the location (760, 390). Any exception is swallowed
            // and the form stays where it was.
            try
            {
                Screen[] screens = Screen.AllScreens;
                System.Drawing.Size monitorSize;

                monitorSize = new System.Drawing.Size();

                // determine which monitor the form is primarily on
                for (int i = 0; i < screens.Length; i++)
                {
                    if (screens[i].WorkingArea.Contains(form.Location))
                        break;
                }

                if (screens.Length > 0)
                {
                    if (screens[0].WorkingArea.Contains(form.Location))
                    {
                        monitorSize = screens[0].Bounds.Size;
                    }
                    else
                    {
                        monitorSize = screens[0].Bounds.Size;
                    }
                }

                form.Location =
                    new System.Drawing.Point((monitorSize.Width / 2) - (form.Size.Width / 2), (monitorSize.Height / 2) - (form.Size.Height / 2));
            }
            catch (Exception)
            {

            }
        }


    }
}
