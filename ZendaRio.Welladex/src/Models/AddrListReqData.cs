/*
 * Request naming an action, a group by type and key, and an integer address total.
 */
namespace ZendaRio.Welladex.Models
{
    public class AddrListReqData
    {
        public string actionType { get; set; }
        public string groupType { get; set; }
        public string groupKey { get; set; }
        public int totalAddrCount { get; set; }
    }
}
