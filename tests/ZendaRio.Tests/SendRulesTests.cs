using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZendaRio.Welladex;

namespace ZendaRio.Tests
{
    /// <summary>
    /// The client's rules (ZendaRio.Welladex) that its sends rest on: the numbers a receiver may have and the fax TIFF a page
    /// is written as.
    /// </summary>
    public class SendRulesTests : IDisposable
    {
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), "zendario-rules-" + Guid.NewGuid().ToString("N"));

        public SendRulesTests()
        {
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void FaxNumberCheck_TakesEachKindUpToTheLongest_RefusesOthers()
        {
            Assert.True(ReceiverInfo.FaxNumberCheck("02-123-4567"));
            Assert.True(ReceiverInfo.FaxNumberCheck("01518-123-4567-8901"));
            Assert.True(ReceiverInfo.FaxNumberCheck("+1,2125551234"));
            Assert.False(ReceiverInfo.FaxNumberCheck("123"));
            Assert.False(ReceiverInfo.FaxNumberCheck("01518-123-4567-89012"));
        }

        /// <summary>A blank page of that size at 204x196 dpi.</summary>
        private static Bitmap Page(int width, int height)
        {
            Bitmap page = new Bitmap(width, height);
            page.SetResolution(204, 196);
            return page;
        }

        [Fact]
        public void IsVerticalDoc_ComparesTheSidesInInches()
        {
            // A standard fax page: 1728 dots at 204 dpi across (8.5 in), 1100 lines at 98 dpi down (11.2 in).
            Bitmap standard = Page(1728, 1100);
            standard.SetResolution(204, 98);
            Assert.True(ClsFaxImage.IsVerticalDoc(standard));
            Assert.False(ClsFaxImage.IsVerticalDoc(Page(2000, 1500)));
        }

        [Fact]
        public void MakeFineDoc_ReturnsThePathOnlyWhereItWroteTheTiff()
        {
            string letter = ClsFaxImage.MakeFineDoc(Page(800, 1000), Path.Combine(_Dir, "letter.TIF"));
            Assert.True(File.Exists(letter));

            // A fine page (1728 wide, 2800 or more tall) takes none of the branches that write a TIFF.
            Assert.Equal(string.Empty, ClsFaxImage.MakeFineDoc(Page(1728, 2800), Path.Combine(_Dir, "long.TIF")));
        }
    }
}
