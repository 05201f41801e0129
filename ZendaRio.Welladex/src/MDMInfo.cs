/*
 * Copies the MDM rights received at login into a static list of MDMData entries and formats one
 * entry's fax number for display. SetMDMList rebuilds the list on each call, and GetMDMDataByIndex
 * turns an entry into a dashed number through ReceiverInfo.AddDash, optionally followed by its
 * nickname.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendaRio.Welladex
{
    public class MDMData
    {
        public string mdmID { get; set; }
        public string faxNumber { get; set; }
        public string nickname { get; set; }
    }
    public static class MDMInfo
    {
        public static List<MDMData> mdmInfo;

        public static void SetMDMList(List<Models.LoginMdmRights> mdmRights)
        {
            try
            {
                // The list is replaced before the loop, so a null rights list makes Count throw
                // into the catch and leaves the list empty rather than holding earlier entries.
                mdmInfo = new List<MDMData>();
                for (int i = 0; i < mdmRights.Count(); i++)
                {
                    MDMData md = new MDMData();
                    md.mdmID = mdmRights[i].mdmID;
                    md.faxNumber = mdmRights[i].faxNumber;
                    md.nickname = mdmRights[i].nickName;
                    mdmInfo.Add(md);
                }
            }
            catch (Exception)
            {
            }
        }

        public static List<MDMData> GetMDMData()
        {
            return mdmInfo;
        }

        public static string GetMDMDataByIndex(int index, bool addNickname)
        {
            try
            {
                // For example, number "0212345678" with nickname "Main" gives "02-1234-5678
                // (Main)", with two spaces. A bad index, a list not yet set or a null number all
                // give an empty string.
                string retStr = ReceiverInfo.AddDash(mdmInfo[index].faxNumber);
                if (!string.IsNullOrEmpty(mdmInfo[index].nickname) && addNickname)
                    retStr += "  (" + mdmInfo[index].nickname + ")";
                return retStr;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }
    }
}
