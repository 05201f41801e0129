using System.Collections.Generic;

namespace SoldaNor.Launcher.Models
{
    /// <summary>
    /// /pc-app/update getFileInfoList 요청
    /// </summary>
    public class reqGetFileInfoList
    {
        public string actionType { get; set; }
    }

    public class retGetFileInfoList
    {
        public string retCode { get; set; }
        public List<GetFileInfoListItem> fileInfoList { get; set; }
    }

    public class GetFileInfoListItem
    {
        public string fileName { get; set; }    // 설치 폴더 안의 파일 이름
        public string version { get; set; }     // a.b.c.d
        public string fileKey { get; set; }     // downloadFiles 에 보내는 키
    }
}
