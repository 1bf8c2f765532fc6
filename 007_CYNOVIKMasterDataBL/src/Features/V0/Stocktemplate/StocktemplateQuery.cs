/*
 * Request and result types for reading stock templates through MediatR. A StocktemplateQuery
 * carries an optional Id and Code and is answered with a list of StocktemplateDto. Each DTO holds
 * the template's direction flags, the quantity entry type and the fixed-position and serial-number
 * checks, with the source and target deposit and stock position as nested DTOs.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Stocktemplate
{
    public class StocktemplateDto
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
        public string? Description { get; set; }
        public bool IsInOut { get; set; }
        public bool IsIncoming { get; set; }
        public bool IsOutgoing { get; set; }
        public QuantityInsertType QuantityInsertTyp { get; set; }
        public DepositDto? Deposit { get; set; }
        public DepositDto? DepositTarget { get; set; }
        public StockpositionDto? Stockposition { get; set; }
        public StockpositionDto? StockpositionTarget { get; set; }
        public bool DeactivateAvailabilityCheck { get; set; }
        public bool IsStockpositionFixed { get; set; }
        public bool IsStockpositionTargetFixed { get; set; }
        public bool IsVerifySerialNumber { get; set; }
    }

    public class StocktemplateQuery : IRequest<List<StocktemplateDto>>
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
    }
}
