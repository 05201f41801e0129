/*
 * Request holding a user ID, current password and new password, tagged with an action type.
 */
namespace ZendaRio.Welladex.Models
{
    internal class ChangePasswordData
    {
        public string actionType {get;set;}
        public string userID { get; set; }
        public string userPW { get; set; }
        public string newUserPW { get; set; }
    }
}
