/*
 * Plain data holder for one document file, recording its page count and TIFF path, cover and mask
 * flags, and a list of detected data, with no logic.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    public class DocFileData
    {
        public string fileName { get; set; }
        public int pages { get; set;}
        public bool isCover { get; set; }
        public string tifFilePath { get; set; }
        public List<DetectedData> arrDetectedData { get; set; }

        public bool isMask { get; set; }
    }
}
