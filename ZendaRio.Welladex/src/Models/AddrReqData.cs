namespace ZendaRio.Welladex.Models
{
    /// <summary>
    /// 즐겨찾기 주소록 요청 (getFavorAddrList)
    /// </summary>
    public class AddrReqFavorData
    {
        public string actionType { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 승인 주소록 요청 (getApprAddrList)
    /// </summary>
    public class AddrReqConfirmData
    {
        public string actionType { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
        public string searchCond { get; set; }
        public string keyword { get; set; }
    }

    /// <summary>
    /// 부서 주소록 요청 (getDeptAddrList)
    /// </summary>
    public class AddrReqDeptData
    {
        public string actionType { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
        public string searchCond { get; set; }
        public string keyword { get; set; }
    }
}
