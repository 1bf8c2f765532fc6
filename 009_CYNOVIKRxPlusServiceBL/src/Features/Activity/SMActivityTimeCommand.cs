/*
 * Defines MediatR requests, each answered with a bool, for adding a time entry to an activity and
 * for changing or deleting an entry identified by Id and Period. On post, From is required and
 * Until may be null; on patch both may be null.
 */
using MediatR;
using System;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityTimePostCommand : IRequest<bool>
    {
        public string ActivityId { get; set; }
        public string EmployeeId { get; set; }
        public string InvoicingTypeId { get; set; }
        public DateTime Date { get; set; }
        public int From { get; set; }
        public int? Until { get; set; }
    }

    public class SMActivityTimePatchCommand : IRequest<bool>
    {
        public string Id { get; set; }
        public int Period { get; set; }
        public int? From { get; set; }
        public int? Until { get; set; }
    }

    public class SMActivityTimeDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
        public int Period { get; set; }
    }
}
