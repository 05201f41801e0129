/*
 * Plain data classes that carry the bodies of two update requests and their replies. A history
 * request gets back a code and a list of dated version entries. A file-download request sends a
 * list of file keys and gets back file contents as base64 text.
 */
using System.Collections.Generic;

namespace SoldaNor.Updater.Models
{
    /// <summary>
    /// /pc-app/update getUpdateHistory 요청
    /// </summary>
    public class reqUpdateHistory
    {
        public string actionType { get; set; }
    }

    public class retUpdateHistory
    {
        public string retCode { get; set; }
        public List<UpdateHistoryItem> historyList { get; set; }
    }

    public class UpdateHistoryItem
    {
        public string distDate { get; set; }    // yyyyMMdd
        public string version { get; set; }
        public string history { get; set; }     // 업데이트 내역
    }

    /// <summary>
    /// /pc-app/update downloadFiles 요청
    /// </summary>
    public class reqDownloadFiles
    {
        public string actionType { get; set; }
        public List<string> fileKeyList { get; set; }
    }

    public class retDownloadFiles
    {
        public string retCode { get; set; }
        public List<DownloadFileItem> fileList { get; set; }
    }

    /// <summary>
    /// Has no key field, so an entry can be told apart only by its place in fileList.
    /// </summary>
    public class DownloadFileItem
    {
        public string fileData { get; set; }    // base64
    }
}
