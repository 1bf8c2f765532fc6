/*
 * Declares three asynchronous operations that run against a DbContext supplied by the caller, and
 * each completes with a string.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackVerkauflfs4
{
    Task<string> Createlager4packinglistAsync(DbContext context, string p_Vklfsid, decimal p_Usekollonummern, decimal p_Checkverfuegbarkeit,
        string p_Gegendepotid, string p_Gegenstplid);

    Task<string> DissolvevklfsanddeletelagerAsync(DbContext context, string p_Dokid, string p_Dissolvedate, string p_Dissolvenumber,
        string p_Dissolvereason, decimal p_Commit);

    /// <summary>
    /// p_Id and p_Umbuchungid default to null, so callers may pass only the context and
    /// p_Fakschablagerbewegung.
    /// </summary>
    Task<string> GetdepotstellpatzAsync(DbContext context, decimal p_Fakschablagerbewegung, string p_Id = null, string p_Umbuchungid = null);
}
