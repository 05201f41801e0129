/*
 * Keeps one process-wide, ordered list of fax document entries. It adds, reorders, updates and
 * removes them, and removal deletes their TIF files from disk. List order is page order:
 * GetTotalPages sums each entry's pages, MergeTif and GetSendFaxTifString merge the entries' TIF
 * paths in list order, and GetSendFaxArgosList makes page numbers fax-wide by adding the pages of
 * earlier entries. IsNeedApproval checks the totals entry of that list against the account's two
 * limits per type, and UpdateTIFByImageEditor splits an edited multi-page TIF back into the
 * non-cover entries' files in the same order. Most methods catch every exception and fall back to
 * doing nothing or to returning -1, false, null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace ZendaRio.Welladex
{
    public static class DocFileInfo
    {
        /// <summary>
        /// Shared by every caller in the process. Indexes into it are 0-based everywhere except in
        /// ChangeOrder, and GetDocFileList hands out this same instance rather than a copy.
        /// </summary>
        private static List<DocFileData> docFileList = new List<DocFileData>();
        
        public static void AddDocFile(DocFileData docFileData)
        {
            try
            {
                docFileList.Add(docFileData);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The index must be from 0 to Count. An out-of-range index leaves the list unchanged,
        /// because the exception is caught here.
        /// </summary>
        public static void AddDocFile(DocFileData docFileData, int index)
        {
            try
            {
                docFileList.Insert(index, docFileData);
            }
            catch (Exception ex)
            {
            }
        }

        public static void RemoveDocFile(int index)
        {
            try
            {
                // The name without extension becomes a wildcard prefix in the temp folder, not the
                // file's own folder. For C:\t\doc1.tif the search pattern is doc1*, and every
                // match is deleted.
                string removeTifPath = docFileList[index].tifFilePath;
                string removeTifFileName = Path.GetFileNameWithoutExtension(removeTifPath);
                // An entry with no TIF path skips all disk work but is still removed from the list
                // below.
                if (!string.IsNullOrEmpty(removeTifPath))
                {
                    //IE Tif이 타임아웃이 지나서 삭제 할때 오류 발생 예외처리함
                    string[] files = Directory.GetFiles(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + "\\", removeTifFileName + "*");
                    foreach (string file in files)
                        File.Delete(file);

                    TIFMonitor.RemoveIgnoreListByFilePath(removeTifPath);
                }

                // Removal comes last, so if a file deletion throws, the entry stays in the list
                // and its index stays valid.
                docFileList.RemoveAt(index);
            }
            catch (Exception ex)
            {
            }
        }

        public static void RemoveAll()
        {
            try
            {
                // Walking from the end means RemoveAt never shifts an index not yet visited. If a
                // deletion throws, the loop stops: the higher-index entries are already gone and
                // the rest remain.
                for(int i = DocFileInfo.GetDocFileCount() - 1; i >= 0; i--)
                {
                    // Only the entry's own file is deleted here. RemoveDocFile, by contrast,
                    // deletes every prefix match in the temp folder and also updates TIFMonitor.
                    string tifFilePath = docFileList[i].tifFilePath;

                    if (File.Exists(tifFilePath))
                        File.Delete(tifFilePath);

                    docFileList.RemoveAt(i);
                }
            }
            catch(Exception ex)
            {
            }
        }       

        public static void ChangeOrder(int indexA, int indexB)
        {
            try
            {
                // The swap happens in place. indexA and indexB are 1-based.
                var tempA = docFileList[(indexA-1)];
                // Both entries are read before either slot is written, so an out-of-range index
                // throws before anything changes. Example: ChangeOrder(1, 3) swaps list[0] and
                // list[2], and equal indexes leave the list as it was.
                var tempB = docFileList[(indexB-1)];

                docFileList[(indexB-1)] = tempA;
                docFileList[(indexA-1)] = tempB;
            }
            catch (Exception ex)
            {
            }
        }

        public static int GetTotalPages(bool withCover)
        {
            try
            {
                int totCount = 0;

                foreach (DocFileData data in docFileList)
                {
                    // Cover pages are included here, so the sum counts every page of every entry.
                    totCount = totCount + data.pages;
                }

                //커버가 존재하는 경우 커버를 뺀 페이지 수 리턴
                if (withCover == false)
                {
                    // Exactly one page is subtracted, however many cover entries exist or pages
                    // they hold. Example: a 1-page cover plus a 3-page document gives 4 with the
                    // cover and 3 without.
                    if (IsExistCover() == true)
                        totCount = totCount - 1;
                }

                return totCount;
            }
            catch(Exception ex)
            {
                // -1 marks a failure, so callers comparing page counts see a mismatch rather than
                // a real count.
                return -1;
            }
        }

        public static List<DocFileData> GetDocFileList()
        {
            // Callers that add to or remove from this list change the shared state directly.
            return docFileList;
        }

        public static DocFileData GetDocFileListByIndex(int index)
        {
            // Unlike most methods here this does not catch, so an out-of-range index throws to the
            // caller.
            return docFileList[index];
        }

        public static bool IsExistCover()
        {
            try
            {
                foreach (DocFileData data in docFileList)
                {
                    // Returns on the first cover found. Nothing limits the list to one cover.
                    if (data.isCover == true)
                        return true;
                }

                return false;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        public static int GetDocFileCount()
        {
            return docFileList.Count;
        }

        public static string MergeTif()
        {
            try
            {
                List<string> srcList = new List<string>();
                foreach (DocFileData data in docFileList)
                {
                    // Cover entries are left out, so the merged TIF holds only document pages.
                    if (data.isCover == false)
                        srcList.Add(data.tifFilePath);
                }
                // The result is whatever ClsFaxImage.Merge returns; on an exception the caller
                // gets an empty string instead.
                return ClsFaxImage.Merge(srcList);
            }
            catch(Exception ex)
            {
                return string.Empty;
            }
        }

        public static string GetSendFaxTifString()
        {
            try
            {
                List<string> srcList = new List<string>();
                foreach (DocFileData data in docFileList)
                {
                    // Unlike MergeTif, cover entries are kept here; only entries with an empty
                    // path are skipped.
                    if (!string.IsNullOrEmpty(data.tifFilePath))
                        srcList.Add(data.tifFilePath);
                }

                if (srcList.Count > 0)
                {
                    string tifSrcPath = ClsFaxImage.Merge(srcList);
                    if (string.IsNullOrEmpty(tifSrcPath))
                        return string.Empty;

                    // The merged file is read into a string first and deleted afterwards, so only
                    // the string outlives this call.
                    string tifText = ClsUtil.TIFFileToString(tifSrcPath);
                    File.Delete(tifSrcPath);
                    return tifText;
                }
                else
                    return string.Empty;
            }
            catch(Exception ex)
            {
                return string.Empty;
            }
        }

        public static List<Models.ArgosInfoData> GetSendFaxArgosList()
        {
            try
            {
                // The result holds one entry per page that has detections, plus one totals entry
                // with page number 0. It is sorted by page number, so the totals entry comes
                // first.
                List<Models.ArgosInfoData> argosInfoDataList = new List<Models.ArgosInfoData>();

                // These counters run across all documents and fill only the totals entry after the
                // loop.
                int totalCnt = 0; 
                int rrnCnt = 0;
                int emCnt = 0;
                int anCnt = 0;
                int cnCnt = 0;
                int pnCnt = 0;
                int ppnCnt = 0;
                int frnCnt = 0;
                int dlnCnt = 0;

                // Holds the page count of all earlier entries, which offsets each document's page
                // numbers into fax-wide ones.
                int totalPage = 0;
                //팩스에 추가된 문서의 argosInfo를 담는다.
                for (int i = 0; i < docFileList.Count; i++)
                {
                    Models.ArgosInfoData argosInfoData;
                    // One object serves every page of a document until it is added. A page with no
                    // detections just gets its page number overwritten by the next page, so it
                    // leaves no entry.
                    argosInfoData = new Models.ArgosInfoData();
                    if(docFileList[i].arrDetectedData != null)
                    {
                        //추가된 문서의 페이지 수 만큼 반복한다.
                        for(int j = 0; j < docFileList[i].arrDetectedData.Count; j++)
                        {
                            // Example: document A has 2 pages and document B has a detection on
                            // its page 1. B's entry then gets page number 2 + 1 = 3.
                            argosInfoData.pageNumber = totalPage + docFileList[i].arrDetectedData[j].pageNumber;

                            int pageCnt = 0;
                            int pageRrnCnt = 0;
                            int pageEmCnt = 0;
                            int pageAnCnt = 0;
                            int pageCnCnt = 0;
                            int pagePnCnt = 0;
                            int pagePpnCnt = 0;
                            int pageFrnCnt = 0;
                            int pageDlnCnt = 0;

                            //추출된 개인정보의 수를 카운팅 한다.
                            for(int x = 0; x < docFileList[i].arrDetectedData[j].detailData.Count; x++)
                            {
                                pageCnt = pageCnt + 1;
                                totalCnt = totalCnt + 1;
                                // A type outside these eight cases still counts in pageCnt and
                                // totalCnt but in no type field. A page with only such types
                                // therefore gets an entry whose counts are all zero.
                                switch(docFileList[i].arrDetectedData[j].detailData[x].type)
                                {
                                    case "rrn":
                                        pageRrnCnt = pageRrnCnt + 1;
                                        rrnCnt = rrnCnt + 1;
                                        break;
                                    case "em":
                                        pageEmCnt = pageEmCnt + 1;
                                        emCnt = emCnt + 1;
                                        break;
                                    case "an":
                                        pageAnCnt = pageAnCnt + 1;
                                        anCnt = anCnt + 1;
                                        break;
                                    case "cn":
                                        pageCnCnt = pageCnCnt + 1;
                                        cnCnt = cnCnt + 1;
                                        break;
                                    case "pn":
                                        pagePnCnt = pagePnCnt + 1;
                                        pnCnt = pnCnt + 1;
                                        break;
                                    case "ppn":
                                        pagePpnCnt = pagePpnCnt + 1;
                                        ppnCnt = ppnCnt + 1;
                                        break;
                                    case "frn":
                                        pageFrnCnt = pageFrnCnt + 1;
                                        frnCnt = frnCnt + 1;
                                        break;
                                    case "dln":
                                        pageDlnCnt = pageDlnCnt + 1;
                                        dlnCnt = dlnCnt + 1;
                                        break;
                                }

                            }

                            //개인정보가 있는 경우에만 argosInfoDataList에 추가
                            if (pageCnt > 0)
                            {
                                argosInfoData.rrnCount = pageRrnCnt;
                                argosInfoData.emCount = pageEmCnt;
                                argosInfoData.anCount = pageAnCnt;
                                argosInfoData.cnCount = pageCnCnt;
                                argosInfoData.pnCount = pagePnCnt;
                                argosInfoData.ppnCount = pagePpnCnt;
                                argosInfoData.frnCount = pageFrnCnt;
                                argosInfoData.dlnCount = pageDlnCnt;
                                argosInfoDataList.Add(argosInfoData);

                                // A fresh object follows each add, so no two list entries share
                                // the same instance.
                                argosInfoData = new Models.ArgosInfoData();
                            }
                        }
                    }
                    // Every document's pages count, with detections or without (a cover).
                    totalPage = totalPage + docFileList[i].pages;
                }
                //전체 개인정보가 하나라도 있으면 pageNum을 0으로 설정후 추가
                if (totalCnt > 0)
                {
                    Models.ArgosInfoData argosInfoData = new Models.ArgosInfoData();
                    argosInfoData.pageNumber = 0;
                    argosInfoData.rrnCount = rrnCnt;
                    argosInfoData.emCount = emCnt;
                    argosInfoData.anCount = anCnt;
                    argosInfoData.cnCount = cnCnt;
                    argosInfoData.pnCount = pnCnt;
                    argosInfoData.ppnCount = ppnCnt;
                    argosInfoData.frnCount = frnCnt;
                    argosInfoData.dlnCount = dlnCnt;
                    argosInfoDataList.Add(argosInfoData);
                }

                //argosInfoDataList을 pageNum을 기준으로 소팅
                var sortedList = argosInfoDataList.OrderBy(x => x.pageNumber).ToList();

                //추출된 개인정보가 있는 경우
                if (sortedList.Count > 0)
                    return sortedList;
                else
                    return null;
            }
            catch(Exception ex)
            {
                // An exception gives the same null as "nothing detected", so callers treat both as
                // no personal data.
                return null;
            }
        }

        /// <summary>
        /// Expects the list from GetSendFaxArgosList, with the totals entry first. A type triggers
        /// approval when either of its set policy limits is at or below its total count.
        /// </summary>
        public static bool IsNeedApproval(List<Models.ArgosInfoData> argosInfoDataList)
        {
            try
            {
                //개인정보에 대한 처리가 없는 경우
                if (argosInfoDataList == null)
                    return false;

                //단계별 처리 한도 설정이 0으로 되있으면 실행 종료
                int SUM1 = AccountConfig.SESSION_POLICY1_AN + AccountConfig.SESSION_POLICY1_CN + AccountConfig.SESSION_POLICY1_DLN + AccountConfig.SESSION_POLICY1_EM + AccountConfig.SESSION_POLICY1_FRN + AccountConfig.SESSION_POLICY1_PN + AccountConfig.SESSION_POLICY1_PPN + AccountConfig.SESSION_POLICY1_RRN;
                int SUM2 = AccountConfig.SESSION_POLICY2_AN + AccountConfig.SESSION_POLICY2_CN + AccountConfig.SESSION_POLICY2_DLN + AccountConfig.SESSION_POLICY2_EM + AccountConfig.SESSION_POLICY2_FRN + AccountConfig.SESSION_POLICY2_PN + AccountConfig.SESSION_POLICY2_PPN + AccountConfig.SESSION_POLICY2_RRN;
                // Adds all sixteen limits. When the sum is zero or below, no approval is needed
                // and the counts are never looked at.
                if (SUM1 + SUM2 <= 0)
                    return false;

                //설정된 개인정보 처리 허용 횟수를 초과하였으면 true를 반환
                // A limit of 0 is not set (the server's -1); a set limit is reached at its count.
                Func<int, int, int, bool> reached = (policy1, policy2, count) => (policy1 > 0 && policy1 <= count) || (policy2 > 0 && policy2 <= count);
                // Index 0 must be the totals entry. An empty list throws here and is caught, which
                // returns false.
                Models.ArgosInfoData total = argosInfoDataList[0];
                // The checks short-circuit, so the result is true as soon as any one type reaches
                // a limit.
                return reached(AccountConfig.SESSION_POLICY1_RRN, AccountConfig.SESSION_POLICY2_RRN, total.rrnCount)
                    || reached(AccountConfig.SESSION_POLICY1_EM, AccountConfig.SESSION_POLICY2_EM, total.emCount)
                    || reached(AccountConfig.SESSION_POLICY1_AN, AccountConfig.SESSION_POLICY2_AN, total.anCount)
                    || reached(AccountConfig.SESSION_POLICY1_CN, AccountConfig.SESSION_POLICY2_CN, total.cnCount)
                    || reached(AccountConfig.SESSION_POLICY1_PN, AccountConfig.SESSION_POLICY2_PN, total.pnCount)
                    || reached(AccountConfig.SESSION_POLICY1_PPN, AccountConfig.SESSION_POLICY2_PPN, total.ppnCount)
                    || reached(AccountConfig.SESSION_POLICY1_FRN, AccountConfig.SESSION_POLICY2_FRN, total.frnCount)
                    || reached(AccountConfig.SESSION_POLICY1_DLN, AccountConfig.SESSION_POLICY2_DLN, total.dlnCount);
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        public static void UpdateDocFile(int index, DocFileData docFileData)
        {
            try
            {
                // Only the detection data and the mask flag are replaced. The path, page count and
                // cover flag stay as they were.
                DocFileData tempDocFileData = docFileList[index];
                tempDocFileData.arrDetectedData = docFileData.arrDetectedData;
                tempDocFileData.isMask = docFileData.isMask;
                // Writing the entry back keeps the change whether DocFileData is a class or a
                // struct.
                docFileList[index] = tempDocFileData;
            }
            catch (Exception ex)
            {
            }
        }

        public static void UpdateTIFByImageEditor(string tifFilePath)
        {
            try
            {
                // The cover is excluded because the edited TIF is compared with, and written into,
                // only the non-cover entries.
                int docTotalPage = DocFileInfo.GetTotalPages(false);

                System.Drawing.Image editedImage = System.Drawing.Image.FromFile(tifFilePath);
                int tempImageTotalPage = editedImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                // Disposing releases the lock that Image.FromFile holds on the file, before the
                // same file is opened again below.
                editedImage.Dispose();

                //FtpExplorer 및 UploadFile 하여 editTIF 변경한 경우 teamviewer 화면 미리보기시 오류 발생하는 문제가 있으므로 return;
                if(docTotalPage != tempImageTotalPage)
                {
                    // On a page-count mismatch the user is alerted and no document file is
                    // touched.
                    AlertDialog alert = new AlertDialog("ZendaRio 인포미", "팩스 이미지편집기로 수정한 이미지로 변경중 \n오류가 발생하였스니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();

                    return;
                }

                //docTibTotalPage가 editTif와 같은 경우
                if (docTotalPage == tempImageTotalPage)
                {
                    //docFileInfo에 등록된 문서가 하나인 경우
                    if (docFileList.Count == 1)
                    {
                        // With one entry, the edited file replaces it whole, with no per-frame
                        // re-encoding.
                        System.IO.File.Copy(tifFilePath, docFileList[0].tifFilePath, true);
                        return;
                    }
                    //1p 전송장 + 한 문서인 경우
                    else if (DocFileInfo.IsExistCover() && docFileList.Count == 1)
                    {
                        System.IO.File.Copy(tifFilePath, docFileList[1].tifFilePath, true);
                        return;
                    }
                }

                System.Drawing.Imaging.ImageCodecInfo encoder = GetEncoderInfo("image/tiff");
                // Every rewritten file is saved as a multi-page TIFF with CCITT3 compression.
                System.Drawing.Imaging.EncoderParameters encoderParmsTiff = new System.Drawing.Imaging.EncoderParameters(2);
                encoderParmsTiff.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)System.Drawing.Imaging.EncoderValue.MultiFrame);
                encoderParmsTiff.Param[1] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)System.Drawing.Imaging.EncoderValue.CompressionCCITT3);

                //Fax 이미지편집기로 수정된 TIF를 원본으로 대체하는 로직
                System.Drawing.Bitmap origTifBitmap = null;
                // The frame index runs across all non-cover entries. Example: entries with 2 and 3
                // pages take frames 0–1 and 2–4 of the edited TIF.
                int targetFrame = 0;
                for (int i = 0; i < docFileList.Count; i++)
                {
                    if (docFileList[i].isCover == false)
                    {
                        int eachTotalPage = docFileList[i].pages;
                        bool isFirst = true;

                        for (int j = 0; j < eachTotalPage; j++)
                        {
                            if (isFirst == true)
                            {
                                //팩스 이미지편집기 인스턴스에서 설정된 TIF를 첫번째 프레임 부터 Write한다.
                                File.Delete(docFileList[i].tifFilePath);
                                System.Drawing.Image tifClosedImage = System.Drawing.Image.FromFile(tifFilePath);
                                tifClosedImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, targetFrame);
                                System.Drawing.Bitmap tifTargetFrame = new System.Drawing.Bitmap(tifClosedImage);
                                encoderParmsTiff.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)System.Drawing.Imaging.EncoderValue.MultiFrame);
                                // The frame is copied into its own bitmap so it stays usable after
                                // the source image is disposed, and this bitmap carries the rest
                                // of the file's frames.
                                origTifBitmap = new System.Drawing.Bitmap(tifTargetFrame);
                                origTifBitmap.SetResolution(204, 196); //flushingTarget (이미지편집기) 이미지 처리 변경시 phaxio tif를 이미지 편집기에서 change (원본ppi/페이지처리변경)시 오류발생 하였으므로 처리.
                                // Saving with MultiFrame starts a new file; each later SaveAdd
                                // appends one page to it.
                                origTifBitmap.Save(docFileList[i].tifFilePath, encoder, encoderParmsTiff);
                                tifTargetFrame.Dispose();
                                tifClosedImage.Dispose();
                            }
                            else
                            {
                                //팩스 이미지편집기 인스턴스에서 설정된 TIF를 두번째 프레임 부터 Write한다.
                                System.Drawing.Image tifClosedImage = System.Drawing.Image.FromFile(tifFilePath);
                                tifClosedImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, targetFrame);
                                System.Drawing.Bitmap tifTargetFrame = new System.Drawing.Bitmap(tifClosedImage);
                                tifTargetFrame.SetResolution(204, 196); //flushingTarget (이미지편집기) 이미지 처리 변경시 phaxio tif를 이미지 편집기에서 change (원본ppi/페이지처리변경)시 오류발생 하였으므로 처리.
                                encoderParmsTiff.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)System.Drawing.Imaging.EncoderValue.FrameDimensionPage);
                                // Appends the frame as the next page of the file that
                                // origTifBitmap started.
                                origTifBitmap.SaveAdd(tifTargetFrame, encoderParmsTiff);
                                tifTargetFrame.Dispose();
                                tifClosedImage.Dispose();
                            }
                            
                            isFirst = false;
                            targetFrame++;
                        }
                        // Flush finishes the multi-page file, and disposing the bitmap releases it
                        // before the next entry starts.
                        encoderParmsTiff.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)System.Drawing.Imaging.EncoderValue.Flush);
                        origTifBitmap.SaveAdd(encoderParmsTiff);
                        origTifBitmap.Dispose();
                        isFirst = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure shows the same alert. Files already rewritten before the failure
                // keep their new content.
                AlertDialog alert = new AlertDialog("ZendaRio 인포미", "팩스 이미지편집기로 수정한 이미지로 변경중 \n오류가 발생하였스니다.", AlertDialog.AlertType.OK);
                alert.ShowDialog();
            }
        }

        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            // Does a linear search by MIME type over the installed encoders; returns null when
            // none matches.
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }
}
