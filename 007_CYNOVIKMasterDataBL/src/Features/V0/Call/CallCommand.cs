/*
 * MediatR request carrying the call fields shared by CallPostCommand and CallPatchCommand, and
 * answered with a CallResponse. Every field is a settable string, a nullable flag or a list, so a
 * value that is not sent stays null. Classifications holds any number of CallClassification
 * entries, or null when none are given.
 */
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Call
{
    public class CallCommand : IRequest<CallResponse>
    {
        public string CompanyId { get; set; }
        public string CustomerId { get; set; }
        public string ContactId { get; set; }
        public string ShippingAddressId { get; set; }
        public string Description { get; set; }
        public string CustomerDescription { get; set; }
        public string TechnicalDescription { get; set; }
        public string TeamId { get; set; }
        public string ContactTypeId { get; set; }
        public string PriorityId { get; set; }
        public string StateId { get; set; }
        public bool? AutomaticallyCreated { get; set; }
        public string DesiredEmployeeId { get; set; }
        public string AssignedEmployeeId { get; set; }
        public List<CallClassification> Classifications { get; set; }
    }
}
