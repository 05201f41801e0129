// Plain stand-in for WebSupergoo ABCpdf 11, the commercial PDF renderer the client uses to turn a PDF into TIF
// pages (TIFConvert). It is not rebuilt: it holds the members TIFConvert calls. Its licence check stays in
// force: InstallLicense refuses every key, so the client stops before any rendering, as it does without a
// licence; rendering itself is not available here.
using System;

namespace WebSupergoo.ABCpdf11
{
    public static class XSettings
    {
        public static bool InstallLicense(string license)
        {
            return false;
        }
    }

    public class XRect
    {
        public string String { get; set; }
    }

    public class XRendering
    {
        public enum ColorSpaceType { Gray }
        public enum Compression { JpegLossless }

        public ColorSpaceType ColorSpace { get; set; }
        public int BitsPerChannel { get; set; }
        public int DotsPerInchX { get; set; }
        public int DotsPerInchY { get; set; }
        public int SaveQuality { get; set; }
        public bool SaveAppend { get; set; }
        public Compression SaveCompression { get; set; }

        public void Save(string path)
        {
            throw new NotSupportedException("PDF rendering is not available without an ABCpdf licence.");
        }
    }

    public class Doc : IDisposable
    {
        public XRendering Rendering { get; } = new XRendering();
        public XRect Rect { get; } = new XRect();
        public XRect CropBox { get; } = new XRect();
        public int PageCount { get; private set; }
        public int PageNumber { get; set; }

        public void Read(string path)
        {
            throw new NotSupportedException("PDF rendering is not available without an ABCpdf licence.");
        }

        public void Dispose()
        {
        }
    }
}
