/*
 * Request shapes for sending a fax, either as a normal send or as a bulk send that names an
 * existing bulk fax key. Each request carries the first-page TIF, the total page count and a send
 * date-time, plus a recipient list and a per-page list of detection counts. Normal recipients are
 * identified by faxKey, bulk recipients by dtlKey.
 */
using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class SendFaxReqData
    {
        public string actionType { get; set; }
        public string subject { get; set; }     //팩스 제목
        public string remark { get; set; }      //비고
        /// <summary>
        /// mdmID is an int here, whereas LoginMdmRights.mdmID is a string.
        /// </summary>
        public int mdmID { get; set; }          //mdmID
        public string tif { get; set; }         //맨앞장 바이너리 이미지(TIF)
        public int pageCount { get; set; }      //전체장수
        public string coverKey { get; set; }    //커버 키
        public string coverMemo { get; set; }   //커버 메모
        public string reqDate { get; set; }     //발송일시
        public List<RecvData> recvList {get;set;}
        public List<ArgosInfoData> argosInfoList { get; set; }
    }

    /// <summary>
    /// Unlike SendFaxReqData, this has no cover key or cover memo, adds faxKey for the bulk fax,
    /// and lists recipients as RecvBulkData.
    /// </summary>
    public class SendBulkFaxReqData
    {
        public string actionType { get; set; }
        public string faxKey { get; set; }      //대량팩스 키
        public string subject { get; set; }     //팩스 제목
        public string remark { get; set; }      //비고
        public int mdmID { get; set; }          //mdmID
        public string tif { get; set; }         //맨앞장 바이너리 이미지(TIF)
        public int pageCount { get; set; }      //전체장수
        public string reqDate { get; set; }     //발송일시
        public List<RecvBulkData> recvList { get; set; }
        public List<ArgosInfoData> argosInfoList { get; set; }
    }

    public class RecvData
    {
        public string faxKey { get; set; }      //팩스 번호
        public string recvComName { get; set; }     //수신자 소속
        public string recvUserName { get; set; }    //수신자명
        public string recvFaxNumber { get; set; }   //수신 팩스 번호
    }

    public class RecvBulkData
    {
        public string dtlKey { get; set; }      //팩스 번호(DetailKey)
        public string recvComName { get; set; }     //수신자 소속
        public string recvUserName { get; set; }    //수신자명
        public string recvFaxNumber { get; set; }   //수신 팩스 번호
    }

    /// <summary>
    /// Per-page counts of detected security text, with one counter for each detection type, sent
    /// alongside the fax pages.
    /// </summary>
    public class ArgosInfoData
    {
        public int pageNumber { get; set; }
        public int rrnCount { get; set; }
        public int emCount { get; set; }
        public int anCount { get; set; }
        public int cnCount { get; set; }
        public int pnCount { get; set; }
        public int ppnCount { get; set; }
        public int frnCount { get; set; }
        public int dlnCount { get; set; }
    }
}
