using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    /// <summary>
    /// Policy flags here are strings, not bools, so callers compare text. Property names go over
    /// the wire as written, so renaming one breaks the mapping.
    /// </summary>
    public class ArgosData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        public string useArgos { get; set; }  //아르고스 사용 여부
        public string canSendWhenDetected { get; set; }     //보안문자 발견 시 발송 유무
        public string needsMaskingWhenDetected { get; set; }    //보안문자 발견 시 마스킹 유무
        public string needsApprovalWhenDetected { get; set; }   //보안문자 발견 시 품의 유무
        public List<DetectionPolicyList> detectionPolicyList {get;set;}
        public List<ApprovalPolicy> approvalPolicyList { get; set; }
    }

    public class DetectionPolicyList
    {
        public string type { get; set; }    //보안문자 유형
        public string needsDetecting { get; set; }  //보안문자 검출 유무
    }

    public class ApprovalPolicy
    {
        public string type { get; set; }    //보안문자 유형
        public int policy1 { get; set; }    //N건 이상
        public int policy2 { get; set; }    //In페이지
    }

    public class DetectedData
    {
        public int pageNumber { get; set; } //페이지번호
        public List<DetectedDetailData> detailData { get; set; }
    }

    public class DetectedDetailData
    {
        public string type { get; set; } //보안문자 유형
        public string detectedData { get; set; } //보안문자 데이터
    }

    public class DetectedResult
    {
        /// <summary>
        /// This is a public field, not a property. Newtonsoft.Json still reads and writes it, and
        /// it starts false.
        /// </summary>
        public bool isAdded = false;
        public string filePath { get; set; }
        public List<DetectedData> detectedData { get; set; }
    }
}
