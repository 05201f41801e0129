// Stand-in for ePapyrusPDFSDK.dll, the native PDF SDK that elveVio wraps (its PDFSDK_* entry points, here
// Module1, and pdfsdk_pagetext). It works through PdfPig: documents opened from a path or a stream, their page
// count, page size and page text (lines top to bottom, "\r\n" between them), text matching a regular expression
// blacked out, and the document saved to a file. Handles are small integers the stand-in keeps; a document
// handle of 0 means failure, and the other calls answer 0 for success.
// A page with blacked-out text is written anew: its remaining letters (NanumGothic where the system has it,
// else Helvetica) and a black box over each masked letter, so the masked text is gone from the file; pages
// with nothing masked are copied unchanged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

public unsafe struct pdfsdk_pagetext
{
    public char* text;      // UTF-16, "\r\n" between lines, freed by PDFSDK_unloadPageText
    public int length;
}

public static unsafe class Module1
{
    private const string TrueTypeFont = "/usr/share/fonts/truetype/nanum/NanumGothic.ttf";

    private class Document
    {
        public PdfDocument Pdf;
        public HashSet<string> Masked = new HashSet<string>();     // "page:letter index" of each blacked-out letter
        public List<IntPtr> Texts = new List<IntPtr>();
        public List<int> Pages = new List<int>();
    }

    private static readonly Dictionary<int, object> _Handles = new Dictionary<int, object>();
    private static int _LastHandle;

    private static int NewHandle(object value)
    {
        lock (_Handles)
        {
            _Handles[++_LastHandle] = value;
            return _LastHandle;
        }
    }

    private static T Get<T>(int handle) where T : class
    {
        lock (_Handles)
        {
            object value;
            return _Handles.TryGetValue(handle, out value) ? value as T : null;
        }
    }

    public static void PDFSDK_init()
    {
    }

    public static void PDFSDK_unInit()
    {
    }

