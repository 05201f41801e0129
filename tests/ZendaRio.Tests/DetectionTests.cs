/*
 * Tests drive detection through the static procArgos: Init takes the JSON policy list that
 * PolicyList builds, then Find or FindPDF take page-marked text lines and return a JSON array of
 * pages, each with detailData entries. Found flattens that JSON into sorted "page:type" strings so
 * one array assertion covers the whole result. Printed text is fed as runs, each a bracketed
 * header (box, size, font) followed by its text. The PDF tests build real PDFs with PdfPig and
 * read the masked result back the same way. The last two tests change static DocFileInfo and
 * AccountConfig state and restore it in finally blocks.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using ZendaRio.DocControl;
using ZendaRio.Welladex;

namespace ZendaRio.Tests
{
    /// <summary>
    /// Detection and masking of personal data (ZendaRio.DocControl's procArgos over ClsDetect and Masker, the client's PDFMasker, elveVio
    /// over the PDF SDK stand-in), as the client calls them after the server's getArgosConfig.
    /// </summary>
    public class DetectionTests : IDisposable
    {
        /// <summary>
        /// One policy entry per tag, in this order; Found compares types by these same strings.
        /// </summary>
        private static readonly string[] Tags = { "rrn", "dln", "frn", "cn", "pn", "an", "em", "ppn" };
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own empty directory.
        /// </summary>
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), "zendario-detect-" + Guid.NewGuid().ToString("N"));

        public DetectionTests()
        {
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            // Recursive, so the PDFs, TIFF and text file a test leaves behind go with it.
            Directory.Delete(_Dir, true);
        }

        /// <summary>The server's detectionPolicyList: "0" switches a type on.</summary>
        private static string PolicyList(params string[] off)
        {
            // Example: PolicyList("em") gives "needsDetecting" "1" for em and "0" for the other
            // seven, so calling it with no arguments switches every type on.
            return new JArray(Tags.Select(t => new JObject { { "type", t }, { "needsDetecting", off.Contains(t) ? "1" : "0" } })).ToString();
        }

        /// <summary>A printed text run of the BI text file: its box, font and text.</summary>
        private static string Run(int top, string text, int left = 10, int right = 400)
        {
            // Example: Run(10, "x") gives "[[10,10,400,40][12][,,][Arial]]x"; every box is 30
            // high, and the default left and right span 10 to 400.
            return "[[" + left + "," + top + "," + right + "," + (top + 30) + "][12][,,][Arial]]" + text;
        }

        /// <summary>A resident number whose last digit is a run of its own, touching the first, that digit also in its header.</summary>
        private static string[] SplitNumber(int top)
        {
            // The boxes span 10 to 380 and 380 to 390, sharing the edge at 380, so a detector must
            // join the two runs to see the whole number.
            return new[] { Run(top, "900101-123456", 10, 380), Run(top, "8", 380, 390) };
        }

        /// <summary>
        /// Each value sits in its own run with a trailing space, and a label run follows 40 below,
        /// so a value can't continue into the next run. Page 1 holds four tagged values and page 2
        /// the other four.
        /// </summary>
        private static readonly string[] PrintedDocument =
        {
            "Page 1:",
            Run(10, "주민번호 900101-1234568 "), Run(50, "안내"),
            Run(90, "면허 11-12-345678-90 "), Run(130, "안내"),
            Run(170, "외국인 900101-5123456 "), Run(210, "안내"),
            Run(250, "카드 4111-1111-1111-1111 "), Run(290, "안내"),
            "Page 2:",
            Run(10, "전화 010-2345-6789 "), Run(50, "안내"),
            Run(90, "계좌 123456-12-123456 "), Run(130, "안내"),
            Run(170, "메일 hong@example.com "), Run(210, "안내"),
            Run(250, "여권 M12345678 "),
        };

        private static string[] Found(string json)
        {
            // Duplicates are kept, so a type found twice on a page shows twice. Sorting makes the
            // comparison independent of detection order.
            return JArray.Parse(json).SelectMany(page => page["detailData"].Select(d => page["pageNumber"] + ":" + d["type"])).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void Find_ReportsEachTypeWithItsPage()
        {
            // Find reports only what the last Init switched on, so every test calls Init first.
            Assert.True(procArgos.Init(PolicyList()));

            string detected, error;
            Assert.True(procArgos.Find(PrintedDocument, out detected, out error));

            Assert.Equal(new[] { "1:cn", "1:dln", "1:frn", "1:rrn", "2:an", "2:em", "2:pn", "2:ppn" }, Found(detected));
            // Besides page and type, the returned JSON also holds the matched text.
            Assert.Contains("900101-1234568", detected);

            Assert.True(procArgos.Find(new[] { "Page 1:" }.Concat(SplitNumber(10)).ToArray(), out detected, out error));
            // The joined runs give exactly one entry, not one per run.
            Assert.Equal(new[] { "1:rrn" }, Found(detected));
        }

        [Fact]
        public void Find_TypeSwitchedOffOrNoData_ReportsNothingOfIt()
        {
            // "em" and "rrn" get "1" and are switched off; the other six stay on.
            Assert.True(procArgos.Init(PolicyList("em", "rrn")));

            string detected, error;
            Assert.True(procArgos.Find(PrintedDocument, out detected, out error));
            Assert.DoesNotContain("2:em", Found(detected));
            Assert.DoesNotContain("1:rrn", Found(detected));
            Assert.Contains("2:pn", Found(detected));

            Assert.True(procArgos.Find(new[] { "Page 1:", Run(10, "안녕하세요 1234 "), Run(50, "감사합니다") }, out detected, out error));
            // No match yields the literal empty JSON array, not an empty string or null.
            Assert.Equal("[]", detected);
        }

        /// <summary>A PDF of the given pages, each a list of text lines in Helvetica.</summary>
        internal static string MakePdf(string path, params string[][] pages)
        {
            using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
            {
                PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
                foreach (string[] lines in pages)
                {
                    // 595 by 842 points, the A4 page size.
                    PdfPageBuilder page = builder.AddPage(595, 842);
                    // Lines step 30 points down from y 780, so only indices up to 26 stay on the
                    // page.
                    for (int i = 0; i < lines.Length; i++)
                        page.AddText(lines[i], 12, new UglyToad.PdfPig.Core.PdfPoint(50, 780 - 30 * i), font);
                }
                File.WriteAllBytes(path, builder.Build());
            }
            return path;
        }

        [Fact]
        public void FindPDF_FindsWhatThePagesHold()
        {
            Assert.True(procArgos.Init(PolicyList()));
            // Each value ends its line: lines are kept apart, so none runs into the next.
            string pdf = MakePdf(Path.Combine(_Dir, "doc.pdf"), new[] { "Nothing here" }, new[] { "Mail hong@example.co.kr", "Resident no.", "900101-1234568", "Phone", "010-2345-6789" });

            string error, detected;
            string[] texts = PDFMasker.GetTextinPDF(pdf, out error);
            // Page markers come back with a trailing carriage return, which FindPDF must accept.
            Assert.Equal(new[] { "Page 1:\r", "Page 2:\r" }, texts.Where(t => t.StartsWith("Page ")));
            Assert.True(procArgos.FindPDF(texts, out detected, out error), error);

            // Page 1 finds nothing, and the label "Resident no." alone isn't reported.
            Assert.Equal(new[] { "2:em", "2:pn", "2:rrn" }, Found(detected));
        }

        [Fact]
        public void PDFMaskerDo_WritesPageWithoutMaskedText()
        {
            Assert.True(procArgos.Init(PolicyList()));
            // The PDF policies are added after Init, before Do masks anything.
            Assert.True(PDFMasker.AddPDFPolicies());
            string pdf = MakePdf(Path.Combine(_Dir, "doc.pdf"), new[] { "Resident 900101-1234568 end", "Mail hong@example.com" });
            string masked = Path.Combine(_Dir, "masked.pdf");

            string error;
            Assert.True(PDFMasker.Do(pdf, masked, out error), error);

            using (PdfDocument doc = PdfDocument.Open(masked))
            {
                string text = string.Concat(doc.GetPage(1).Letters.Select(l => l.Value));
                // Spaces are stripped, so the check doesn't depend on how spacing comes back among
                // the letters. The unmasked front of the number stays.
                Assert.Contains("Resident900101", text.Replace(" ", ""));
                Assert.Contains("end", text);
                Assert.DoesNotContain("1234568", text);
                Assert.DoesNotContain("hong@example.com", text);
            }
        }

        [Fact]
        public void Redraw_CoversDetectedTextOnTheImageOnly()
        {
            Assert.True(procArgos.Init(PolicyList()));
            string tif = Path.Combine(_Dir, "page.tif");
            // A black 420 by 130 image covers the three 30-high bands at tops 10, 50 and 90.
            using (Bitmap page = new Bitmap(420, 130))
            {
                using (Graphics g = Graphics.FromImage(page))
                    g.Clear(Color.Black);
                page.Save(tif, ImageFormat.Tiff);
            }
            // Redraw gets only the TIFF path; the runs go in the .txt file of the same name beside
            // it.
            File.WriteAllLines(Path.ChangeExtension(tif, ".txt"), new[] { "Page 1:", Run(10, "주민번호 900101-1234568 "), Run(50, "안내") }.Concat(SplitNumber(90)));

            Assert.True(procArgos.Redraw(tif));

            using (Bitmap page = new Bitmap(tif))
            {
                // Counts pixels with red above 128 over x 10 to 399 and rows from top up to, but
                // not including, bottom.
                Func<int, int, int> white = (top, bottom) => Enumerable.Range(10, 390).Sum(x => Enumerable.Range(top, bottom - top).Count(y => page.GetPixel(x, y).R > 128));
                // More than half of the band's 11700 pixels, that is over 5850, must have turned
                // bright where the number was covered.
                Assert.True(white(10, 40) > 390 * 30 / 2);
                // The label band holds no value and must stay entirely black.
                Assert.Equal(0, white(50, 80));
                // The split number is covered across both of its runs.
                Assert.True(white(90, 120) > 390 * 30 / 2);
            }
        }

        [Fact]
        public void GetSendFaxArgosList_PageNumbersCountFromTheFaxsFirstPage_CoverIncluded()
        {
            // The document list is static and shared, so it is emptied before and after the test.
            DocFileInfo.RemoveAll();
            try
            {
                // A one-page cover comes first, so the second document's pages become fax pages 2
                // and 3.
                DocFileInfo.AddDocFile(new DocFileData { isCover = true, pages = 1 });
                DocFileInfo.AddDocFile(new DocFileData { pages = 2, arrDetectedData = new List<ZendaRio.Welladex.Models.DetectedData>
                {
                    new ZendaRio.Welladex.Models.DetectedData { pageNumber = 2, detailData = new List<ZendaRio.Welladex.Models.DetectedDetailData> { new ZendaRio.Welladex.Models.DetectedDetailData { type = "rrn" } } },
                } });

                // The totals first (page 0), then the document's second page, the fax's third.
                Assert.Equal(new[] { 0, 3 }, DocFileInfo.GetSendFaxArgosList().Select(a => a.pageNumber));
            }
            finally
            {
                DocFileInfo.RemoveAll();
            }
        }

        [Fact]
        public void IsNeedApproval_OnlyASetLimitReachedByTheDocumentsAsksForApproval()
        {
            // A limit the server leaves unset (-1) is 0 in the session; the resident number limit is 2, the passport limit 1.
            Action<string, int> limit = (name, value) => typeof(DocFileInfo).Assembly.GetType("ZendaRio.Welladex.AccountConfig").GetProperty(name).SetValue(null, value);
            limit("SESSION_POLICY1_RRN", 2);
            limit("SESSION_POLICY2_PPN", 1);
            try
            {
                var totals = new List<ZendaRio.Welladex.Models.ArgosInfoData> { new ZendaRio.Welladex.Models.ArgosInfoData { rrnCount = 1, pnCount = 3 } };
                // rrn 1 is below its limit of 2, and pn 3 meets no limit, since its limit is the
                // unset 0.
                Assert.False(DocFileInfo.IsNeedApproval(totals));
                totals[0].rrnCount = 2;
                // Reaching the limit exactly, 2 of 2, is enough.
                Assert.True(DocFileInfo.IsNeedApproval(totals));
                totals[0].rrnCount = 0;
                totals[0].ppnCount = 1;
                // A passport count of 1 reaches its own limit of 1, with rrn back at 0.
                Assert.True(DocFileInfo.IsNeedApproval(totals));
            }
            finally
            {
                // Both limits go back to 0, unset, so later tests see no limits.
                limit("SESSION_POLICY1_RRN", 0);
                limit("SESSION_POLICY2_PPN", 0);
            }
        }
    }
}
