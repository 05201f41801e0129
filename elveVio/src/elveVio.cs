/*
 * A thin managed wrapper that forwards each call unchanged to a matching static PDFSDK_ function
 * on Module1, passing raw pointers and integer handles straight through. The signatures chain
 * handles: loadDocument or loadDocumentWithStream yields a document handle, loadPage turns that
 * handle and an index into a page handle, and page-level calls take the page handle. init and
 * unInit bracket the session. Dispose does nothing beyond suppressing finalization, so native
 * resources are released only through the unload calls and unInit.
 */
using System;

namespace elveVio
{
    public class elveVio: IDisposable
    {

        public elveVio()
        {
        }

        public void init()
        {
            Module1.PDFSDK_init();
        }

        public void unInit()
        {
            Module1.PDFSDK_unInit();
        }

        /// <summary>
        /// The document handle comes back through hDoc rather than the return value. The native int
        /// result is returned as is.
        /// </summary>
        unsafe public int loadDocumentWithStream(sbyte* data, Int32 len, sbyte* password, Int32* hDoc)
        {
            return Module1.PDFSDK_loadDocumentWithStream(data, len, password, hDoc);
        }

        /// <summary>
        /// Opens the file at filePath (system code page); returns the document handle, 0 on failure.
        /// </summary>
        unsafe public int loadDocument(sbyte* filePath, sbyte* password)
        {
            return Module1.PDFSDK_loadDocument(filePath, password);
        }

        public int unloadDocument(int hDoc)
        {
            return Module1.PDFSDK_unloadDocument(hDoc);
        }

        public int getPageCount(int hDoc)
        {
            return Module1.PDFSDK_getPageCount(hDoc);
        }

        /// <summary>
        /// The page handle is written to hPage and later given to getPageSize, loadPageTextEx and
        /// unloadPage.
        /// </summary>
        unsafe public int loadPage(Int32 hDoc, Int32 pageIndex, Int32* hPage)
        {
            return Module1.PDFSDK_loadPage(hDoc, pageIndex, hPage);
        }

        unsafe public void getPageSize(Int32 hPage, double* width, double* height)
        {
            Module1.PDFSDK_getPageSize(hPage, width, height);
        }

        public void unloadPage(Int32 hPage)
        {
            Module1.PDFSDK_unloadPage(hPage);
        }

        /// <summary>
        /// pageText points to a caller-provided struct that is passed on to the native call; hand
        /// the same pointer to unloadPageText afterwards.
        /// </summary>
        unsafe public int loadPageTextEx(Int32 hPage, double pageWidth, double pageHeight, double margin_left, double margin_top, double margin_right, double margin_bottom, pdfsdk_pagetext* pageText)
        {
            return Module1.PDFSDK_loadPageTextEx(hPage, pageWidth, pageHeight, margin_left, margin_top, margin_right, margin_bottom, pageText);
        }

        unsafe public void unloadPageText(pdfsdk_pagetext* pageText)
        {
            Module1.PDFSDK_unloadPageText(pageText);
        }

        /// <summary>
        /// The page's text, lines separated by '\r'; it stays valid until the document is unloaded.
        /// </summary>
        unsafe public char* loadPageText(Int32 hDoc, Int32 pageIndex, double pageWidth, double pageHeight)
        {
            return Module1.PDFSDK_loadPageText(hDoc, pageIndex, pageWidth, pageHeight);
        }

        unsafe public int blackmarkText(Int32 hDoc, Int32 type, char* regex, Int32 beginOffset, Int32 endOffset, Int32 maskingType)
        {
            return Module1.PDFSDK_blackmarkText(hDoc, type, regex, beginOffset, endOffset, maskingType);
        }

        unsafe public void saveDocToFile(Int32 hDoc, char* filePath)
        {
            Module1.PDFSDK_saveDocToFile(hDoc, filePath);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            // This is the standard dispose pattern; the overload it calls is empty, so it releases
            // nothing.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}
