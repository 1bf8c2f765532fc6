/*
 * Describes a MediatR request whose handler answers with a List<ActivityDto>. Each property is a
 * filter or paging value, and the nullable ones let a caller leave a criterion unset.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    public class ActivityQuery : IRequest<List<ActivityDto>>
    {
        public string? Id { get; set; }
        public List<string>? Ids { get; set; }
        public string? TicketId { get; set; }
        public string? CustomerId { get; set; }
        public string? ShippingAddressId { get; set; }
        public string? EmployeeId { get; set; }
        public SMState? State { get; set; }
        public DateTime? PlanDateFrom { get; set; }
        public DateTime? PlanDateUntil { get; set; }
        /// <summary>
        /// Skip and Take are plain ints, so they read 0 when a caller does not set them.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
        public bool? CustomerDescriptionOfTheActivityFromTicket { get; set; }
        public string? PlnSmAppGuid { get; set; }
    }
}
