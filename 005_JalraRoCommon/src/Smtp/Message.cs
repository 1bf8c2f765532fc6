/*
 * Plain data holder for an outgoing mail, consumed by SmtpMessage.Send(Message). The recipient and
 * attachment lists start empty and can be filled but not replaced.
 */
using System.Collections.Generic;

namespace JalraRo.Common.Smtp
{
    public class Message
    {
        public string From { get; set; }

        public List<string> To { get; } = new List<string>();
        public List<string> Cc { get; } = new List<string>();
        public List<string> Bcc { get; } = new List<string>();

        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsBodyHtml { get; set; }
        public List<string> Attachments { get; } = new List<string>();
    }
}
