/*
 * Carries a measurement unit's id, code, unit type, Conversation value and net weight; every field
 * is nullable.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit
{
    public class MeasurementUnitDto
    {
        public string? Id { get; set; }

        public string? Code { get; set; }

        public MeasurementUnittype? Type { get; set; }

        public decimal? Conversation{ get; set; }

        public decimal? NetWeight { get; set; }
    }
}
