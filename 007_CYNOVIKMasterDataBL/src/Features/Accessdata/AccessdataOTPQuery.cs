/*
 * Request for a one-time password of an access-data entry.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    public class AccessdataOtpQuery : IRequest<AccessdataOtpResult>
    {
        public string? VaultSessionId { get; set; }
        public string Id { get; set; }
    }
}
