/*
 * Read model for one serial number counter. It joins the counter with details of its serial
 * number, article and counter type, plus fields for recording a movement. SerialnumberCounterQuery
 * returns a list of these.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberCounterDto
    {
        public string Id { get; set; }
        public string SerialnumberId { get; set; }
        public string Serialnumber { get; set; }
        public string SerialnumberNumberManufactor { get; set; }
        public string SerialnumberLocation { get; set; }
        public string ArticleId { get; set; }
        public string ArticleCode { get; set; }
        public string ArticleSearchtext { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
        public double Acv { get; set; }
        public int Position { get; set; }
        public int Monitoring { get; set; }
        public string CounterTypeId { get; set; }
        public string CounterType { get; set; }
        public CounterKindType CounterKindType { get; set; }
        public int CounterTypeSequence { get; set; }
        public int CounterTypeDecimalPlaces { get; set; }
        public string CounterTypeNote { get; set; }
        public string CalculationFormula { get; set; }
        public bool? Contract { get; set; }
        public string MovementActivityId { get; set; }
        /// <summary>
        /// Not nullable, so an unset value is the enum's zero value rather than absent.
        /// </summary>
        public CounterRateType MovementRadingType { get; set; }
        public DateTime? MovementDate { get; set; }
        /// <summary>
        /// Nullable, like MovementDate, so a missing reading can be told apart from a reading of
        /// zero.
        /// </summary>
        public double? MovementValue { get; set; }
        public string MovementNote { get; set; }
    }
}
