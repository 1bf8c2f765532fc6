/*
 * MediatR request for a list of InventoryaccountingDto entries, with inventory code, article and
 * stock position ids as filters and optional Skip and Take values for paging.
 */
using System.Collections.Generic;

using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Inventory
{
    public class InventoryaccountingQuery : IRequest<List<InventoryaccountingDto>>
    {
        public string InventorycodeId { get; set; }
        public string ArticleId { get; set; }
        public string StockpositionId { get; set; }

        public int? Skip { get; set; }
        public int? Take { get; set; }
    }
}
