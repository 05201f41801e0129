/*
 * Masks and reads PDF documents through the elveVio SDK. Each operation runs its own init,
 * loadDocument, work, unloadDocument and unInit sequence on a fresh handle. Do applies every
 * policy in the static PDF policy list as a black mark and saves the result to a new path, so
 * AddPDFPolicies must fill that list first. The policies are deserialized from the JSON returned
 * by procArgos.GetPDFMaskingPolicies. GetTextinPDF returns each page's text preceded by a "Page
 * n:" header line, the form that Masker.Do counts as a page break. A static list of PdfFileInfo
 * maps masked file names back to their source paths.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using elveVio;
using ZendaRio.DocControl;

namespace ZendaRio.Welladex
{
    public class PDFMasker
    {
        // in order to distinguish masked tif, a global list is used.
        public static List<PdfFileInfo> _MaskingPDFList = new List<PdfFileInfo>();
        /// <summary>
        /// IsInMaskingPDFList and GetOriginPDFPath match entries by pdffilename.
        /// </summary>
        public class PdfFileInfo
        {
            public string pdffilename { get; set; }
            public string orgpdffilepath { get; set; }
            public bool IsAdded { get; set; }
        }

        public static bool Do(string sourcePath, string resultPath, out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                int docNumber;
                elveVio.elveVio pdfhandle = new elveVio.elveVio();

                pdfhandle.init();

                unsafe
                {
                    // The document path is passed as bytes in the system's default ANSI encoding,
                    // while the regex and result path below are passed as pinned UTF-16 strings.
                    byte[] bytes = Encoding.Default.GetBytes(sourcePath + "\0");   // the SDK reads a NUL-terminated string
                    fixed (byte* p = bytes)
                    {
                        docNumber = pdfhandle.loadDocument((SByte*)p, null);
                    }
                }

                // A document number of zero means the load failed; the handle is released before
                // returning.
                if (docNumber == 0)
                {
                    errorMsg = "PDF 문서를 열 수 없습니다. (암호가 설정되어 있는 PDF 문서는 추가할 수 없습니다.)";
                    pdfhandle.unInit();
                    return false;
                }
                for (int i = 0; i < _arrPDFPolicy.Count; i++)
                {
                    unsafe
                    {
                        fixed (char* pOut = _arrPDFPolicy[i].regex)
                        {
                            // Each policy passes its type, regex, offsets and masking type
                            // directly to the SDK, in list order.
                            pdfhandle.blackmarkText(docNumber, _arrPDFPolicy[i].type, pOut, _arrPDFPolicy[i].beginOffset, _arrPDFPolicy[i].endOffset, _arrPDFPolicy[i].maskingType); //black marking
                        }
                    }
                    
                }
                unsafe
                {
                    fixed (char* pOut = resultPath)
                    {
                        pdfhandle.saveDocToFile(docNumber, pOut);                                          //저장
                    }
                }
                // A nonzero return from unloadDocument is treated as a failed close.
                docNumber = pdfhandle.unloadDocument(docNumber);
                if (docNumber != 0)
                {
                    errorMsg = "PDF 문서를 닫을 수 없습니다.";
                    pdfhandle.unInit();
                    return false;
                }
                pdfhandle.unInit();

                return true;
            }
            catch (Exception e)
            {
                errorMsg = e.ToString();
                return false;
            }
        }

        public static bool AddPDFPolicies() {
            try {
                // Policies are appended, never replaced, so repeated calls add the same policies
                // again. A null or malformed JSON result throws and returns false.
                List<DetectingPDFPolicy> vPolicies = JsonConvert.DeserializeObject<List<DetectingPDFPolicy>>(procArgos.GetPDFMaskingPolicies());

                // If any entry has an empty regex, nothing is added and false is returned.
                for (int i = 0; i != vPolicies.Count(); i++) {
                    if (String.IsNullOrEmpty(vPolicies[i].regex)) {
                        return false;
                    }
                }

                _arrPDFPolicy.InsertRange(_arrPDFPolicy.Count, vPolicies);

                return true;
            } catch (Exception) {
                return false;
            }
        }

        public static string[] GetTextinPDF(string sourcePath, out string errorMsg) {
            errorMsg = string.Empty;
            try {
                List<string> _PDFContents = new List<string>();
                int docNumber;
                elveVio.elveVio pdfhandle = new elveVio.elveVio();

                pdfhandle.init();

                unsafe {
                    byte[] bytes = Encoding.Default.GetBytes(sourcePath + "\0");   // the SDK reads a NUL-terminated string
                    fixed (byte* p = bytes) {
                        docNumber = pdfhandle.loadDocument((SByte*)p, null);
                    }
                }

                if (docNumber == 0) {
                    errorMsg = "PDF 문서를 열 수 없습니다. (암호가 설정되어 있는 PDF 문서는 추가할 수 없습니다.)";
                    pdfhandle.unInit();
                    return null;
                }

                string strFormatResult = string.Empty;
                int iPageCount = pdfhandle.getPageCount(docNumber);
                unsafe {
                    for (int i = 0; i < iPageCount; i++) {
                        // Page headers are one-based and end with '\r', matching the separator the
                        // page text is split on.
                        strFormatResult = "Page " + (i + 1).ToString() + ":\r";
                        _PDFContents.Add(strFormatResult);

                        // Each '\r'-separated piece of the page text becomes its own array
                        // element, so empty pieces are kept.
                        string[] tempText = Marshal.PtrToStringUni((System.IntPtr)pdfhandle.loadPageText(docNumber, i, 210, 297)).Split(new char[] { '\r' });
                        for (int j = 0; j < tempText.Length; j++) {
                            _PDFContents.Add(tempText[j]);
                        }
                    }
                }

                docNumber = pdfhandle.unloadDocument(docNumber);
                if (docNumber != 0) {
                    errorMsg = "PDF 문서를 닫을 수 없습니다.";
                    pdfhandle.unInit();
                    return null;
                }
                pdfhandle.unInit();

                return _PDFContents.ToArray();
            } catch (Exception e) {
                errorMsg = e.ToString();
                return null;
            }
        }

        public static  List<DetectingPDFPolicy> _arrPDFPolicy = new List<DetectingPDFPolicy>();

        /// <summary>
        /// Matches pdffilename with ordinal, case-sensitive Equals; the first matching entry wins.
        /// </summary>
        public static bool IsInMaskingPDFList(string pdfFileName)
        {
            // An entry with a null file name throws, which ends the search and returns false.
            try
            {
                for(int i=0; i<_MaskingPDFList.Count; i++)
                {
                    if( _MaskingPDFList[i].pdffilename.Equals(pdfFileName))                    
                    {
                        return true;
                    }
                }
                return false;
            }
            catch(Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the source path of the first entry with the same name. A missing entry, a null
        /// path or an exception all give an empty string.
        /// </summary>
        public static string GetOriginPDFPath(string pdfFileName)
        {
            try
            {
                for (int i = 0; i < _MaskingPDFList.Count; i++)
                {
                    if (_MaskingPDFList[i].pdffilename.Equals(pdfFileName))
                    {
                        return _MaskingPDFList[i].orgpdffilepath == null ? string.Empty : _MaskingPDFList[i].orgpdffilepath;
                    }

                }
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

    }

    /// <summary>
    /// Filled from the policy JSON. Only regex is checked before use; the other fields go to the
    /// SDK's black-marking call unchanged.
    /// </summary>
    public class DetectingPDFPolicy
    {
        public int type;
        public string regex;
        public int beginOffset;
        public int endOffset;
        public int maskingType;
    }
}
