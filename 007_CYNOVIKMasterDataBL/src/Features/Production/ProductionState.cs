/*
 * Production states: Open is 0 and the default, followed by manual or automatic completion.
 */
namespace CYNOVIK.MasterData.BL.Features.Production
{
    public enum ProductionState
    {
        Open,
        ManuallyDone,
        AutomaticallyDone
    }
}
