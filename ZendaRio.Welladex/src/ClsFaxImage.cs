/*
 * Converts page images into fax-ready TIFF files in which each page is 1728x2292 pixels at 204x196
 * dpi with CCITT Group 4 compression. Merge uses TifMerge to collect the frames of a list of files
 * into one in-memory multi-page TIFF and hands it to MakeFineDoc. MakeFineDoc classifies the image
 * with IsFineDoc, IsStandardDoc and IsVerticalDoc, then centers, rotates, resizes or passes it on,
 * and FaxImageTransferMultiPage writes the destination file. FaxImageTransferMultiPage stretches
 * every frame through ChangeResolution, so every branch gets the same page size. MakeFineDoc,
 * ResizeImage and RotateImage dispose the image they receive, so a caller must not use it
 * afterwards, and most methods turn failures into false, null or an empty string instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace ZendaRio.Welladex
{
    public class ClsFaxImage
    {
        /// <summary>
        /// Horizontal dpi stamped on every output page, with DEFAULT_FAX_DPI_Y_FINE as the vertical.
        /// </summary>
        private static int DEFAULT_FAX_DPI_X = 204;
        private static int DEFAULT_FAX_DPI_X_MIN = 200;
        private static int DEFAULT_FAX_DPI_X_MAX = 209;

        //세로 방향, 가로 방향 이미지
        //이미지 중 하나의 픽셀폭이 1728에 가까우면(약간 오차 허용),
        //스탠다드 : 가로세로 해상도가 98, 98
        //파인 : 가로세로 해상도가 196, 98
        //그리고 이 해상도에 맞게 보정한 값으로 이미지 크기서 더 크면
        //스탠다드 : 세로 길이가 약 1400 픽셀
        //파인 : 세로 길이가 약 2800 픽셀(혹은 가로 길이)
        //보다 길면 판지 이미지로 본다.

        private static int DEFAULT_FAX_DPI_Y_STANDARD = 98;
        private static int DEFAULT_FAX_DPI_Y_FINE = 196;

        /// <summary>
        /// Pixel width of every output page. It is also the exact short side that IsFineDoc and
        /// IsStandardDoc require, and the one side length that IsVerticalDoc leaves uncorrected.
        /// </summary>
        private static int DEFAULT_FAX_WIDTH = 1728;
        /// <summary>
        /// Height of every page ChangeResolution produces, of the canvas in the centering branch of
        /// MakeFineDoc, and the upper limit on the height computed in its resize branch.
        /// </summary>
        private static int DEFAULT_FAX_HEIGHT_FINE = 2292;

        /// <summary>
        /// IsStandardDoc compares this to the long side after it has been multiplied by the
        /// resolution ratio.
        /// </summary>
        private static int MAX_FAX_HEIGHT_STANDARD = 1400;
        /// <summary>
        /// IsFineDoc compares this to the raw long side in pixels, with no resolution correction.
        /// </summary>
        private static int MAX_FAX_HEIGHT_FINE = 2800;

        /// <summary>
        /// Returns true only when the short side is exactly 1728 pixels, the dpi along the long
        /// side divided by the dpi across is below 1.5, and the long side is at least 2800 pixels.
        /// Example: 1728x3000 at 204x196 dpi is portrait, its ratio is 196/204 ≈ 0.96, and 3000 ≥
        /// 2800, so the result is true. Any other shape, or any exception such as reading a
        /// disposed image, gives false.
        /// </summary>
        public static bool IsFineDoc(Image img)
        {
            try
            {
                float fVR = img.VerticalResolution;
                float fHR = img.HorizontalResolution;

                // The orientation decides which side has to be exactly 1728 and which resolution
                // ratio is tested.
                if (IsVerticalDoc(img))
                {
                    //세로 방향
                    float fRatio = fVR / fHR;

                    if (img.Width == DEFAULT_FAX_WIDTH && fRatio < 1.5f)
                    {
                        //파인 이면서 세로 방향
                        return img.Height >= MAX_FAX_HEIGHT_FINE;
                    }
                }
                else
                {
                    //가로 방향
                    float fRatio = fHR / fVR;

                    if (img.Height == DEFAULT_FAX_WIDTH && fRatio < 1.5f)
                    {
                        //파인 이면서 가로 방향
                        return img.Width >= MAX_FAX_HEIGHT_FINE;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Mirror of IsFineDoc for a resolution ratio of 1.5 or more. The long side, multiplied by
        /// that ratio and truncated, must reach 1400. Example: 1728x4000 at 100x200 dpi counts as
        /// portrait because 4000 × 0.5 = 2000 &gt; 1728. The ratio is then 2 and 4000 × 2 = 8000 ≥
        /// 1400, so the result is true. Failures return false.
        /// </summary>
        public static bool IsStandardDoc(Image img)
        {
            try
            {
                float fVR = img.VerticalResolution;
                float fHR = img.HorizontalResolution;

                if (IsVerticalDoc(img))
                {
                    //세로 방향
                    float fRatio = fVR / fHR;

                    if (img.Width == DEFAULT_FAX_WIDTH && fRatio >= 1.5f)    //스탠다드 이면서 세로 방향
                    {
                        return (int)(img.Height * fRatio) >= MAX_FAX_HEIGHT_STANDARD;
                    }
                }
                else
                {
                    //가로 방향
                    float fRatio = fHR / fVR;

                    if (img.Height == DEFAULT_FAX_WIDTH && fRatio >= 1.5f)    //스탠다드 이면서 가로 방향
                    {
                        return (int)(img.Width * fRatio) >= MAX_FAX_HEIGHT_STANDARD;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 이미지가 세로 방향인지를 확인
        /// </summary>
        /// <param name="img">확인할 이미지</param>
        public static bool IsVerticalDoc(Image img)
        {
            // Each side is corrected for unequal resolutions before the compare, except a side of
            // exactly 1728 pixels, which is left as it is. Width is multiplied by
            // VerticalResolution / HorizontalResolution and height by the inverse, with each
            // factor capped at 2, so both are in the same dots per inch. Equal sides count as landscape, and so does any exception.
            // Example at 200x200 dpi: 2000x1500 tests 2000 < 1500 and is landscape.
            try
            {
                //이미지의 네 방향 중 한 방향이 동일한지 확인

                int iActualWidth = img.Width;
                int iActualHeight = img.Height;

                float fDPIX = img.HorizontalResolution;
                float fDPIY = img.VerticalResolution;

                if (iActualWidth != DEFAULT_FAX_WIDTH)
                {
                    float fRatio = fDPIY / fDPIX;
                    // Capping keeps a very uneven resolution from inflating a side. At 100x300 dpi
                    // the factor is 2 instead of 3.
                    if (fRatio > 2f) fRatio = 2f;
                    iActualWidth = (int)(iActualWidth * fRatio);
                }

                if (iActualHeight != DEFAULT_FAX_WIDTH)
                {
                    float fRatio = fDPIX / fDPIY;
                    if (fRatio > 2f) fRatio = 2f;
                    iActualHeight = (int)(iActualHeight * fRatio);
                }

                return iActualWidth < iActualHeight;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Routes the image through exactly one of the branches below and writes it to
        /// strDestTifFilePath. Images that IsFineDoc accepts skip every branch. Standard images are
        /// turned upright. Images smaller than 1728x2292 on both sides are centered on a white
        /// page. Images whose width is not 1728, or whose height is 200 or more pixels away from
        /// 2292, are resized to 1728 wide. Everything else is written as it is. orgImg is disposed
        /// on the paths that complete.
        /// </summary>
        public static string MakeFineDoc(Image orgImg, string strDestTifFilePath)
        {
            try
            {
                if (!IsFineDoc(orgImg))
                {
                    if (IsStandardDoc(orgImg))
                    {
                        #region stand pic

                        // RotateImage rotates only frames that IsVerticalDoc sees as landscape,
                        // and it also stretches the first frame to 1728x2292.
                        if (!IsVerticalDoc(orgImg))//가로방향일경우 회전시키기
                            FaxImageTransferMultiPage(RotateImage(orgImg), strDestTifFilePath);
                        else
                            FaxImageTransferMultiPage(orgImg, strDestTifFilePath);

                        #endregion
                    }
                    else if (DEFAULT_FAX_WIDTH - orgImg.Width > 0 &&
                        DEFAULT_FAX_HEIGHT_FINE - orgImg.Height > 0)//기준보다 조금 작을 경우 가운데로 배치
                    {
                        // This branch needs both sides strictly smaller than the page, so a
                        // 1728-pixel-wide image never reaches it. The canvas has the final page
                        // size and fax dpi.
                        Bitmap dest = new Bitmap(DEFAULT_FAX_WIDTH, DEFAULT_FAX_HEIGHT_FINE);
                        dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                        using (Graphics graphics = Graphics.FromImage(dest))
                        {
                            // SourceCopy writes the source pixels without blending them against
                            // the white fill.
                            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                            // A new Bitmap starts transparent, so the fill gives white margins
                            // around the centered image.
                            graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, dest.Width, dest.Height);

                            // Integer division rounds the offset down. Example: a 1000x2000 image
                            // gives x = 364 and y = 146.
                            int x = (DEFAULT_FAX_WIDTH - orgImg.Width) / 2;
                            int y = (DEFAULT_FAX_HEIGHT_FINE - orgImg.Height) / 2;

                            // The points mark the upper-left, upper-right and lower-left corners
                            // of the target, which are exactly the source size apart, so the image
                            // is placed 1:1 without scaling.
                            Point[] destinationPoints = {
                                                    new Point(x, y), 
                                                    new Point(x + orgImg.Width,
                                                        y),
                                                    new Point(x,y + orgImg.Height)}; 

                            graphics.DrawImage(orgImg, destinationPoints);
                        }

                        FaxImageTransferMultiPage(dest, strDestTifFilePath);

                        dest.Dispose();

                        orgImg.Dispose();
                    }
                    else if (orgImg.Width != DEFAULT_FAX_WIDTH || Math.Abs(orgImg.Height - DEFAULT_FAX_HEIGHT_FINE) >= 200)//A4보다 길 경우 가로사이즈를 기준으로 리사이징
                    {

                        // Reached by images that are at least 1728 wide or at least 2292 tall and
                        // fail the 1728/2292 check above. Landscape images are rotated first, so
                        // the width computed below applies to the upright page.
                        Image imgSrc;
                        if (!IsVerticalDoc(orgImg))//가로방향일경우 회전시키기
                            imgSrc = RotateImage(orgImg);
                        else
                            imgSrc = orgImg;

                        // Aspect ratio of the upright image, used to derive a height for a width
                        // of 1728.
                        float fRatio = (float)imgSrc.Width / imgSrc.Height;

                        float fModifiedWidth = DEFAULT_FAX_WIDTH;
                        // The constant is added to the ratio before dividing. Example: 2000x2500
                        // gives 1728 / (0.8 + 0.0466) ≈ 2041. 2480x3508 gives 1728 / (0.707 +
                        // 0.0466) ≈ 2293, which the next line caps to 2292.
                        float fModifiedHeight = DEFAULT_FAX_WIDTH / (fRatio + 0.046639077f);
                        if (fModifiedHeight > DEFAULT_FAX_HEIGHT_FINE)
                            fModifiedHeight = DEFAULT_FAX_HEIGHT_FINE;

                        // ResizeImage scales every frame to the computed size at 204x196 dpi and
                        // disposes its input, which may be orgImg itself.
                        imgSrc = ResizeImage(imgSrc, (int)Math.Floor(fModifiedWidth), (int)Math.Floor(fModifiedHeight));

                        if (imgSrc == null)
                        {
                            imgSrc.Dispose();
                            return string.Empty;
                        }

                        ImageCodecInfo codec = GetEncoderInfo("image/tiff");

                        EncoderParameters ep = new EncoderParameters(2);
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                        ep.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);

                        // The TIFF encoder is bound to bm by Save, so every SaveAdd below has to
                        // be called on bm, and the Flush must follow as the last one.
                        Bitmap bm = new Bitmap(imgSrc);
                        MemoryStream s = new MemoryStream();

                        // A resized page is normally portrait already. Example: 1728x2041 at
                        // 204x196 dpi becomes 1728 wide against about 2124 high in IsVerticalDoc,
                        // so no rotation happens.
                        if (!IsVerticalDoc(bm))//가로방향일경우 회전시키기
                            bm.RotateFlip(RotateFlipType.Rotate90FlipNone);


                        bm.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);
                        bm.Save(s, codec, ep);

                        // Only the first page goes through bm and the rotation check. The
                        // remaining frames are copied from imgSrc as they are and only get the fax
                        // dpi.
                        int iFrameCnt = imgSrc.GetFrameCount(FrameDimension.Page);
                        if (iFrameCnt > 1)
                        {
                            for (int cnt = 1; cnt < iFrameCnt; cnt++)
                            {
                                // After the first frame, the SaveFlag must ask for an extra page
                                // instead of starting a new multi-frame file.
                                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

                                imgSrc.SelectActiveFrame(FrameDimension.Page, cnt);

                                Bitmap dest = new Bitmap(imgSrc);

                                dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                                bm.SaveAdd(dest, ep);
                                dest.Dispose();
                            }
                        }

                        // The Flush call completes the multi-frame TIFF in s. The data is read
                        // back only after this call.
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                        bm.SaveAdd(ep);
                        bm.Dispose();
                        orgImg.Dispose();
                        imgSrc.Dispose();

                        // GDI+ needs the source stream for as long as the Bitmap lives, so the
                        // bitmap reads a fresh stream over a copy of the buffer, and s can be
                        // closed.
                        Bitmap img = new Bitmap(new MemoryStream(s.ToArray()));
                        s.Close();

                        FaxImageTransferMultiPage(img, strDestTifFilePath);

                        img.Dispose();
                    }
                    else //일반 문서인경우
                    {
                        // Both branches write the image unchanged and dispose it, whatever its
                        // source format.
                        if (!orgImg.RawFormat.Equals(ImageFormat.Tiff))
                        {
                            FaxImageTransferMultiPage(orgImg, strDestTifFilePath);

                            orgImg.Dispose();
                        }
                        else
                        {
                            FaxImageTransferMultiPage(orgImg, strDestTifFilePath);
                            orgImg.Dispose();
                        }
                    }
                }

                if (orgImg != null) orgImg.Dispose();

                // A page no branch writes, or a failed rotation or write, leaves no file.
                return File.Exists(strDestTifFilePath) ? strDestTifFilePath : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public Image MakeStandardDoc(Image img, bool bSet)
        {
            try
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool AppendBottom(Image orgImage, Image bottomImage, Image destImage)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private bool Check(List<string> listFile, string csError)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the path of the fax TIFF built from the listed files, or an empty string if
        /// merging or conversion fails. The temporary file name comes from ClsMisc.GetTIFFileName
        /// in FaxConfig.WEBFAX_TEMPDIR on the system drive, with "NOSEND" passed as given.
        /// </summary>
        public static string Merge(List<string> listFile)
        {
            try
            {
                Image imgMerge = TifMerge(listFile);

                if (imgMerge != null)
                {
                    string strTiffTempfilePath = ClsMisc.GetTIFFileName(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + "\\", "NOSEND");

                    // MakeFineDoc disposes imgMerge and returns either this same path or an empty
                    // string.
                    strTiffTempfilePath = MakeFineDoc(imgMerge, strTiffTempfilePath);

                    return strTiffTempfilePath;
                }

                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private bool MergeWithBottom(List<string> listFile, Image imgBottom, Image imgMerge, string csError)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private Image Resample(Image img, int width, int height)
        {
            try
            {
                Bitmap bitmap = new Bitmap(width, height);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.DrawImage(img, 0, 0, width, height);

                return bitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Appends every frame of every listed file, in list order, to one CCITT4 TIFF held in
        /// memory, and returns it decoded as a Bitmap. Example: files of 3 and 2 pages give a
        /// 5-page image. Once the first file has loaded, any later file that cannot be read is
        /// skipped quietly. An empty list, or a failure on the first file, returns null.
        /// </summary>
        private static Image TifMerge(List<string> listFile)
        {
            Image img, imgPart;

            img = null; imgPart = null;

            try
            {
                MemoryStream s = new MemoryStream();

                //MIME 타입 설정
                ImageCodecInfo encoder = null;

                // Unlike GetEncoderInfo, this loop keeps the last matching encoder, not the first.
                foreach (ImageCodecInfo e in ImageCodecInfo.GetImageEncoders())
                {
                    if (e.MimeType == "image/tiff")
                        encoder = e;
                }

                EncoderParameters ep = new EncoderParameters(2);
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                ep.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);

                int cnt = 0;
                foreach (string file in listFile)
                {
                    if (cnt == 0)
                    {
                        // img is opened only to count frames. imgPart is the image the encoder is
                        // bound to, so all later pages are added through imgPart.
                        img = Image.FromFile(file);
                        imgPart = Image.FromFile(file); ;
                        imgPart.Save(s, encoder, ep);

                        int iFrameCnt = img.GetFrameCount(FrameDimension.Page);
                        img.Dispose();

                        if (iFrameCnt > 1)
                        {
                            Image mImg = Image.FromFile(file); ;
                            int frameCount = mImg.GetFrameCount(FrameDimension.Page);
                            for (int cnt1 = 1; cnt1 < frameCount; cnt1++)
                            {
                                // ep is shared, so from here on its SaveFlag stays at
                                // FrameDimensionPage for every later SaveAdd.
                                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
                                mImg.SelectActiveFrame(FrameDimension.Page, cnt1);
                                imgPart.SaveAdd(mImg, ep);
                            }

                            mImg.Dispose();
                        }
                    }
                    else
                    {
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

                        try
                        {
                            Image mImg = Image.FromFile(file);
                            int frameCount = mImg.GetFrameCount(FrameDimension.Page);
                            // Later files start at frame 0 because none of their pages has been
                            // written yet. For the first file, frame 0 went out with the Save
                            // above.
                            for (int cnt1 = 0; cnt1 < frameCount; cnt1++)
                            {
                                mImg.SelectActiveFrame(FrameDimension.Page, cnt1);
                                imgPart.SaveAdd(mImg, ep);
                            }

                            mImg.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The Flush goes with the last file so that every page has been added before
                    // the TIFF is completed.
                    if (cnt == listFile.Count - 1) //마지막이라면...
                    {
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                        imgPart.SaveAdd(ep);
                        imgPart.Dispose();
                    }

                    cnt++;
                }

                imgPart.Dispose();

                return new Bitmap(new MemoryStream(s.ToArray()));
            }
            catch (Exception)
            {
                if (img != null)
                    img.Dispose();

                return null;
            }
        }
        /// <summary>
        /// Scales every frame of img to width x height at 204x196 dpi and encodes them into a
        /// CCITT4 multi-page TIFF in memory. It disposes img and returns the decoded copy, or null
        /// on any failure. The aspect ratio is not kept: each page fills the whole rectangle.
        /// </summary>
        public static Image ResizeImage(Image img, int width, int height)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                Rectangle rect = new Rectangle(0, 0, width, height);

                ImageCodecInfo codec = GetEncoderInfo("image/tiff");

                EncoderParameters ep = new EncoderParameters(2);
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                ep.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);

                Bitmap bmOld = new Bitmap(img);
                Bitmap bm = new Bitmap(width, height);
                bm.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                using (Graphics gr = Graphics.FromImage(bm))
                {
                    // Allow higher quality resemapling
                    gr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                    //Optimise quality when downscaling image
                    using (var attrs = new ImageAttributes())
                    {
                        // TileFlipXY mirrors the edge pixels outward, so bicubic sampling at the
                        // borders does not blend in transparent black.
                        attrs.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);

                        // The first page is drawn from bmOld, a copy of the active frame. Later
                        // pages are drawn straight from img after SelectActiveFrame.
                        gr.DrawImage(bmOld, rect, 0, 0, bmOld.Width, bmOld.Height, GraphicsUnit.Pixel, attrs);
                    }
                }

                bmOld.Dispose();
                bm.Save(ms, codec, ep);
                // Frames after the first are read by switching the active frame of img itself.
                int iFrameCnt = img.GetFrameCount(FrameDimension.Page);
                if (iFrameCnt > 1)
                {
                    for (int cnt = 1; cnt < iFrameCnt; cnt++)
                    {
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

                        img.SelectActiveFrame(FrameDimension.Page, cnt);

                        Bitmap dest = new Bitmap(width, height);
                        dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                        using (Graphics gr = Graphics.FromImage(dest))
                        {
                            // Allow higher quality resemapling
                            gr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                            gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                            using (var attrs = new ImageAttributes())
                            {
                                attrs.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                                // rect is reused, so every page gets the same width x height as
                                // the first.
                                gr.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attrs);
                            }
                        }
                        dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);
                        bm.SaveAdd(dest, ep);
                        dest.Dispose();
                    }
                }

                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                bm.SaveAdd(ep);
                bm.Dispose();
                // The caller's image is disposed here. Only the returned copy stays usable.
                img.Dispose();

                Bitmap bm2 = new Bitmap(new MemoryStream(ms.ToArray()));
                ms.Close();

                 return bm2;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a copy of orgImg as a CCITT4 multi-page TIFF and disposes orgImg. Only frames
        /// that IsVerticalDoc sees as landscape are rotated, each by 90 degrees clockwise. The
        /// first frame is also stretched to 1728x2292 by ChangeResolution. Later frames keep their
        /// size and only get the fax dpi. Returns null on failure.
        /// </summary>
        public static Image RotateImage(Image orgImg)
        {
            MemoryStream ms = new MemoryStream();

            try
            {
                ImageCodecInfo codec = GetEncoderInfo("image/tiff");

                EncoderParameters ep = new EncoderParameters(2);
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                ep.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);

                Bitmap bm = new Bitmap(orgImg);

                if (!IsVerticalDoc(bm))//가로방향일경우 회전시키기
                    bm.RotateFlip(RotateFlipType.Rotate90FlipNone);

                // From here, bm is the 1728x2292 copy. The Save below binds the encoder to it, so
                // later pages are added through this object.
                bm = ChangeResolution(bm);

                bm.Save(ms, codec, ep);

                int iFrameCnt = orgImg.GetFrameCount(FrameDimension.Page);

                if (iFrameCnt > 1)
                {
                    for (int cnt = 1; cnt < iFrameCnt; cnt++)
                    {
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

                        orgImg.SelectActiveFrame(FrameDimension.Page, cnt);

                        Bitmap dest = new Bitmap(orgImg);

                        if (!IsVerticalDoc(dest))//가로방향일경우 회전시키기
                            dest.RotateFlip(RotateFlipType.Rotate90FlipNone);

                        dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                        bm.SaveAdd(dest, ep);
                        dest.Dispose();
                    }
                }

                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                bm.SaveAdd(ep);
                bm.Dispose();
                orgImg.Dispose();

                return new Bitmap(new MemoryStream(ms.ToArray()));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first installed GDI+ encoder whose MimeType matches exactly, or null if none
        /// does. Every caller in this class asks for "image/tiff".
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Writes every frame of img to destPath as a CCITT4 TIFF. Each page is stretched to
        /// 1728x2292 at 204x196 dpi by ChangeResolution. Returns true when the file has been
        /// flushed. Any exception returns false, including an img that is not a Bitmap.
        /// </summary>
        private static bool FaxImageTransferMultiPage(Image img, string destPath)
        {
            try
            {
                ImageCodecInfo codec = GetEncoderInfo("image/tiff");

                EncoderParameters ep1 = new EncoderParameters(2);
                EncoderParameters ep2 = new EncoderParameters(2);

                ep1.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                ep1.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);

                ep2.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                ep2.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

                Bitmap multBmp = (Bitmap)img;
                FrameDimension frameDim = new FrameDimension(multBmp.FrameDimensionsList[0]);

                // The frame count comes from the first frame dimension and is reused for every
                // dimension in the loop.
                int count = multBmp.GetFrameCount(frameDim);

                Bitmap firstBmp = null;

                foreach (Guid guid in multBmp.FrameDimensionsList)
                {
                    for (int i = 0; i < count; i++)
                    {
                        FrameDimension frameDims = new FrameDimension(guid);
                        multBmp.SelectActiveFrame(frameDims, i);

                        // This stamps the fax dpi on the caller's image itself. ChangeResolution
                        // draws at an explicit pixel size, so the stamp does not change the drawn
                        // size.
                        multBmp.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

                        if (i == 0)
                        {
                            // The first page creates the file with MultiFrame, and firstBmp
                            // becomes the object that every later SaveAdd and the final Flush must
                            // go through.
                            firstBmp = ChangeResolution(multBmp);
                            firstBmp.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);
                            firstBmp.Save(destPath, codec, ep1);
                        }
                        else
                        {
                            var b = ChangeResolution(multBmp);
                            // Each later page is converted separately, added as a new page, and
                            // released right after.
                            firstBmp.SaveAdd(b, ep2);
                            b.Dispose();
                        }
                    }
                }

                // A single Flush parameter completes the multi-frame file at destPath.
                ep1 = new EncoderParameters(1);
                ep1.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                firstBmp.SaveAdd(ep1);

                firstBmp.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stretches the active frame of srcImage to exactly 1728x2292 on a white background at
        /// 204x196 dpi, without keeping its aspect ratio. Example: a 1728x1000 page is stretched
        /// 2.292 times vertically. A new Bitmap is returned, and srcImage is left open.
        /// </summary>
        private static Bitmap ChangeResolution(Bitmap srcImage)
        {
            Bitmap dest = new Bitmap(DEFAULT_FAX_WIDTH, DEFAULT_FAX_HEIGHT_FINE);

            Graphics graphics = Graphics.FromImage(dest);
            // Clearing to white means transparent source pixels end up white.
            graphics.Clear(Color.White); 
            dest.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);
            graphics.DrawImage(srcImage, 0, 0, DEFAULT_FAX_WIDTH, DEFAULT_FAX_HEIGHT_FINE);

            // The copy is what gets returned, so dest can be disposed here.
            Bitmap dest1 = new Bitmap(dest);
            dest.Dispose();
            dest1.SetResolution(DEFAULT_FAX_DPI_X, DEFAULT_FAX_DPI_Y_FINE);

            return dest1;
        }
    }
}
