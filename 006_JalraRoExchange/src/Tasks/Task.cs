/*
 * Serializable description of an Exchange task change; Action holds the EWS change type, and
 * Json.NET writes the enums Action, Status and Importance as their names rather than as numbers.
 */
using System;
using System.Collections.Generic;
using JalraRo.Exchange.Attachments;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalraRo.Exchange.Tasks
{
    public class Task
    {
        public string   Id                { get; set; }

        [JsonConverter (typeof (StringEnumConverter))]
        public ChangeType Action          { get; set; }
        public string   PrjChkDetID       { get; set; }
        public string   EmailAddress      { get; set; }
        public bool     UseWellKnownFolder{ get; set; }
        public string   FolderName        { get; set; }
        /// <summary>
        /// Nullable, so a task with no start or due date keeps the value empty.
        /// </summary>
        public DateTime?   StartDate      { get; set; }
        public DateTime?   DueDate        { get; set; }
        public DateTime LastModifiedTime  { get; set; }
        public string   Subject           { get; set; }
        public string   Body              { get; set; }

        [JsonConverter (typeof (StringEnumConverter))]
        public Microsoft.Exchange.WebServices.Data.TaskStatus Status     { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public Importance      Importance { get; set; }
        public double          PercentComplete    { get; set; }
        /// <summary>
        /// Uses this project's Attachment type, not the EWS one.
        /// </summary>
        public List<JalraRo.Exchange.Attachments.Attachment> Attachments       { get; set; }
    }
}
