/*
 * MediatR request answered with a string, carrying a call name, a customer id, an optional integer
 * state, five code/value pairs and a report id. Each CodeN belongs to the ValueN with the same
 * number; nothing else in this class ties them together.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter
{
    public class JobexecparameterPostCommand : IRequest<string>
    {

        public string Call { get; set; }
        public string CustomerId { get; set; }
        public int? State { get; set; }
        public string Code1 { get; set; }
        public string Value1 { get; set; }
        public string Code2 { get; set; }
        public string Value2 { get; set; }
        public string Code3 { get; set; }
        public string Value3 { get; set; }
        public string Code4 { get; set; }
        public string Value4 { get; set; }
        public string Code5 { get; set; }
        public string Value5 { get; set; }
        public string ReportId { get; set; }
    }
}
