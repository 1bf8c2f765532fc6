using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    /// <summary>
    /// Carries one counter reading for a serial number: the target Id plus the movement's activity,
    /// rating type, date, value and note, answered with a bool.
    /// </summary>
    public class SerialnumberCounterPatchCommand : IRequest<bool>
    {
        public string Id { get; set; }
        public string MovementActivityId { get; set; }
        public CounterRateType? MovementRadingType { get; set; }
        public DateTime? MovementDate { get; set; }
        public double? MovementValue { get; set; }
        public string MovementNote { get; set; }
    }
}
