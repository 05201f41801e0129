using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZendaRio.DocControl
{
    /// <summary>
    /// The detection calls of the client (ArgosWrapper, PDFMasker, TIFConvert), over ClsDetect and Masker.
    /// </summary>
    public static class procArgos
    {
        /// <summary>
        /// argosElement is the server's detectionPolicyList as JSON ([{"type":"rrn","needsDetecting":"0"}, ...]);
        /// as with the server's other flags, "0" turns a type on. The list becomes the "1;0;1;..." selection of
        /// PredefinedMaskingPolicyProvider, in the order of its ElementTags.
        /// </summary>
        public static bool Init(string argosElement)
        {
            List<DetectionPolicy> policies = JsonConvert.DeserializeObject<List<DetectionPolicy>>(argosElement);
            string element = string.Join(";", PredefinedMaskingPolicyProvider.ElementTags
                .Select(tag => policies.Any(p => p.type == tag && p.needsDetecting == "0") ? "1" : "0"));

            if (!ClsDetect.Init(element))
                return false;

            Masker.ClearPolicies();
            Masker.AddPolicies(ClsDetect._arrPolicy);
            return true;
        }

        public static bool Find(string[] lines, out string detectedData, out string errorMsg)
        {
            string docORGText;
            List<DetectedTextCommand> vCommands;
            return ClsDetect.DoDetect(lines, out detectedData, out docORGText, out vCommands, out errorMsg);
        }

        public static bool FindPDF(string[] texts, out string detectedData, out string errorMsg)
        {
            string docORGText;
            List<DetectedTextCommand> vCommands;
            return ClsDetect.DoPDFDetect(texts, out detectedData, out docORGText, out vCommands, out errorMsg);
        }

        /// <summary>
        /// Masks the detected text on a printed page: the page's BI text is the .txt file of the same name beside it.
        /// </summary>
        public static bool Redraw(string tifFilePath)
        {
            string docText;
            return Masker.Do(tifFilePath, Path.ChangeExtension(tifFilePath, ".txt"), out docText);
        }

        public static string GetPDFMaskingPolicies()
        {
            return ClsDetect.GetPDFMaskingPolicies();
        }

        private class DetectionPolicy
        {
            public string type { get; set; }
            public string needsDetecting { get; set; }
        }
    }

    public delegate bool VerifyCallback(string msg);

    /// <summary>
    /// A policy for PDF documents; the JSON of these (without the callback) is what PDFMasker reads.
    /// </summary>
    public class DetectingPDFPolicy
    {
        public int type;
        public string regex;
        public int beginOffset;
        public int endOffset;
        public int maskingType;
        [JsonIgnore]
        public VerifyCallback callback;
    }

    internal class DetectedData
    {
        public int pageNumber { get; set; } //페이지번호
        public List<DetectedDetailData> detailData { get; set; }
    }

    internal class DetectedDetailData
    {
        public string type { get; set; } //보안문자 유형
        public string detectedData { get; set; } //보안문자 데이터
    }
}
