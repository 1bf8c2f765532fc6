/*
 * Plain data carrier for one stock position: its id, code, owning deposit, state, and flags for
 * packing lists, production, delivery stock and exhibit use, filled by the stock position query
 * handlers.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockposition;

public class StockpositionDto
{
    public string? Id { get; set; }
    public string? Code { get; set; }
    public DepositDto? Deposit { get; set; }
    public StockpositionState State { get; set; }
    public bool NotProposedInPackinglists { get; set; }
    public bool Production { get; set; }
    public bool DeliveryStock { get; set; }
    public bool Exhibit { get; set; }
}
