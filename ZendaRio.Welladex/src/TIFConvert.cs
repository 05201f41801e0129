/*
 * Turns a file the user picks into a fax-ready multipage TIF and registers it as a document, and
 * watches a folder for TIFs that arrive from elsewhere. Convert picks a path by extension. Images
 * and TIFs are re-rendered through ClsFaxImage.MakeFineDoc. PDFs can first go through detection
 * and masking, then ABCpdf renders them page by page. Any other file type is printed to a printer.
 * TIFMonitor polls a folder and adds a TIF once its path and size have held steady for CHECK_NUM
 * passes. The two classes share state: static ignore lists keep the watcher off files that
 * conversion writes itself, a static detection list links PDF results to the TIF added later, and
 * a static Mutex serializes the watcher pass and the list changes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using System.Text;
using ZendaRio.DocControl;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Each instance handles one source file. Its fields are set in the constructor and, for a
    /// masked PDF, repointed to the masked copy before ConvertPDF runs.
    /// </summary>
    public class TIFConvert : IDisposable
    {
        /// <summary>
        /// This is the fallback printer ConvertPrint uses when printing to the "ZendaRio" printer
        /// fails.
        /// </summary>
        private string _PrinterName = string.Empty;
        private string _FilePath = string.Empty;
        /// <summary>
        /// Holds the extension with its leading dot, for example ".pdf" for "C:\docs\a.pdf".
        /// Convert upper-cases it before comparing.
        /// </summary>
        private string _FileExt = string.Empty;
        private string _FileName = string.Empty;
        private ClsMisc.MainFormType _FormType;
        /// <summary>
        /// This list is static, so every instance shares it. Convert adds one entry per detected
        /// PDF, and ConvertPDF or FindArgosDataWithFileName consumes an entry by setting isAdded,
        /// so each entry is handed out once.
        /// </summary>
        private static List<DetectedResult> _DetectedResult = new List<DetectedResult>();

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only captures the path parts and the printer name; nothing is read from disk until
        /// Convert runs.
        /// </summary>
        public TIFConvert(string filePath , ClsMisc.MainFormType formType )
        {
            _PrinterName = FaxConfig.WEBFAX_PRINTERNAME;
            _FilePath   = filePath;
            _FileExt    = Path.GetExtension(filePath);
            _FileName   = Path.GetFileNameWithoutExtension(filePath);
            _FormType   = formType;
        }

        /// <summary>
        /// The order of checks matters: an extension that both IsSupportedImageFormat and
        /// IsTIFFormat accept goes to ConvertImage. doReLoad becomes false only on the print path
        /// and on an exception. True means the chosen branch ran without throwing; the helpers'
        /// return values are not examined here.
        /// </summary>
        public bool Convert(out bool doReLoad)
        {
            doReLoad = true;
            try
            {
                if (ClsMisc.IsSupportedImageFormat(_FileExt.ToUpper()))
                {
                    ConvertImage();
                }
                else if (ClsMisc.IsTIFFormat(_FileExt.ToUpper()))
                {
                    ConvertTIF();
                }
                else if (_FileExt.ToUpper().Equals(".PDF") )
                {
                    bool isDetected = false;
                    // Without SESSION_USEARGOS, isDetected stays false, so ConvertPDF converts the
                    // original file and leaves it in place.
                    if (AccountConfig.SESSION_USEARGOS)
                    {
                        // The masked copy will be written to this path, for example the system
                        // drive plus the temp dir plus "\ZendaRio_<guid>.PDF". It is used only
                        // when masking actually runs.
                        string tempFileName = "ZendaRio_" + ClsUtil.CreateGuid() + ".PDF";
                        string tempFilePath = ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\" + tempFileName;
                        string retStr = string.Empty;

                        bool res = false;

                        var texts = PDFMasker.GetTextinPDF(_FilePath, out retStr); //여기서 텍스트파일을 GetTextinPDF함수에 값을 전달한다.
                        // A null result means text extraction failed, and retStr carries the
                        // reason that is shown in the alert.
                        if (texts == null)
                        {
                            AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 검출에 실패했습니다.\n" + retStr, AlertDialog.AlertType.OK);
                            alertdlg.ShowDialog();
                            return false;
                        }
                        string resDT = string.Empty;
                        // On success, resDT holds a JSON array that is deserialized just below
                        // into DetectedData items.
                        res = ZendaRio.DocControl.procArgos.FindPDF(texts, out resDT, out retStr); //text
                        if (!res)
                        {
                            AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 검출에 실패했습니다.\nFind : NULL", AlertDialog.AlertType.OK);
                            alertdlg.ShowDialog();
                            return false;
                        }

                        List<DetectedData> arrDetectedData = null;

                        arrDetectedData = JsonConvert.DeserializeObject<List<DetectedData>>(resDT);

                        // With an empty list, no dialog is shown and isDetected stays false, so
                        // the else branch further down registers the original PDF unmasked.
                        if (arrDetectedData.Count > 0)
                        {
                            frmDetectedInfo2 frm;
                            // The favourite-fax form always gets CanNotAddFavor. Any other form
                            // gets ApprovalPDF when sending after detection is allowed, and
                            // CanNotAdd otherwise.
                            if (AccountConfig.SESSION_WHENDETECTED_CANSEND && _FormType != ClsMisc.MainFormType.eMF_FavorFax)
                            {
                                frm = new frmDetectedInfo2(arrDetectedData, frmDetectedInfo2.InfoType.ApprovalPDF);
                            }
                            else if (_FormType == ClsMisc.MainFormType.eMF_FavorFax)
                            {
                                frm = new frmDetectedInfo2(arrDetectedData, frmDetectedInfo2.InfoType.CanNotAddFavor);
                            }
                            else
                            {
                                frm = new frmDetectedInfo2(arrDetectedData, frmDetectedInfo2.InfoType.CanNotAdd);
                            }

                            DialogResult result1 = frm.ShowDialog();
                            // Cancel stops before any masking or list entry is made, so nothing is
                            // left to clean up.
                            if (result1 == DialogResult.Cancel)
                            {
                                return false;
                            }

                            isDetected = true;
                            // Masking writes a separate file at tempFilePath and leaves the
                            // original untouched. A failed call deletes the partial temp file and
                            // aborts.
                            if (AccountConfig.SESSION_WHENDETECTED_MASKING && (isDetected == true))
                            {
                                retStr = string.Empty;
                                if (!PDFMasker.Do(_FilePath, tempFilePath, out retStr))
                                {
                                    File.Delete(tempFilePath);
                                    AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.\n" + retStr, AlertDialog.AlertType.OK);
                                    alertdlg.ShowDialog();
                                    return false;
                                }
                                // A successful return counts as a failure unless the masked file
                                // actually exists on disk.
                                if (!File.Exists(tempFilePath))
                                {
                                    AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.\n원인: 파일 생성 실패", AlertDialog.AlertType.OK);
                                    alertdlg.ShowDialog();
                                    return false;
                                }
                            }
                            else
                            {
                                //마스킹처리 필요없이 마스킹 되었다고 패스해줘야함.
                                DetectedResult detectedResult = new DetectedResult();
                                // The detection result is still stored under the original path, so
                                // the TIF added later carries it. isDetected is then reset so the
                                // original, not a masked copy, is converted and kept.
                                detectedResult.isAdded = false;
                                detectedResult.filePath = _FilePath;
                                detectedResult.detectedData = arrDetectedData;
                                _DetectedResult.Add(detectedResult);
                                isDetected = false;
                            }
                        }

                        //마스킹 수행 여부 판단 
                        if (isDetected)
                        {
                            // This entry maps the masked file's name to the original full path.
                            // ConvertPDF uses that link to look up the original path and its
                            // detection entry.
                            PDFMasker.PdfFileInfo pdfInfo = new PDFMasker.PdfFileInfo();
                            pdfInfo.pdffilename = Path.GetFileName(tempFilePath);
                            pdfInfo.orgpdffilepath = _FilePath;
                            pdfInfo.IsAdded = false;
                            PDFMasker._MaskingPDFList.Add(pdfInfo);
                            
                            // 검출된 결과값들을 _detectedResult 에 추가시킴 
                            DetectedResult detectedResult = new DetectedResult();
                            detectedResult.isAdded = false;
                            detectedResult.filePath = _FilePath;
                            detectedResult.detectedData = arrDetectedData;
                            _DetectedResult.Add(detectedResult);

                            // pdf 원본파일경로 전역변수 백업하고 선택한 pdf파일 파일경로를 마스킹된경로 값으로 변경 
                            _FilePath = tempFilePath;
                            // From here on, ConvertPDF reads the masked temp copy, and the TIF
                            // name comes from "ZendaRio_<guid>". Because isDetected is true, that
                            // temp PDF is deleted after rendering.
                            _FileExt = Path.GetExtension(tempFilePath);
                            _FileName = Path.GetFileNameWithoutExtension(tempFilePath);
                        }
                        else
                        {
                            // When nothing is masked, the entry maps the original file's own name
                            // to its full path, so ConvertPDF can still turn the name back into
                            // the path used as the key in _DetectedResult.
                            PDFMasker.PdfFileInfo pdfInfo = new PDFMasker.PdfFileInfo();
                            pdfInfo.pdffilename = Path.GetFileName(_FilePath);
                            pdfInfo.orgpdffilepath = _FilePath;
                            pdfInfo.IsAdded = false;
                            PDFMasker._MaskingPDFList.Add(pdfInfo);
                        }
                    }
                    // The delete flag is true only when _FilePath now points at the masked temp
                    // copy.
                    ConvertPDF(isDetected);
                }
                else
                {
                    // Printing produces its TIF through the printer rather than here, so the
                    // caller is told not to reload.
                    doReLoad = false;
                    ConvertPrint();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by a dialog or a file delete, ends up here
                // as a false return with no alert.
                doReLoad = false;
                return false;
            }
        }

        /// <summary>
        /// The folder and name are joined by plain formatting, so strFilePath must end with a
        /// separator and ext must include its dot. For example, ("C:\t\", "a", ".tif") gives
        /// "C:\t\a.tif". If that file exists, the loop tries a_0, then a_1, and so on, and returns
        /// the first free name. Returns an empty string on any exception.
        /// </summary>
        public static string GetFileName(string strFilePath, string strFileName, string ext)
        {
            try
            {
                string newFilePath = string.Empty;
                int seq = 0;
                newFilePath = string.Format("{0}{1}" + ext, strFilePath, strFileName);
                if (File.Exists(newFilePath))
                {
                    while (true)
                    {
                        newFilePath = string.Format("{0}{1}_{2}" + ext, strFilePath, strFileName, seq);
                        if (!File.Exists(newFilePath))
                        {
                            break;
                        }
                        seq++;
                    }
                }
                return newFilePath;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns 0 on success and -1 on an exception. No page count is computed here.
        /// </summary>
        private int ConvertImage()
        {
            try
            {
                int pageCount = 0;
                string targetPath = string.Empty;

                // The target goes on the watcher's ignore list before MakeFineDoc creates it, so a
                // monitor on that folder will not add it a second time.
                targetPath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", _FileName);
                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    tifMonitor.AddIgnoreList(targetPath);
                }

                // Image.FromFile keeps the source file locked until the image is disposed, so it
                // is released right after rendering.
                Image imgSrc = Image.FromFile(_FilePath);
                // The path MakeFineDoc returns replaces the planned one, and AddTIF registers that
                // returned path under the source file's name.
                targetPath = ClsFaxImage.MakeFineDoc(imgSrc, targetPath);
                imgSrc.Dispose();

                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    tifMonitor.AddTIF( Path.GetFileName(_FilePath), targetPath);
                }
                return pageCount;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Unlike ConvertImage, this checks the decoded format. A file with a TIF extension whose
        /// content is not TIFF returns 100 and produces no output.
        /// </summary>
        private int ConvertTIF()
        {
            int pageCount = 0;
            string targetPath = string.Empty;
            try
            {
                targetPath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", _FileName);
                Image imgSrc = Image.FromFile(_FilePath);
                if (!imgSrc.RawFormat.Equals(ImageFormat.Tiff))
                {
                    pageCount = 100;
                    imgSrc.Dispose();
                    return pageCount;
                }

                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    tifMonitor.AddIgnoreList(targetPath);
                }

                // The original TIF is not overwritten. A new rendered copy is written to the temp
                // folder and registered instead.
                targetPath = ClsFaxImage.MakeFineDoc(imgSrc, targetPath);
                imgSrc.Dispose();

                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    tifMonitor.AddTIF( Path.GetFileName(_FilePath), targetPath);
                }

                return pageCount;
            }
            catch (Exception ex)
            {
                if (File.Exists(targetPath))
                {
                    File.Delete(targetPath);
                }
                TIFMonitor.RemoveIgnoreListByFilePath(targetPath);
                return -1;
            }
        }

        /// <summary>
        /// The steps are: find the original path, render every page into an intermediate TIF at
        /// imgpath, re-render that through MakeFineDoc into targetPath, delete the intermediate,
        /// and register the result with any detection data. isDeleteORGFile removes the PDF that
        /// was read, which Convert sets only for the masked temp copy.
        /// </summary>
        private int ConvertPDF(bool isDeleteORGFile)
        {
            int pageCount = 0;
            string targetPath = string.Empty;

            try
            {
                // This starts as a bare file name. When the name is in the masking list,
                // GetOriginPDFPath swaps in the original full path. Otherwise it stays a bare
                // name, and no _DetectedResult entry matches it.
                string orgFilePath = Path.GetFileName(_FilePath);

                if (PDFMasker.IsInMaskingPDFList(orgFilePath))
                {
                    orgFilePath = PDFMasker.GetOriginPDFPath(orgFilePath);
                }


                string imgpath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", _FileName);

                // If the license cannot be installed, an alert is shown and the method returns 0
                // without writing any file.
                if (!WebSupergoo.ABCpdf11.XSettings.InstallLicense("YOUR_ABCPDF_LICENSE_KEY"))
                {
                    AlertDialog alertdlg1 = new AlertDialog("ZendaRio인포미", "PDF파일을 변환할 수 없습니다.", AlertDialog.AlertType.OK);
                    alertdlg1.ShowDialog();
                    return 0;
                }
                
                using (WebSupergoo.ABCpdf11.Doc theDoc = new WebSupergoo.ABCpdf11.Doc())
                {
                    theDoc.Read(_FilePath);
                    int theCount = theDoc.PageCount;

                    // Each page is rendered as 1-bit grayscale at 300 dpi in both directions.
                    theDoc.Rendering.ColorSpace = WebSupergoo.ABCpdf11.XRendering.ColorSpaceType.Gray;
                    theDoc.Rendering.BitsPerChannel = 1;
                    theDoc.Rendering.DotsPerInchX = 300;
                    theDoc.Rendering.DotsPerInchY = 300;
                    theDoc.Rendering.SaveQuality = 100;

                    // Break into pages and save as TIFs
                    for (int i = 1; i <= theCount; i++)
                    {
                        // ABCpdf page numbers start at 1, so the loop runs from 1 to PageCount
                        // inclusive.
                        theDoc.PageNumber = i;
                        // Setting the drawing rectangle to the crop box renders each page's
                        // visible area.
                        theDoc.Rect.String = theDoc.CropBox.String;
                        // The first page creates the file and later pages are appended, so a
                        // 3-page PDF becomes one 3-frame TIF at imgpath.
                        theDoc.Rendering.SaveAppend = (i == 1) ? false : true;
                        theDoc.Rendering.SaveCompression = WebSupergoo.ABCpdf11.XRendering.Compression.JpegLossless;
                        theDoc.Rendering.Save(imgpath);
                    }
                }

                // This runs after the Doc is disposed, so the PDF is no longer held open when it
                // is deleted.
                if (isDeleteORGFile)
                {
                    File.Delete(_FilePath);
                }

                targetPath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", _FileName);
                
                // The using block releases the lock on the intermediate file so it can be deleted
                // afterwards.
                using (Image imgSrc = Image.FromFile(imgpath))
                {

                    if (!imgSrc.RawFormat.Equals(ImageFormat.Tiff))
                    {
                        pageCount = 100;
                        imgSrc.Dispose();
                        return pageCount;
                    }

                    using (TIFMonitor tifMonitor = new TIFMonitor())
                    {
                        tifMonitor.AddIgnoreList(targetPath);
                    }

                    targetPath = ClsFaxImage.MakeFineDoc(imgSrc, targetPath);
                }

                File.Delete(imgpath);
                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    List<DetectedData> arrDetectData = null;

                    // Takes the first unconsumed entry for the original path and marks it
                    // consumed, so converting the same PDF twice gets its two entries in order.
                    // arrDetectData stays null when nothing matches.
                    for(int i=0;i < _DetectedResult.Count; i++)
                    {
                        if(_DetectedResult[i].isAdded == false && _DetectedResult[i].filePath.Equals(orgFilePath))
                        {
                            _DetectedResult[i].isAdded = true;
                            arrDetectData = _DetectedResult[i].detectedData;
                            break;
                        }
                        
                    }
                   // isMask is the same flag as isDeleteORGFile, so it is true only for masked PDFs.
                   tifMonitor.AddTIFFileToList(targetPath, Path.GetFileName(orgFilePath), arrDetectData, isDeleteORGFile);
                }
                return pageCount;
            }
            catch (Exception ex)
            {
                // Removes the partial target and its ignore-list entry. The intermediate file at
                // imgpath is not touched here.
                if (File.Exists(targetPath))
                {
                    File.Delete(targetPath);
                }
                TIFMonitor.RemoveIgnoreListByFilePath(targetPath);

                return -1;
            }
        }

        /// <summary>
        /// Tries PrintTo on the "ZendaRio" printer first, then Print on the configured fax printer.
        /// The user's default printer is restored in finally, including after the early return.
        /// </summary>
        private void ConvertPrint()
        {
            string defaultPrinter = string.Empty;

            try
            {
                bool printSucceeded = false;

                using (ClsPrint prn = new ClsPrint())
                {
                    defaultPrinter = prn.GetDefaultPrinter();

                    // PrintTo is tried for Office extensions, and for any other non-Hangul-Office
                    // extension whose file type offers a PrintTo action.
                    if (ClsMisc.IsOfficeExt(_FileExt) || (ClsMisc.IsHangulOfficeExt(_FileExt) == false && prn.IsAvailablePrintTo(_FileExt)))
                    {
                        if (ClsPrint.SetDefaultPrinter("ZendaRio"))
                        {
                            printSucceeded = prn.PrintTo(_FilePath, "ZendaRio");
                        }
                    }
                }

                // Reaching here means the first attempt was skipped, could not set the printer, or
                // returned false.
                if (printSucceeded == false)
                {
                    // An Office file is not printed while an Office program runs.
                    if (ClsMisc.IsOfficeExt(_FileExt) && ClsMisc.IsRunOfficeProgram())
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("MS오피스가 실행되어있습니다.");
                        sb.AppendLine("MS오피스에서 직접 프린트하시거나");
                        sb.Append("오피스를 종료하시고 첨부(인쇄)해주세요.");

                        AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", sb.ToString(), AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();

                        return;
                    }

                    // The configured fax printer is made the default before Print is called, and
                    // the finally block switches it back.
                    if (ClsPrint.SetDefaultPrinter(_PrinterName))
                    {
                        using (ClsPrint prn = new ClsPrint())
                        {
                            printSucceeded = prn.Print(_FilePath, _PrinterName);
                        }
                    }
                }

                // If both attempts fail, the conversion-error form is shown and no alert text is
                // given.
                if (printSucceeded == false)
                {
                    frmFileConvertError frm1 = new frmFileConvertError();
                    frm1.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                frmFileConvertError frm = new frmFileConvertError();
                frm.ShowDialog();
            }
            finally
            {
                if(!string.IsNullOrEmpty(defaultPrinter)) ClsPrint.SetDefaultPrinter(defaultPrinter);
            }

        }

        /// <summary>
        /// Returns true if either a PrintTo or a Print action is available for ".pdf". Returns
        /// false on an exception.
        /// </summary>
        bool IsAvailablePrintPDF()
        {
            try
            {
                using (ClsPrint prn = new ClsPrint())
                {
                    if (prn.IsAvailablePrintTo(".pdf") == false && prn.IsAvailablePrint(".pdf") == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Applies the same consume-once rule as ConvertPDF. It returns the first entry for
        /// orgFilePath that is not yet added and marks it added, or returns null when none is left
        /// or an exception occurs.
        /// </summary>
        public static List<global::ZendaRio.Welladex.Models.DetectedData> FindArgosDataWithFileName(string orgFilePath)
        {
            try
            {
                for (int i = 0; i < _DetectedResult.Count; i++)
                {
                    if (_DetectedResult[i].filePath.Equals(orgFilePath) && !_DetectedResult[i].isAdded)
                    {
                        _DetectedResult[i].isAdded = true;
                        return _DetectedResult[i].detectedData;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// All lists, maps and the lock are static, so every TIFMonitor instance, including the
    /// short-lived ones TIFConvert creates, works on the same state. Only the folder path, the loop
    /// flag and the thread belong to one instance.
    /// </summary>
    class TIFMonitor : IDisposable
    {
        /// <summary>
        /// The number of passes in a row in which a file must show the same path and size before it
        /// is added.
        /// </summary>
        private const int CHECK_NUM = 5;
        /// <summary>
        /// A Mutex is re-entrant for the thread that owns it, so AddTIF and AdjustTIF can call
        /// AddIgnoreList while already holding it. Each WaitOne needs a matching ReleaseMutex.
        /// </summary>
        private static Mutex ScopedLock = new Mutex();
        /// <summary>
        /// Holds full paths the watcher must skip. Both conversion code and already-added files put
        /// paths here.
        /// </summary>
        public static List<string> _IgnoreList = new List<string>();
        /// <summary>
        /// Both maps are keyed by "path|length". _mapPrevCount holds each key's count from the
        /// previous pass.
        /// </summary>
        private static Dictionary<string, int> _mapPrevCount = new Dictionary<string, int>();
        private static Dictionary<string, int> _map = new Dictionary<string, int>();
        private string _MonitoringFolderPath = string.Empty;
        public bool _Monitoring = true;
        public Thread thread;

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Runs DoProcess on a new thread. SetDirectory must be called first, or the loop finds no
        /// folder and ends.
        /// </summary>
        public void Start(frmProgram form)
        {
            this.thread = new Thread(() =>
            {
                DoProcess(form);
            });
            this.thread.Start();
        }
        public void Stop()
        {
            this.thread.Abort();
        }

        /// <summary>
        /// The lock is held for the whole pass, including the 300 ms sleep, so list changes made
        /// from other threads wait until the pass ends.
        /// </summary>
        public void DoProcess(frmProgram form)
        {
            List<string> files = null;
            try
            {
                bool needToRefresh = false;

                while (_Monitoring)
                {
                    ScopedLock.WaitOne();
                    if (form == null || form.IsDisposed)
                    {
                        ScopedLock.ReleaseMutex();
                        return;
                    }
                    Thread.Sleep(300);

                    // If the folder is missing, the loop ends for good instead of retrying on a
                    // later pass.
                    if (!Directory.Exists(_MonitoringFolderPath))
                    {
                        ScopedLock.ReleaseMutex();
                        return;
                    }

                    files = FindFiles(_MonitoringFolderPath, ".tif");

                    // A folder that can't be read this pass is read again on the next.
                    if (files != null && files.Count > 0)
                    {
                        foreach (string file in files)
                        {
                            // File names containing NOADD or NOSEND anywhere are never counted or
                            // added.
                            if ( file.IndexOf("NOADD") > -1 || file.IndexOf("NOSEND") > -1 )
                            {
                                continue;
                            }
                            // The name is appended directly, so the folder path must end with a
                            // backslash. Double backslashes are collapsed first so the path
                            // matches the entries in the ignore list.
                            string newFilePath = string.Format("{0}{1}", _MonitoringFolderPath.Replace(@"\\", @"\"), file);
                            if (!IsExist(newFilePath))
                            {
                                string UniquePath = string.Empty;
                                FileInfo fileInfo = new FileInfo(newFilePath);
                                // A file gone since the folder was read is passed over.
                                if (!fileInfo.Exists)
                                    continue;
                                // The file length is part of the key, so a file still being
                                // written gets a new key each time it grows, and its count starts
                                // over.
                                UniquePath = string.Format("{0}|{1}", newFilePath, fileInfo.Length);
                                if (!_map.ContainsKey(UniquePath))
                                {
                                    _map.Add(UniquePath, 0);
                                    _mapPrevCount.Add(UniquePath, 0);
                                }
                                fileInfo = null;
                                // Because the counts are copied forward after each pass, an
                                // unchanged file goes 1, 2, 3, 4, 5 over five passes. On the fifth
                                // pass it is adjusted and added. After that it is on the ignore
                                // list, and IsExist skips it.
                                _map[UniquePath] = _mapPrevCount[UniquePath] + 1;
                                if (_map[UniquePath] >= CHECK_NUM)
                                {
                                    AdjustTIF(newFilePath);
                                    AddTIF(string.Empty,  newFilePath );    
                                    needToRefresh = true;
                                }
                            }
                        }
                    }
                    files = null;

                    // Carries the counts over to the next pass. It writes only to _mapPrevCount,
                    // because assigning into _map here would invalidate the enumerator.
                    foreach (KeyValuePair<string, int> item in _map)
                    {
                        _mapPrevCount[item.Key] = _map[item.Key];
                    }

                    if (needToRefresh)
                    {
                        // A send type of "1" refreshes the simple form, and anything else
                        // refreshes the normal form. A form that is null is skipped.
                        if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                        {
                            if (form.frmSimple != null)
                            {
                                form.frmSimple.SetSendDoc();
                            }
                        }
                        else
                        {
                            if (form.frmNormal != null)
                            {
                                form.frmNormal.SetSendDoc();
                            }
                        }
                        needToRefresh = false;
                    }
                    ScopedLock.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison. A path already in the list is not added again.
        /// </summary>
        public void AddIgnoreList(string strFilePath)
        {
            try
            {
                ScopedLock.WaitOne();
                bool isExist = false;

                foreach (string filePath in _IgnoreList)
                {
                    if (filePath.Equals(strFilePath))
                    {
                        isExist = true;
                    }
                }

                if (!isExist)
                {
                    _IgnoreList.Add(strFilePath);
                }
                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                ScopedLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// Static so conversion code can call it without an instance. It removes only the first
        /// matching entry.
        /// </summary>
        public static void RemoveIgnoreListByFilePath(string filePath)
        {
            try
            {
                ScopedLock.WaitOne();
                _IgnoreList.Remove(filePath);
                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                ScopedLock.ReleaseMutex();
            }
        }
        public void RemoveAllIgnoreList()
        {
            try
            {
                ScopedLock.WaitOne();
                _IgnoreList.Clear();
                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                ScopedLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Re-renders a TIF that arrived in the watched folder through MakeFineDoc into the temp
        /// folder, copies the result over the original file, and deletes the temp copy. A non-TIFF
        /// file returns without any change.
        /// </summary>
        public void AdjustTIF(string filePath)
        {
            try
            {
                ScopedLock.WaitOne();
                Image imgSrc = Image.FromFile(filePath);
                if (!imgSrc.RawFormat.Equals(ImageFormat.Tiff))
                {
                    ScopedLock.ReleaseMutex();
                    return;
                }

                string targetPath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", Path.GetFileNameWithoutExtension(filePath));
                targetPath = ClsFaxImage.MakeFineDoc(imgSrc, targetPath);
                imgSrc.Dispose();

                File.Copy(targetPath, filePath, true);
                File.Delete(targetPath);

                // The rewritten file goes on the ignore list so the watcher does not count it
                // again now that its size has changed.
                AddIgnoreList(filePath);
                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                ScopedLock.ReleaseMutex();
            }
        }


        /// <summary>
        /// Handles a TIF produced by printing. The text extracted next to it, with the same name
        /// and a ".txt" extension, is checked for detections before the TIF is added.
        /// </summary>
        public void AddTIFWithArgos(string orgFileName , string strFilePath)
        {
            try
            {
                ScopedLock.WaitOne();
                string textFilePath = Path.GetDirectoryName(strFilePath) + @"\" + Path.GetFileNameWithoutExtension(strFilePath) + ".txt";
                string ext = Path.GetExtension(orgFileName).ToUpper();

                // Image and TIF sources skip detection. Their text file is deleted and the TIF is
                // added with no detection data.
                if (ClsMisc.IsTIFFormat(ext) || ClsMisc.IsSupportedImageFormat(ext))
                {
                    File.Delete(textFilePath);
                    AddTIFFileToList(strFilePath, orgFileName , null , false);
                    return;
                }
                List<DetectedData> arrDetectedData = null;
                bool isMask = false;
                if (AccountConfig.SESSION_USEARGOS)
                {
                    // A missing text file makes detection impossible, so the TIF is deleted and
                    // the user is told to restart.
                    if (!File.Exists(textFilePath))
                    {
                        File.Delete(strFilePath);
                        AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "파일을 추가할 수 없습니다.\n" +
                            "원인: 프린터 드라이버 설정이 잘못되었습니다.\n" +
                            "해결법: 인포미를 종료하신 후 다시 실행해보시기 바랍니다.", AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();
                        return;
                    }

                    // Printed PDFs are refused: the TIF is deleted and the user is pointed to the
                    // add button, which goes through Convert.
                    if (ext.Equals(".PDF"))
                    {
                        File.Delete(strFilePath);
                        string alertMessage = "PDF 문서는 다음과 같은 방법으로 추가하셔야 합니다.\n방법1) 인포미에서 추가 버튼을 눌러서 PDF 문서를 선택합니다.\n";
                        AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", alertMessage, AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();
                        return;

                    }
                    try
                    {
                        string errorMsg = string.Empty;
                        string resDT = string.Empty;
                        bool res = ArgosWrapper.CallFind(textFilePath, out resDT, out errorMsg); //text
                        if (!res)
                        {
                            File.Delete(strFilePath);
                            File.Delete(textFilePath);
                            AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 검출에 실패했습니다.\n(" + errorMsg + ")", AlertDialog.AlertType.OK);
                            alertdlg.ShowDialog();
                            return;
                        }

                        arrDetectedData = JsonConvert.DeserializeObject<List<DetectedData>>(resDT);

                        if (arrDetectedData.Count > 0)
                        {
                            frmDetectedInfo2 frm;
                            // Unlike the PDF path in Convert, there is no favourite-fax case here.
                            // The choice is only ApprovalText or CanNotAdd.
                            if (AccountConfig.SESSION_WHENDETECTED_CANSEND)
                            {
                                frm = new frmDetectedInfo2(arrDetectedData, frmDetectedInfo2.InfoType.ApprovalText);
                            }
                            else
                            {
                                frm = new frmDetectedInfo2(arrDetectedData, frmDetectedInfo2.InfoType.CanNotAdd);
                            }

                            DialogResult result1 = frm.ShowDialog();
                            // On Cancel, both the TIF and its text file are left on disk, and
                            // nothing is added.
                            if (result1 == DialogResult.Cancel)
                            {
                                return;
                            }

                            if (AccountConfig.SESSION_WHENDETECTED_MASKING)
                            {
                                // Here masking changes the printed TIF itself, so isMask marks the
                                // added document as masked.
                                bool masking = ArgosWrapper.Masking(strFilePath);

                                File.Delete(textFilePath);
                                if (!masking )
                                {
                                    File.Delete(strFilePath);
                                    AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.", AlertDialog.AlertType.OK);
                                    alertdlg.ShowDialog();
                                    return;
                                }
                                isMask = true;
                            }
                            else
                            {
                                File.Delete(textFilePath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure during detection or masking deletes both files, so neither
                        // one is added later.
                        File.Delete(textFilePath);
                        File.Delete(strFilePath);
                        AlertDialog alertdlg = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.\n원인: " + ex.ToString(), AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();
                        return;
                    }
                   
                }

                AddTIFFileToList(strFilePath, orgFileName, arrDetectedData, isMask);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Every return above, the early ones included, gives the lock back.
                ScopedLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// This method does not take the lock itself; its callers do. The page limit counts
        /// existing pages plus this file's frames. For example, 118 + 3 = 121 is rejected, while
        /// 117 + 3 = 120 is accepted.
        /// </summary>
        public void AddTIFFileToList(string filePath, string orgFileName , List<global::ZendaRio.Welladex.Models.DetectedData> arrDetectedData , bool isMask)
        {
            try
            {
                using (Image imgSrc = Image.FromFile(filePath))
                {
                    if (imgSrc.RawFormat.Equals(ImageFormat.Tiff))
                    {
                        // A second handle to the same file is opened only to read the frame count
                        // and is then disposed.
                        Image imgDest = Image.FromFile(filePath);

                        FrameDimension dimension = new FrameDimension(imgDest.FrameDimensionsList[0]);
                        int framecount = imgDest.GetFrameCount(dimension);
                        imgDest.Dispose();
                        // 파일 추가시 TIF사이즈 체크
                        if ((DocFileInfo.GetTotalPages(true) + framecount) > 120)
                        {
                            // A rejected file is closed, deleted and taken off the ignore list.
                            imgSrc.Dispose();
                            File.Delete(filePath);
                            RemoveIgnoreListByFilePath(filePath);
                            AlertDialog alert = new AlertDialog("문서추가", "최대 120장까지 추가할 수 있습니다.", AlertDialog.AlertType.OK);
                            // Show does not block, unlike the ShowDialog used for the non-TIFF
                            // alert below, so the method returns right away.
                            alert.Show();
                            return;
                        }

                        DocFileData docData = new DocFileData();
                        docData.fileName = orgFileName;
                        docData.pages = framecount;
                        docData.isCover = false;
                        docData.tifFilePath = filePath;
                        docData.arrDetectedData = arrDetectedData;
                        docData.isMask = isMask;
                        DocFileInfo.AddDocFile(docData);
                    }
                    else
                    {
                        AlertDialog alertdlg = new AlertDialog("문서추가", "이미지파일이 TIF타입이 아닙니다.", AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the ignore list without taking the lock and returns -1 both when the path is
        /// missing and on an exception.
        /// </summary>
        public int IndexOfIgnoreList(string strFilePath)
        {
            try
            {
                return (_IgnoreList.IndexOf(strFilePath));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Only the argument's double backslashes are collapsed before comparing. Entries in the
        /// list are compared exactly as they were stored.
        /// </summary>
        public bool IsExist(string strFilePath)
        {
            try
            {
                for (int i = 0; i < _IgnoreList.Count; i++)
                {
                    if (_IgnoreList[i].Equals(strFilePath.Replace(@"\\", @"\")))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Must end with a separator, because DoProcess appends file names directly to this path.
        /// </summary>
        public void SetDirectory(string directoryPath)
        {
            _MonitoringFolderPath = directoryPath;
        }

        /// <summary>
        /// Returns bare file names, not full paths. strFileExt must be lowercase and include the
        /// dot, for example ".tif". Returns null when the folder cannot be read.
        /// </summary>
        public List<string> FindFiles(string strFindPath, string strFileExt)
        {
            List<string> fileArray = new List<string>();
            try
            {
                DirectoryInfo d = new DirectoryInfo(strFindPath);

                foreach (var file in d.GetFiles())
                {
                    if (file.Extension.ToLower().CompareTo(strFileExt) == 0)
                    {
                        fileArray.Add(file.Name);
                    }
                }
                return fileArray;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 문서추가시 TIF장수 120건 체크 
        /// </summary>
        /// <param name="filePath"></param>
        public void AddTIF(string orgFileName , string filePath)
        {
            try
            {
                // The path goes on the ignore list before anything else, so the watcher skips it
                // even when the page limit rejects it below.
                ScopedLock.WaitOne();
                AddIgnoreList(filePath);
                int pageCount = 0;
                string fileName = string.Empty;

                using (Image imgSrc = Image.FromFile(filePath))
                {
                    if (imgSrc.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                    {
                        FileInfo info = new FileInfo(filePath);
                        // The watcher passes an empty orgFileName, so the file's own name is
                        // shown. Conversion callers pass the source file's name instead.
                        fileName = string.IsNullOrEmpty(orgFileName) ? info.Name : orgFileName;

                        FrameDimension dimension = new FrameDimension(imgSrc.FrameDimensionsList[0]);
                        pageCount = imgSrc.GetFrameCount(dimension);
                        imgSrc.Dispose();

                        // 파일 추가시 TIF사이즈 체크
                        if ((DocFileInfo.GetTotalPages(true) + pageCount) > 120)
                        {
                            // The rejected TIF is deleted before the alert is shown, and the lock
                            // is released before the early return.
                            File.Delete(filePath);
                            AlertDialog alert = new AlertDialog("문서추가", "최대 120장까지 추가할 수 있습니다.", AlertDialog.AlertType.OK);
                            alert.Show();
                            ScopedLock.ReleaseMutex();
                            return;
                        }
                        DocFileData docData = new DocFileData();
                        docData.fileName = fileName;
                        docData.pages = pageCount;
                        docData.isCover = false;
                        docData.tifFilePath = filePath;

                        // The document entry has no detection data and no mask flag, unlike the
                        // entries made by AddTIFFileToList.
                        DocFileInfo.AddDocFile(docData);
                    }
                    else
                    {
                        // A non-TIFF file is left on disk and stays on the ignore list, so the
                        // watcher does not try to add it again.
                        AlertDialog alertdlg = new AlertDialog("문서추가", "이미지파일이 TIF타입이 아닙니다.", AlertDialog.AlertType.OK);
                        alertdlg.ShowDialog();
                    }
                }

                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                ScopedLock.ReleaseMutex();
            }
        }
    }

}
