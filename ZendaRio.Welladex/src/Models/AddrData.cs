/*
 * Response for an address list: a string code and message, paging counts, the address entries and
 * the user's address groups, each modeled by a nested class below.
 */
using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class AddrData
    {
        public string retCode { get; set; }
        public string userMsg { get; set; }
        /// <summary>
        /// Like the two lists below, this is a field with no initializer, so it stays null until
        /// assigned and readers must check it.
        /// </summary>
        public AddrListInfo listInfo;
        public List<AddrList> list;
        public List<AddrUserGroup> userAddrGroupList;

    }

    public class AddrUserGroup
    {
        public string groupKey { get; set; }
        public string addDate { get; set; }
        public string groupName { get; set; }
        public int seq { get; set; }
    }

    public class AddrListInfo
    {
        public int listTotalCount { get; set; }
        public int listSize { get; set; }
        public int listPageNo { get; set; }
    }

    public class AddrList
    {
        /// <summary>
        /// A bool field, while isFavor beside it is a string, so the two flags are read
        /// differently.
        /// </summary>
        public bool isApproval;
        public string addrKey { get; set; }
        public string isFavor { get; set; }
        public string addrComName { get; set; }
        public string addrName { get; set; }
        public string addrFaxNumber { get; set; }
        public string addUserName { get; set; }
        public string adduserID { get; set; }
        public string groupName { get; set; }

    }

}
