/*
 * Data carriers for presence times: one record per employee, date and presence-time type, holding
 * a total duration and a list of detail entries, each with its own date, range and annotation.
 */
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time
{
    public class PresenceTimeDto
    {
        public string EmployeeId { get; set; }
        public string Employee { get; set; }
        public DateTime? Date { get; set; }
        public string PresenceTimeTypeId { get; set; }
        public string PresenceTimeType { get; set; }
        public string PresenceTimeTypeDescription { get; set; }
        public decimal? Duration { get; set; }
        public List<PresenceTimeDetailDto> Details { get; set; }
    }

    public class PresenceTimeDetailDto
    {
        public string Id { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// From and Until are decimals, not date or time types, as is Duration.
        /// </summary>
        public decimal? From { get; set; }
        public decimal? Until { get; set; }
        public decimal? Duration { get; set; }
        public string Annotation { get; set; }
    }
}
