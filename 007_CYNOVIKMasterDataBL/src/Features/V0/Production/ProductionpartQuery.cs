/*
 * MediatR request answered with a List of ProductionpartDto; only ArticleId is non-nullable, so
 * the other id and both bool? flags may stay null.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionpartQuery : IRequest<List<ProductionpartDto>>
    {
        #region Public properties
        public string? ProductionId { get; set; }
        public string ArticleId { get; set; }
        public string? EmployeeTimeTypeId { get; set; }
        public bool? LoadCompletedParts { get; set; }
        public bool? IgnoreStockPositionValue { get; set; }
        #endregion


    }
}
