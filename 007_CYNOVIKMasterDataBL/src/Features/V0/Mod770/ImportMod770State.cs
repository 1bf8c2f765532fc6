/*
 * Import states numbered zero to three, with StillToBeImported as the zero default.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Mod770;
public enum ImportMod770State
{
    StillToBeImported = 0,
    Ok = 1,
    OkWithWarning=2,
    NotImportedWithError=3
}
