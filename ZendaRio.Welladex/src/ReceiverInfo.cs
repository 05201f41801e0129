/*
 * Keeps the receivers of the fax being composed in static lists that every caller shares. There
 * are single receivers, bulk groups that each hold their own receiver list, and a separately
 * stored list of numbers not in the address book. The index-based methods take 1-based positions.
 * Most methods catch exceptions, so a bad index or a missing entry leaves the lists unchanged
 * instead of throwing. FaxNumberCheck tests a number against fixed patterns. AddDash formats the
 * same kinds of numbers with dashes for display and returns the input unchanged when no layout
 * fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZendaRio.Welladex
{
    public class BulkReceiverData
    {
        public string fileName;
        public int bulkCount;
        public string groupKey;
        public List<ReceiverData> receiver;
    }

    public class ReceiverData
    {
        public string globalCode;
        public string faxNumber;
        public string comName;
        public string userName;
        /// <summary>
        /// Defaults to true, so NeedApproval counts a receiver as needing approval unless the code
        /// that adds it sets this to false.
        /// </summary>
        public bool needApproval = true;
    }

    public static class ReceiverInfo
    {
        public static int MAX_RECEIVER_CNT = 30;
        /// <summary>
        /// The getters return these same instances, so changes made through a returned list show up
        /// here.
        /// </summary>
        private static List<ReceiverData> receiverList = new List<ReceiverData>();
        private static List<Models.NotInAddrData> notInAddrReceiverList = new List<Models.NotInAddrData>();
        private static List<BulkReceiverData> bulkReceiverList = new List<BulkReceiverData>();

        public static void AddReceiver(ReceiverData receiver)
        {
            try
            {
                receiverList.Add(receiver);
            }
            catch (Exception)
            {
            }
        }

        public static int GetTotalReceiverCount()
        {
            return receiverList.Count();
        }

        public static List<ReceiverData> GetReceiverList()
        {
            return receiverList;
        }

        public static void RemoveByFaxNumber(string faxNumber)
        {
            try
            {
                // The match is exact, dashes included, and only the first match is removed. When
                // none matches, FindIndex gives -1, RemoveAt throws into the empty catch, and the
                // list stays as it was.
                int nFoundIdx = receiverList.FindIndex(x => x.faxNumber == faxNumber);
                receiverList.RemoveAt(nFoundIdx);
            }
            catch (Exception)
            {
            }
        }

        public static void RemoveByIndex(int index)
        {
            try
            {
                // The position is 1-based: index 1 removes the first receiver, while 0 or a
                // position past the end does nothing.
                receiverList.RemoveAt(index - 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 빈 줄에 삽입시, 중간에 빈줄 삽입시
        /// </summary>
        /// <param name="index"></param>
        public static void UpdateListByIndex(int index, ReceiverData receiverData)
        {
            try
            {
                // Also 1-based. With 3 receivers, index 4 or 9 appends one. Index 2 overwrites the
                // number, company and user name of the second receiver in place and leaves its
                // globalCode and needApproval.
                if (index > receiverList.Count)
                {
                    receiverList.Add(receiverData);
                }
                else
                {
                    receiverList[index - 1].faxNumber = receiverData.faxNumber;
                    receiverList[index - 1].comName = receiverData.comName;
                    receiverList[index - 1].userName = receiverData.userName;
                }
            }
            catch (Exception)
            {
            }
        }

        public static void ReArrange()
        {
            try
            {
                // Walking backwards keeps the indexes still to visit valid while entries with an
                // empty number are removed.
                for (int i = (receiverList.Count - 1); i >= 0; i--)
                {
                    if (string.IsNullOrEmpty(receiverList[i].faxNumber))
                        receiverList.RemoveAt(i);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void RemoveAll()
        {
            try
            {
                // Clear first empties the instances that callers may still hold from the getters;
                // new lists then replace them. The not-in-address-book list is left alone.
                receiverList.Clear();
                bulkReceiverList.Clear();

                receiverList = new List<ReceiverData>(); ;
                bulkReceiverList = new List<BulkReceiverData>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 결재가 필요한 수신자가 있는지 검사 -> needApproval = true => 결재필요 : 조직도, 대량(미로그인시), 주소록 조회해서  > 1명 이상일대
        /// </summary>
        public static bool NeedApproval()
        {
            try
            {
                // Returns true as soon as any receiver needs approval. An empty list gives false,
                // and an error gives true.
                for (int i = 0; i < receiverList.Count; i++)
                {
                    if(receiverList[i].needApproval)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return true;
            }
        }

        public static void AddNotInAddrReceiverList(List<Models.NotInAddrData> list)
        {
            // Stores the caller's list itself, replacing the previous one rather than appending to
            // it.
            notInAddrReceiverList = list;
        }

        public static List<Models.NotInAddrData> GetNotInAddrReceiverList()
        {
            return notInAddrReceiverList;
        }

        public static bool IsFaxNumberOverlap(string strFaxNumber)
        {
            try
            {
                foreach (var receiver in receiverList)
                {
                    // Dashes are ignored on both sides, so "02-123-4567" overlaps a stored
                    // "021234567". A null on either side throws, and the method reports no
                    // overlap.
                    if (strFaxNumber.Replace("-", "").Equals(receiver.faxNumber.Replace("-", "")))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static void AddBulkReceiver(BulkReceiverData receiver)
        {
            try
            {
                bulkReceiverList.Add(receiver);
            }
            catch (Exception)
            {
            }
        }

        public static List<BulkReceiverData> GetBulkReceiverList()
        {
            return bulkReceiverList;
        }

        public static int GetTotalBulkReceiverCount()
        {
            try
            {
                int totalBulkReceiverCount = 0;
                foreach (var bulkData in bulkReceiverList)
                {
                    // Sums over the groups; for example, groups of 10 and 25 give 35. A group with
                    // a null receiver list makes the whole count 0.
                    totalBulkReceiverCount += bulkData.receiver.Count;
                }
                return totalBulkReceiverCount;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static int GetBulkListCount()
        {
            try
            {
                return bulkReceiverList.Count;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static void BulkRemoveByIndex(int index)
        {
            try
            {
                // 1-based like RemoveByIndex. An index out of range leaves the groups unchanged.
                bulkReceiverList.RemoveAt(index - 1);
            }
            catch (Exception)
            {
            }
        }

        public static bool IsBulkFaxNumberOverlap(string strFaxNumber)
        {
            try
            {
                foreach (BulkReceiverData bulkData in bulkReceiverList)
                {
                    foreach (var receiver in bulkData.receiver)
                    {
                        // Uses the same dash-free comparison as IsFaxNumberOverlap, across the
                        // receivers of every group.
                        if (strFaxNumber.Replace("-", "").Equals(receiver.faxNumber.Replace("-", "")))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Dashes are stripped first, and anything longer than 16 characters, the longest number
        /// (01518 and 11 digits), is rejected before the patterns run. For example, "02-123-4567"
        /// passes as "021234567", while a 17-digit number fails. A null number returns false.
        /// </summary>
        public static bool FaxNumberCheck(string strFaxNumber)
        {
            bool retVal = false;
            try
            {
                strFaxNumber = strFaxNumber.Replace("-", "");
                if (strFaxNumber.Length > 16)
                    return false;
                // Each pattern is anchored at both ends, so the whole dash-free string has to
                // match. 02 takes 7 or 8 more digits, and so do the listed three-digit area codes.
                // 030 and 050 take 8 or 9, 070 exactly 8, the listed four-digit prefixes exactly
                // 4, and 01518 takes 10 or 11.
                string pattern1 = @"^(02)\d{7,8}$";
                string pattern2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}$";
                string pattern3 = @"^0(30|50)\d{8,9}$";
                string pattern4 = @"^(070)\d{8}$";
                string pattern5 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}$";
                string pattern6 = @"^(01518)\d{10,11}$";
                // The last form is a plus sign, digits, a comma and at least four more characters
                // of any kind, for example "+82,1234".
                string pattern7 = @"^[+]([0-9]+),.{4,}$";

                if (Regex.IsMatch(strFaxNumber, pattern1))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern2))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern3))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern4))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern5))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern6))
                    retVal = true;
                else if (Regex.IsMatch(strFaxNumber, pattern7))
                    retVal = true;
                else
                    retVal = false;

                return retVal;
            }
            catch (Exception e)
            {
                return retVal;
            }
        }

        public static string AddDash(string faxNumber)
        {
            string retStr = string.Empty;
            string orgFaxNumber = faxNumber;

            // Unlike in FaxNumberCheck, most patterns here have no end anchor, so a longer string
            // matches on its prefix. The length checks inside each branch then decide, and a
            // length with no layout leaves retStr empty.
            string pattern1 = @"^(02)\d{7,8}";
            string pattern2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}";
            string pattern3 = @"^0(30|50)\d{8,9}";
            string pattern4 = @"^(070)\d{8}$";
            string pattern5 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}$";
            string pattern6 = @"^(01518)\d{10,11}";
            // Catch-all for other numbers that start with 0 and have 10 or 11 digits. For example,
            // "01012345678" becomes "010-1234-5678".
            string pattern7 = @"^(0)\d{9,10}";

            // There is no try here, so a null number throws. GetMDMDataByIndex catches that and
            // returns an empty string.
            faxNumber = faxNumber.Replace("-", "");
            if (Regex.IsMatch(faxNumber, pattern1))
            {
                // For example, "021234567" becomes "02-123-4567" and "0212345678" becomes
                // "02-1234-5678".
                if (faxNumber.Length == 9)
                    retStr = faxNumber.Substring(0, 2) + "-" + faxNumber.Substring(2, 3) + "-" + faxNumber.Substring(5, 4);
                else if (faxNumber.Length == 10)
                    retStr = faxNumber.Substring(0, 2) + "-" + faxNumber.Substring(2, 4) + "-" + faxNumber.Substring(6, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern2))
            {
                // For example, "0311234567" becomes "031-123-4567" and "03112345678" becomes
                // "031-1234-5678".
                if (faxNumber.Length == 10)
                    retStr = faxNumber.Substring(0, 3) + "-" + faxNumber.Substring(3, 3) + "-" + faxNumber.Substring(6, 4);
                else if (faxNumber.Length == 11)
                    retStr = faxNumber.Substring(0, 3) + "-" + faxNumber.Substring(3, 4) + "-" + faxNumber.Substring(7, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern3))
            {
                // 030 and 050 numbers get a four-character first part, so "05012345678" becomes
                // "0501-234-5678".
                if (faxNumber.Length == 11)
                    retStr = faxNumber.Substring(0, 4) + "-" + faxNumber.Substring(4, 3) + "-" + faxNumber.Substring(7, 4);
                else if (faxNumber.Length == 12)
                    retStr = faxNumber.Substring(0, 4) + "-" + faxNumber.Substring(4, 4) + "-" + faxNumber.Substring(8, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern4))
            {
                retStr = faxNumber.Substring(0, 3) + "-" + faxNumber.Substring(3, 4) + "-" + faxNumber.Substring(7, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern5))
            {
                // For example, "15881234" becomes "1588-1234".
                retStr = faxNumber.Substring(0, 4) + "-" + faxNumber.Substring(4, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern6))
            {
                // 01518 numbers split 5-3-3-4 at 15 characters and 5-3-4-4 at 16.
                if (faxNumber.Length == 15)
                    retStr = faxNumber.Substring(0, 5) + "-" + faxNumber.Substring(5, 3) + "-" + faxNumber.Substring(8, 3) + "-" + faxNumber.Substring(11, 4);
                else if (faxNumber.Length == 16)
                    retStr = faxNumber.Substring(0, 5) + "-" + faxNumber.Substring(5, 3) + "-" + faxNumber.Substring(8, 4) + "-" + faxNumber.Substring(12, 4);
            }
            else if (Regex.IsMatch(faxNumber, pattern7))
            {
                if (faxNumber.Length == 10)
                    retStr = faxNumber.Substring(0, 3) + "-" + faxNumber.Substring(3, 3) + "-" + faxNumber.Substring(6, 4);
                else if (faxNumber.Length == 11)
                    retStr = faxNumber.Substring(0, 3) + "-" + faxNumber.Substring(3, 4) + "-" + faxNumber.Substring(7, 4);
            }

            // When no layout fits, the input comes back exactly as it was passed, dashes included.
            if (string.IsNullOrEmpty(retStr))
                retStr = orgFaxNumber;

            return retStr;
        }
    }
}
