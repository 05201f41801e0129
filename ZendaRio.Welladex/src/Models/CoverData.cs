using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class FaxCoverData
    {
        public List<FaxCover> faxCoverList {get;set;}
    }

    /// <summary>
    /// Every Option flag is a string holding Y or N rather than a bool, so comparisons are textual.
    /// </summary>
    public class FaxCover
    {
        public string coverKey { get; set; }    //커버 키
        public string coverName { get; set; }   //커버명
        /// <summary>
        /// The image travels as a string, so it must be text-encoded before it is set.
        /// </summary>
        public string tif { get; set; }         //맨앞장 바이너리 이미지(TIF)
        public string recvComNameOption { get; set; }      //수신자기관명 출력옵션(Y:출력함, N:출력안함)
        public string recvNameOption { get; set; }      //수신자명 출력옵션(Y:출력함, N:출력안함)
        public string recvFaxNumberOption { get; set; }      //수신팩스번호 출력옵션(Y:출력함, N:출력안함)
        public string sendComNameOption { get; set; }      //발신자기관명 출력옵션(Y:출력함, N:출력안함)
        public string sendDeptNameOption { get; set; }      //발신자부서명 출력옵션(Y:출력함, N:출력안함)
        public string sendNameOption { get; set; }      //발신자명 출력옵션(Y:출력함, N:출력안함)
        public string sendFaxNumberOption { get; set; }      //발신팩스번호 출력옵션(Y:출력함, N:출력안함)
        public string subjectOption { get; set; }      //팩스 제목 출력옵션(Y:출력함, N:출력안함)
        public string sendDateOption { get; set; }      //보내는일시 출력옵션(Y:출력함, N:출력안함)
        public string pageCountOption { get; set; }      //전체 장수 출력옵션(Y:출력함, N:출력안함)
        public string memoOption { get; set; }      //메모사항 출력옵션(Y:출력함, N:출력안함)
        public string comLogoOption { get; set; }      //부서로고 출력옵션(Y:출력함, N:출력안함)
    }
}
