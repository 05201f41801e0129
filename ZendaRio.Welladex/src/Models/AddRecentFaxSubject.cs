/*
 * Request and response shapes for saving one fax subject and listing saved subjects.
 */
namespace ZendaRio.Welladex.Models
{
    public class AddRecentFaxSubject
    {
        public string actionType { get; set; }
        public string faxSubject { get; set; }      //팩스 제목
    }

    public class GetRecentFaxSubject
    {
        public string[] faxSubjectList { get; set; }      //팩스 제목 리스트
    }

}
