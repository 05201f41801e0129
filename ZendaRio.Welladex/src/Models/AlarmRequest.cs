/*
 * Request carrying an action type and a from value, both strings.
 */
using System.Linq;

namespace ZendaRio.Welladex.Models
{
    public class AlarmRequest
    {
        public string actionType { get; set; }
        public string from { get; set; }
    }
}
