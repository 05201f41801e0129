using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class FaxFileData
    {
        public string actionType { get; set; }    //수신함 종류(M:주소록 리스트, R:수신 리스트, S:발송 리스트, P:대기 리스트, D:임시 리스트)
        /// <summary>
        /// Each entry pairs a faxKey with the boxKey it belongs to.
        /// </summary>
        public List<GetFaxFileList> reqList {get;set;}      //팩스 파일 리스트
    }
    public class GetFaxFileList
    {
        public string faxKey { get; set; }      //팩스 번호
        public string boxKey { get; set; }      //수신함 키
    }

    internal class RetFaxFileData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        public List<RetFaxFileList> list { get; set; }   //팩스 파일 정보 
    }

    /// <summary>
    /// Reply item. pageCount is an int and becomes 0 when the field is absent, while hasCover is
    /// text.
    /// </summary>
    internal class RetFaxFileList
    {
        public string faxKey { get; set; }      //팩스 번호
        public string subject { get; set; }     //팩스 제목
        public string tif { get; set; }         //팩스 TIF
        public int pageCount { get; set; }      //팩스 장수
        public string hasCover { get; set; }    //커버 유무
    }
}
