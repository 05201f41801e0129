using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    internal class LoginReqData
    {
        public string actionType { get; set; }
        public string userID { get; set; }
        public string userPW { get; set; }
    }

    internal class LoginReqDataByWeb
    {
        public string actionType { get; set; }
        public string webToken { get; set; }  //웹 토큰
    }

    internal class LoginGetWebTokenData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        public string webToken { get; set; }  //웹 토큰
    }

    /// <summary>
    /// No attributes rename these properties, so their names must match the server's fields
    /// exactly.
    /// </summary>
    public class LoginData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        /// <summary>
        /// This token is issued at sign-in and is separate from the webToken used by
        /// LoginReqDataByWeb.
        /// </summary>
        public string pcAppToken { get; set; }  //PCApp 토큰
        public LoginInfo userInfo { get; set; }
    }

    public class LoginInfo
    {
        //사용자 정보
        public string userID { get; set; }
        public string userName { get; set; }
        public string deptName { get; set; }
        public string fullDeptName { get; set; }
        public string companyID { get; set; }
        public string companyName { get; set; }
        public string userType { get; set; }
        /// <summary>
        /// This is null if the reply omits comConfig, so check it before reading its flags.
        /// </summary>
        public LoginComConfig comConfig { get; set; }
        public List<LoginMdmRights> mdmRights { get; set; }
        public List<LoginFaxBoxList> faxBoxList { get; set; }        //커스텀 팩스함 목록
    }

    public class LoginFaxBoxOption
    {
        public string faxBoxStyle { get; set; }    //팩스 목록 스타일(List, Image)
        public string faxBoxInquiryPeriod { get; set; }    //팩스 목록 조회 기간(1개월, 3개월, 6개월, 1년)
        /// <summary>
        /// An int, unlike the other options here, which are strings.
        /// </summary>
        public int faxBoxItemCount { get; set; }  //팩스 목록 조회 개수(100, 200, 300)
        public string needShowingApprovalBox { get; set; } //기안함 표시여부
        public string needShowingSpamBox { get; set; } //발신거부함 표시여부
        public string needShowingFavorFax { get; set; } //즐겨찾기 표시여부
    }

    public class LoginComConfig
    {
        public string isUsingGlobalFax { get; set; }  //글로벌팩스 해외팩스 사용 유무. Y, N
        public string isUsingBulkFax { get; set; }  //대량 팩스 사용 여부. Y, N
    }

    public class LoginMdmRights
    {
        /// <summary>
        /// This is a string here, while SendFaxReqData.mdmID is an int, so it must be converted
        /// before a send request.
        /// </summary>
        public string mdmID { get; set; }     //전자별(기별, 스마트백 등) 고유 아이디
        public string faxNumber { get; set; }     // 내 팩스번호
        public string nickName { get; set; }     // 팩스전송 시  addr_book에 별칭으로 저장할 닉네임
        public string canSend { get; set; }  //팩스 전송 가능 여부
        public string canRecv { get; set; }  //팩스 수신 가능 여부
    }

    public class LoginFaxBoxList
    {
        public string boxKey { get; set; }
        public string boxName { get; set; }
    }
}
