/*
 * Declares async wrappers for six database functions, each run on the supplied DbContext. Every
 * wrapper except TransferladelisteAsync returns a single string. Only CreatelagerbewAsync and
 * CreatelagerbuchungAsync take a p_Commit flag.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;


public interface IPack1678
{
    Task<string> CreatelagerbewAsync(DbContext context, string p_Firmaid, string p_Lagerid, string p_Artid, string p_Artmatrixid, string p_Snid, string p_Massid, decimal p_Menge, string p_Depotid, string p_Gegendepotid, string p_Stplid, string p_Gegenstplid, int? p_Commit);

    /// <summary>
    /// p_Dokdatum is passed as a string here. The inventory calls take p_Lagerinvbewdatum as a
    /// string too, whereas CreateseriennummerAsync takes a DateTime.
    /// </summary>
    Task<string> CreatelagerbuchungAsync(DbContext context, string p_Firmaid, string p_Lagerschabid, string p_Dokdatum, string p_Depotid, string p_Gegendepotid, string p_Doknummer, string p_Kunid, string p_Liefid, string p_Mitarbid, int? p_Commit);

    Task<string> CreatelagerinventarbewAsync(DbContext context, string? p_Firmaid, string? p_Lagerinvid, string? p_Lagerinvbewdatum, string? p_Artid, string? p_Stplid, decimal p_Menge);

    Task<string> CreatelagerinventarbewsnAsync(DbContext context, string? p_Firmaid, string? p_Lagerinvid, string? p_Lagerinvbewdatum, string? p_Artid, string? p_Snid, string? p_Stplid, decimal p_Menge);

    Task<string> CreateseriennummerAsync(DbContext context, string? p_Firmaid, string? p_Snseriennummer, string? p_Artid, DateTime p_Dokdatum);

    /// <summary>
    /// This is the only member with a nullable decimal Result and an error-text output. Both
    /// p_Fakschabid and p_Errorstring may be null.
    /// </summary>
    Task<(decimal? Result, string P_Errorstring)> TransferladelisteAsync(DbContext context, string p_Firmaid, string p_Dokid, string? p_Fakschabid, string p_Benid, string? p_Errorstring);
}
