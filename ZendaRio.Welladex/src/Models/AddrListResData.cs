/*
 * Response holding a code, a message and one AddrInfo, which carries a receiver name, an address
 * count and the receiver entries.
 */
using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class AddrListResData
    {
        public string retCode { get; set; }
        public string userMsg { get; set; }

        public AddrInfo addrInfo;
    }

    public class AddrInfo
    {
        public string recverName { get; set; }
        public int addrCount { get; set; }

        /// <summary>
        /// A field with no initializer, so it stays null when never assigned; addrCount is stored
        /// apart from it.
        /// </summary>
        public List<RecvList> recvList;
    }

    public class RecvList
    {
        public string recvComName { get; set; }
        public string recvUserName { get; set; }
        public string recvFaxNumber { get; set; }
        public bool isApproval { get; set; }
    }
}
