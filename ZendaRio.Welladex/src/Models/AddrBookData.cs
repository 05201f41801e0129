using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class AddRecentFaxNumber
    {
        public string actionType { get; set; }
        public string faxNumber { get; set; }      //수신 팩스 번호
        public string comName { get; set; }        //수신자 회사명
        public string userName { get; set; }        //수신자 명
    }

    public class GetRecentFaxNumber
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        /// <summary>
        /// This is a public field, which Newtonsoft.Json still fills. It stays null when the reply
        /// carries no list, so check it before use.
        /// </summary>
        public List<FaxNumberList> faxNumberList = null;
    }

    public class FaxNumberList
    {
        public string faxNumber { get; set; }      //수신 팩스 번호
        public string comName { get; set; }        //수신자 회사명
        public string userName { get; set; }        //수신자 명
        public string lastDatetime { get; set; }        //전송일시
    }
}
