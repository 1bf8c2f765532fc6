/*
 * Inventory code result, carrying an optional deposit, the validity window and the quantity entry
 * type.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;

namespace CYNOVIK.MasterData.BL.Features.V0.Inventory;

public class InventorycodeDto
{
    public string? Id
    { get; set; }
    public string? Code
    { get; set; }
    public string? Description
    { get; set; }
    public DepositDto? Deposit
    { get; set; }
    public System.DateTime DateFrom
    { get; set; }
    public System.DateTime DateUntil
    { get; set; }
    /// <summary>
    /// Holds the enum cast of the stored quantity entry number.
    /// </summary>
    public QuantityInsertType QuantityInsertTyp
    { get; set; }
}
