/*
 * Packing-list states numbered with gaps; open is 0, shipped is 30.
 */
namespace CYNOVIK.MasterData.BL.Features.Packinglist
{
    public enum Packinglistcollostate
    {
        open,
        unloaded = 5,
        packed = 10,
        transferred = 20,
        transferredauto = 21,
        shipped = 30
    }
}
