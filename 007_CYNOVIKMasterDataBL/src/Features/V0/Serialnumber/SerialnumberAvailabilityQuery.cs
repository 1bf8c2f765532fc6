/*
 * Defines a MediatR request, returning a decimal, for one required serial number id, optionally
 * narrowed by deposit, stock position and order fields.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberAvailabilityQuery : IRequest<decimal>
    {
        public string? DepositId { get; set; }
        public string SerialnumberId { get; set; } = null!;
        public string? StockpositionId { get; set; }
        public string? OrderMovementId { get; set; }
        public string? OrderPartId { get; set; }
    }
}
