/*
 * Request for adding an address entry, with action, group, company, user and fax details, and
 * isFavor preset.
 */
namespace ZendaRio.Welladex.Models
{
    public class AddUserAddrReqData
    {
        public string actionType { get; set; }
        /// <summary>
        /// A public field rather than a property; every new instance starts with "1" unless the
        /// caller overwrites it.
        /// </summary>
        public string isFavor = "1";
        public string groupKey { get; set; }

        public string addrComName { get; set; }
        public string addrUserName { get; set; }
        public string addrFaxNumber { get; set; }
    }
}
