using System.Collections.Generic;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 해외 국가코드 목록 (AccountConfig.GetGlobalCodeJson 의 JSON)
    /// </summary>
    public class GlobalData
    {
        public List<globalList> national { get; set; }
    }

    public class globalList
    {
        public string nationalCode { get; set; }
        public string nationalName { get; set; }
    }
}
