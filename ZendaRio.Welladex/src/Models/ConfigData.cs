namespace ZendaRio.Welladex.Models
{
    public class ConfigData
    {
        public string retCode { get; set; }     // 01 실패, 00 성공
        public string userMsg { get; set; }     // 사용자에게 보이는 텍스트
        /// <summary>
        /// Kept as the server's text value rather than an enum.
        /// </summary>
        public string imageQuality { get; set; }  //이미지 해상도(높음, 보통, 낮음)
    }
}
