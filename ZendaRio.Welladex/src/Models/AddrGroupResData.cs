/*
 * Response listing address groups with their type, name, key and count, next to a string code and
 * message.
 */
using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class AddrGroupResData
    {
        public string retCode { get; set; }

        public string userMsg { get; set; }

        public List<AddrGroupList> list { get; set; }
    }

    public class AddrGroupList
    {
        public string groupType { get; set; }
        public string groupName { get; set; }
        public string groupKey { get; set; }
        /// <summary>
        /// The count is held as a string, not as an int.
        /// </summary>
        public string addrCount { get; set; }
    }
}
