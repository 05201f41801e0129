/*
 * Fetches the fax cover list from the server and caches it in a static field that GetCoverData
 * returns. SetCoverList encrypts a getList request, sends it with the session token to the
 * fax-cover path, then decrypts and deserializes the reply. On a failed call or any exception the
 * cached list keeps its previous value, which is null before the first success.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace ZendaRio.Welladex
{
    public static class CoverInfo
    {
        public static List<Models.FaxCover> faxCoverList;

        public static void SetCoverList()
        {
            try
            {
                byte[] sendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(new Models.CommonReqData() {actionType = "getList"}));
                byte[] recvData = null;
                string resultMsg = string.Empty;
                bool bRet = true;

                using (ClsRestAPI api = new ClsRestAPI())
                {
                    bRet = api.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/fax-cover", AccountConfig.SESSION_PCAPPTOKEN, sendData, out recvData, out resultMsg);
                }
                if (bRet)
                {
                    Models.FaxCoverData covers = JsonConvert.DeserializeObject<Models.FaxCoverData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(recvData)));
                    faxCoverList = covers.faxCoverList;
                }
            }
            catch (Exception)
            {
            }
        }

        public static List<Models.FaxCover> GetCoverData()
        {
            return faxCoverList;
        }
    }
}
