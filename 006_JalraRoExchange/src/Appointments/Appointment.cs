/*
 * A serializable appointment record. It holds Exchange identifiers, start and end times, text
 * fields, categories and a list of the project's own Attachment objects. The EWS enum values for
 * change action, free/busy status, importance and appointment type are written by Newtonsoft.Json
 * as their names instead of their numbers, because each one carries a StringEnumConverter.
 */
using JalraRo.Exchange.Attachments;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace JalraRo.Exchange.Appointments
{
    public class Appointment
    {
        /// <summary>
        /// StringEnumConverter affects only JSON. A ChangeType value is written as a string such as
        /// "Create", and it is read back from that string.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ChangeType Action { get; set; }
        public string Id { get; set; }
        public string GlobalObjectId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public string LinkUrl { get; set; }
        public string LinkText { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public Importance Importance { get; set; }
        public DateTime LastModifiedTime { get; set; }
        public bool IsReminderSet { get; set; }
        public string TckId { get; set; }
        public string AktId { get; set; }
        public string SMZustandId { get; set; }
        public string SMPlanId { get; set; }
        public bool NewDragDropItem { get; set; }
        public string KunId { get; set; }
        public string KontaktId { get; set; }
        public string KorrAdrId { get; set; }
        public string OutTId { get; set; }
        public string LiefID { get; set; }
        public string PzbschlzeitenId { get; set; }
        public List<string> Categories { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public AppointmentType AppointmentType { get; set; }
        /// <summary>
        /// The name is fully qualified because both imported namespaces define an Attachment type,
        /// so the short name would be ambiguous.
        /// </summary>
        public List<JalraRo.Exchange.Attachments.Attachment> Attachments { get; set; }
        public bool NotFound { get; set; }
    }
}
