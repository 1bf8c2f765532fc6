/*
 * Data shapes for the quality characteristic feature. A MediatR request carries an article id and
 * an activity id, and its answer is a list of characteristic DTOs. Each DTO holds its option
 * entries in a list and its expected result in one check object.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.ArticleManagement;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.QualityControl
{
    public class QualityCharacteristicDto
    {
        public string Id { get; set; }
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string ArticleId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public QualityCharacteristicFieldType FieldTyp { get; set; }
        public int Length { get; set; }
        public int Decimal { get; set; }
        public int Order { get; set; }
        public string Comment { get; set; }
        public List<QualityCharacteristicDetail> Details { get; set; }
        public QualityCharacteristicCheck Check { get; set; }
    }

    public class QualityCharacteristicDetail
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class QualityCharacteristicCheck
    {
        /// <summary>
        /// Every check field is nullable, so a check can leave any target unset.
        /// </summary>
        public bool? IsMandatory { get; set; }
        public bool? TargetBoolean { get; set; }
        public string TargetText { get; set; }
        /// <summary>
        /// The numeric target is a range with separate lower and upper bounds, and either bound can
        /// be missing.
        /// </summary>
        public decimal? TargetNumericFrom { get; set; }
        public decimal? TargetNumericUntil { get; set; }
        public bool? TargetCompare { get; set; }
    }

    /// <summary>
    /// MediatR sends this request to the handler registered for it, which returns the
    /// characteristic list.
    /// </summary>
    public class QualityCharacteristicQuery : IRequest<List<QualityCharacteristicDto>>
    {
        public string ArticleId { get; set; }
        public string ActivityId { get; set; }

        /// <summary>
        /// The empty constructor lets callers create the query and then set its ids as properties.
        /// </summary>
        public QualityCharacteristicQuery()
        {
        }
    }
}
