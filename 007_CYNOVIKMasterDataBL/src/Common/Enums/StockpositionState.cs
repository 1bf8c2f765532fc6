namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// All = 0 is a filter value that selects every stock position regardless of state. A single
/// position is expected to hold one of the other three values.
/// </summary>
public enum StockpositionState
{
    //- Status All stockpositions
    All = 0,
    //- Status Stockposition Available
    Available = 1,
    //- Status Stockposition Blocked
    Blocked = 2,
    //- Status Stockposition Inactive
    Inactive = 3
}
