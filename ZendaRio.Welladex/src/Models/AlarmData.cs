/*
 * Response for a batch of alarms, each tied to fax and approval keys and carrying a type, a date
 * string and a message.
 */
using System.Collections.Generic;

namespace ZendaRio.Welladex.Models
{
    public class AlarmData
    {
        public string retCode { get; set; }
        public string userMsg { get; set; }
        
        /// <summary>
        /// Held as a string, like the from value in AlarmRequest.
        /// </summary>
        public string nextFrom { get; set; }
        public List<AlarmList> list;
    }

    public class AlarmList
    {
        public string faxKey { get; set; }
        public string apprKey { get; set; }

        public string alarmType { get; set; }

        public string alarmDate { get; set; } 

        public string alarmMsg { get; set; }
    }

}
