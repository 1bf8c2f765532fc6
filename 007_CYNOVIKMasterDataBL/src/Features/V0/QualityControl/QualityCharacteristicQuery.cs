/*
 * These are the data shapes for a MediatR query that takes a list of ids, an article id and an
 * activity id and returns a list of quality characteristic DTOs. Each DTO can carry a list of
 * code/description details and one check whose target fields are all optional.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.QualityControl
{
    public class QualityCharacteristicDto 
    {
        public string Id { get; set; }
        public string? TicketId { get; set; }
        public string? ActivityId { get; set; }
        public string? ArticleId { get; set; }
        public string? ClassificationId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public QualityCharacteristicFieldType FieldTyp { get; set; }
        public int Length { get; set; }
        public int Decimal { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// Because `= default` on a reference type yields null, Comment, Details and Check all
        /// start out null, so callers must check them before use.
        /// </summary>
        public string Comment { get; set; } = default;

        public List<QualityCharacteristicDetail> Details { get; set; } = default;
        public QualityCharacteristicCheck? Check { get; set; } = default;
    }

    public class QualityCharacteristicDetail
    {
        public string? Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class QualityCharacteristicCheck
    {
        /// <summary>
        /// Every check field is nullable, so a target that is not set stays null instead of false
        /// or zero.
        /// </summary>
        public bool? IsMandatory { get; set; }
        public bool? TargetBoolean { get; set; }
        public string? TargetText { get; set; }
        public string? TargetSelectionDetailId { get; set; }
        public decimal? TargetNumericFrom { get; set; }
        public decimal? TargetNumericUntil { get; set; }
        public bool? TargetCompare { get; set; }
    }

    public class QualityCharacteristicQuery : IRequest<List<QualityCharacteristicDto>>
    {
        /// <summary>
        /// None of the three filters has an initializer, so each stays null unless the sender sets
        /// it.
        /// </summary>
        public List<string> Ids { get; set; }
        public string ArticleId { get; set; }
        public string ActivityId { get; set; }
    }
}
