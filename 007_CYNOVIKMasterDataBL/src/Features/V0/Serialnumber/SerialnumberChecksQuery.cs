/*
 * Carries a manufacturer serial number and a monitoring-mapping ID to a MediatR handler that
 * answers with an ok flag and a warning text.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberChecksQuery : IRequest<SerialnumberCheckResponse>
    {
        public string SerialnumberManufactor { get; set; }
        public string AlternativeIdMonitoringMapping { get; set; }
    }

    public class SerialnumberCheckResponse
    {
        public bool IsOk { get; set; }
        public string Warning { get; set; }
    }
}
