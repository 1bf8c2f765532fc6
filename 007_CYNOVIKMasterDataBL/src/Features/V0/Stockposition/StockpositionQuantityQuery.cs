/*
 * MediatR request for article quantities in a deposit, optionally narrowed to one stock position
 * or Kanban use, answered with per-position quantity records.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockposition
{
    public class StockpositionQuantityQuery : IRequest<List<StockpositionQuantityDto>>
    {
        public string ArticleId { get; set; }
        public string DepositId { get; set; }
        public string? StockpositionId { get; set; }
        public bool? ForKanban { get; set; }
    }
}
