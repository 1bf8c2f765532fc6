/*
 * Production states where Open is zero, followed by the manual and automatic done states.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public enum ProductionState
{
    Open = 0,
    ManuallyDone = 1,
    AutomaticallyDone = 2
}
