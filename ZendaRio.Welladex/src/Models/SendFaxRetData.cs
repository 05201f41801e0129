using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class SendFaxRetData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        /// <summary>
        /// This is null when the reply has no list, so check it before iterating.
        /// </summary>
        public List<NotInAddrData> list {get;set;}       //주소록에 없어서 처리되지 않은 데이터
    }

    public class NotInAddrData
    {
        public string recvComName { get; set; }     //수신자 소속
        public string recvUserName { get; set; }    //수신자명
        public string recvFaxNumber { get; set; }   //수신 팩스 번호
    }
}
