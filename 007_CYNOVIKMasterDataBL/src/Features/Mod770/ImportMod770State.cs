/*
 * Import status values; zero, the default, is StillToBeImported.
 */
namespace CYNOVIK.MasterData.BL.Features.Mod770
{
    public enum ImportMod770State
    {
        StillToBeImported,
        Ok,
        OkWithWarning,
        NotImportedWithError
    }
}
