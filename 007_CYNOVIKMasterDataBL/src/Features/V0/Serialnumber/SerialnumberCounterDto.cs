/*
 * Carries one serial-number counter as returned by the query: the counter's own fields, its serial
 * number, article and counter-type details, and Movement fields matching the patch command's
 * inputs. Nullable strings initialised with default! start as null. Value-type members start at
 * zero or at the enum's zero value.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    #region "Dto"
    /// <summary>
    /// dto
    /// </summary>
    public class SerialnumberCounterDto
    {
        public string? Id { get; set; } = default!;
        public string? TicketId { get; set; } = default!;
        public string? SerialnumberId { get; set; } = default!;
        public string? Serialnumber { get; set; } = default!;
        public string? SerialnumberNumberManufactor { get; set; } = default!;
        public string? SerialnumberLocation { get; set; } = default!;
        public string? ArticleId { get; set; } = default!;
        public string? ArticleCode { get; set; } = default!;
        public string? ArticleSearchtext { get; set; } = default!;
        public string? Description { get; set; } = default!;
        public string? Note { get; set; } = default!;
        /// <summary>
        /// A plain double, so it reads as 0 when no value is set.
        /// </summary>
        public double Acv { get; set; } = default!;
        public int Position { get; set; } = default!;
        public int Monitoring { get; set; } = default!;
        public string? CounterTypeId { get; set; } = default!;
        public string? CounterType { get; set; } = default!;
        /// <summary>
        /// Non-nullable, so an unset value is the enum's zero member.
        /// </summary>
        public CounterKindType CounterKindType { get; set; } = default!;
        public int CounterTypeSequence { get; set; } = default!;
        public int CounterTypeDecimalPlaces { get; set; } = default!;
        public string? CounterTypeNote { get; set; } = default!;
        public string? CalculationFormula { get; set; } = default!;
        /// <summary>
        /// Nullable without an initializer, so it can separate "not set" from false.
        /// </summary>
        public bool? Contract { get; set; }
        public string? MovementActivityId { get; set; } = default!;
        /// <summary>
        /// Non-nullable here, unlike the command, where a missing reading type falls back to 1.
        /// </summary>
        public CounterRateType MovementRadingType { get; set; } = default!;
        public DateTime? MovementDate { get; set; } = default!;
        /// <summary>
        /// Nullable, matching the command, where null means that no reading is written.
        /// </summary>
        public double? MovementValue { get; set; } = default!;
        public string? MovementNote { get; set; } = default!;
    }
    #endregion
}