    private static int Open(Func<ParsingOptions, PdfDocument> open, sbyte* password)
    {
        try
        {
            ParsingOptions options = new ParsingOptions();
            if (password != null)
                options.Password = new string(password);
            return NewHandle(new Document { Pdf = open(options) });
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>filePath and password in the system code page, NUL-terminated; returns the document handle, 0 on failure.</summary>
    public static int PDFSDK_loadDocument(sbyte* filePath, sbyte* password)
    {
        string path = new string(filePath);
        return Open(options => PdfDocument.Open(path, options), password);
    }

    public static int PDFSDK_loadDocumentWithStream(sbyte* data, int len, sbyte* password, int* hDoc)
    {
        byte[] bytes = new byte[len];
        Marshal.Copy((IntPtr)data, bytes, 0, len);
        *hDoc = Open(options => PdfDocument.Open(bytes, options), password);
        return *hDoc == 0 ? -1 : 0;
    }

    public static int PDFSDK_unloadDocument(int hDoc)
    {
        Document doc = Get<Document>(hDoc);
        if (doc == null)
            return -1;

        lock (_Handles)
        {
            doc.Pages.ForEach(page => _Handles.Remove(page));
            _Handles.Remove(hDoc);
        }
        doc.Texts.ForEach(Marshal.FreeHGlobal);
        doc.Pdf.Dispose();
        return 0;
    }

    public static int PDFSDK_getPageCount(int hDoc)
    {
        Document doc = Get<Document>(hDoc);
        return doc == null ? 0 : doc.Pdf.NumberOfPages;
    }

    /// <summary>pageIndex starts at 0.</summary>
    public static int PDFSDK_loadPage(int hDoc, int pageIndex, int* hPage)
    {
        Document doc = Get<Document>(hDoc);
        if (doc == null || pageIndex < 0 || pageIndex >= doc.Pdf.NumberOfPages)
            return -1;
        *hPage = NewHandle(doc.Pdf.GetPage(pageIndex + 1));
        doc.Pages.Add(*hPage);
        return 0;
    }

    /// <summary>In points.</summary>
    public static void PDFSDK_getPageSize(int hPage, double* width, double* height)
    {
        Page page = Get<Page>(hPage);
        *width = page == null ? 0 : page.Width;
        *height = page == null ? 0 : page.Height;
    }

    public static void PDFSDK_unloadPage(int hPage)
    {
        lock (_Handles)
            _Handles.Remove(hPage);
    }

    public static int PDFSDK_loadPageTextEx(int hPage, double pageWidth, double pageHeight, double marginLeft, double marginTop, double marginRight, double marginBottom, pdfsdk_pagetext* pageText)
    {
        Page page = Get<Page>(hPage);
        if (page == null)
            return -1;
        string text = PageText(page, new List<int>());
        pageText->text = (char*)Marshal.StringToHGlobalUni(text);
        pageText->length = text.Length;
        return 0;
    }

    public static void PDFSDK_unloadPageText(pdfsdk_pagetext* pageText)
    {
        Marshal.FreeHGlobal((IntPtr)pageText->text);
        pageText->text = null;
    }

    /// <summary>The page's text (pageIndex from 0); it stays valid until the document is unloaded.</summary>
    public static char* PDFSDK_loadPageText(int hDoc, int pageIndex, double pageWidth, double pageHeight)
    {
        Document doc = Get<Document>(hDoc);
        if (doc == null || pageIndex < 0 || pageIndex >= doc.Pdf.NumberOfPages)
            return null;
        IntPtr text = Marshal.StringToHGlobalUni(PageText(doc.Pdf.GetPage(pageIndex + 1), new List<int>()));
        doc.Texts.Add(text);
        return (char*)text;
    }

    /// <summary>
    /// Blacks out, on every page, each match of regex less beginOffset characters at its start and endOffset at
    /// its end. Returns the number of matches.
    /// </summary>
    public static int PDFSDK_blackmarkText(int hDoc, int type, char* regex, int beginOffset, int endOffset, int maskingType)
    {
        Document doc = Get<Document>(hDoc);
        if (doc == null)
            return -1;

        Regex pattern = new Regex(new string(regex));
        int count = 0;
        foreach (Page page in doc.Pdf.GetPages())
        {
            List<int> letters = new List<int>();
            string text = PageText(page, letters);
            foreach (Match match in pattern.Matches(text))
            {
                for (int i = match.Index + beginOffset; i < match.Index + match.Length - endOffset; i++)
                {
                    if (letters[i] >= 0)
                        doc.Masked.Add(page.Number + ":" + letters[i]);
                }
                count++;
            }
        }
        return count;
    }

    /// <summary>filePath in UTF-16, NUL-terminated.</summary>
    public static void PDFSDK_saveDocToFile(int hDoc, char* filePath)
    {
        Document doc = Get<Document>(hDoc);
        if (doc == null)
            return;

        using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
        {
            PdfDocumentBuilder.AddedFont font = File.Exists(TrueTypeFont)
                ? builder.AddTrueTypeFont(File.ReadAllBytes(TrueTypeFont))
                : builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (Page page in doc.Pdf.GetPages())
            {
                Func<int, bool> masked = index => doc.Masked.Contains(page.Number + ":" + index);
                if (!Enumerable.Range(0, page.Letters.Count).Any(masked))
                {
                    builder.AddPage(doc.Pdf, page.Number);
                    continue;
                }

                PdfPageBuilder newPage = builder.AddPage(page.Width, page.Height);
                for (int i = 0; i < page.Letters.Count; i++)
                {
                    Letter letter = page.Letters[i];
                    if (masked(i))
                    {
                        PdfRectangle box = letter.GlyphRectangle;
                        newPage.SetTextAndFillColor(0, 0, 0);
                        newPage.DrawRectangle(box.BottomLeft, box.Width, box.Height, 1, true);
                    }
                    else if (!string.IsNullOrWhiteSpace(letter.Value))
                    {
                        try
                        {
                            newPage.AddText(letter.Value, letter.PointSize, letter.StartBaseLine, font);
                        }
                        catch (Exception)
                        {
                            // a letter the font cannot show is left out
                        }
                    }
                }
            }
            File.WriteAllBytes(new string(filePath), builder.Build());
        }
    }

    /// <summary>
    /// The page's text: its letters by line (same baseline) from top to bottom, left to right, a space where
    /// letters stand apart and "\r\n" between lines. letters receives, for each character of the text, the index in
    /// page.Letters of the letter it comes from (-1 for an added space or line break).
    /// </summary>
    private static string PageText(Page page, List<int> letters)
    {
        StringBuilder text = new StringBuilder();
        var lines = Enumerable.Range(0, page.Letters.Count)
                              .Where(i => !string.IsNullOrWhiteSpace(page.Letters[i].Value))
                              .GroupBy(i => Math.Round(page.Letters[i].StartBaseLine.Y))
                              .OrderByDescending(line => line.Key);
        foreach (var line in lines)
        {
            if (text.Length > 0)
            {
                text.Append("\r\n");
                letters.AddRange(new[] { -1, -1 });
            }

            Letter previous = null;
            foreach (int index in line.OrderBy(i => page.Letters[i].StartBaseLine.X))
            {
                Letter letter = page.Letters[index];
                if (previous != null && letter.StartBaseLine.X - previous.EndBaseLine.X > previous.PointSize * 0.15)
                {
                    text.Append(' ');
                    letters.Add(-1);
                }
                text.Append(letter.Value);
                letters.AddRange(Enumerable.Repeat(index, letter.Value.Length));
                previous = letter;
            }
        }
        return text.ToString();
    }
}
