// BelteTix.Data.NotificationForWeb: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class NotificationForWeb
    {
        public List<WebMessage> Descriptions { get; set; } = new List<WebMessage>();
        public List<WebMessage> Errors { get; set; } = new List<WebMessage>();
        public bool IsSuccess { get; set; }
    }
}
