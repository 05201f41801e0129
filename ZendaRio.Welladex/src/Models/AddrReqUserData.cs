/*
 * Paged request: an action, a group key, an all-search flag held as a string, and integer page
 * number and size.
 */
namespace ZendaRio.Welladex.Models
{
    public class AddrReqUserData
    {
        public string actionType { get; set; }
        public string groupKey { get; set; }
        public string isAllSearch { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
    }
}
