/*
 * MediatR request answered with a list of inventory accounting records, carrying id filters and
 * nullable Skip and Take paging values.
 */
using MediatR;
using System.Collections.Generic;

namespace  CYNOVIK.MasterData.BL.Features.V0.Inventory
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
