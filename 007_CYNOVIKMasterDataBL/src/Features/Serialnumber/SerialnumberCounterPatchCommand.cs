/*
 * MediatR request carrying one counter movement for the serial number identified by Id; its
 * handler answers with a bool.
 */
using System;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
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
