/*
 * Shared shapes: a request holding only an action type, and a result code with user message.
 */
namespace ZendaRio.Welladex.Models
{
    public class CommonReqData
    {
        public string actionType { get; set; }
    }

    internal class CommonRetData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
    }
}
