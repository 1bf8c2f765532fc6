/*
 * Declares async wrappers for three database package functions, each run through the DbContext
 * passed as the first argument. Each call returns the function value in Result, together with one
 * output id and P_Warningstring. p_Errorstring is passed in but does not come back. The output
 * names match later inputs: P_Artid from CreateartAsync matches the p_Artid parameter of the other
 * two calls, and P_Stuid from CreatestuAsync matches the p_Stuid parameter of CreatestudetAsync.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;


public interface IPack1628
{
    /// <summary>
    /// Overload 0 : Function "CREATEART" of package "PACK_$1628". (Object ID 276789)
    /// </summary>
    Task<(string Result, string P_Artid, string P_Warningstring)> CreateartAsync(
        DbContext context,
        string? p_Firmaid,
        string? p_Artkode,
        string? p_Artbarcode,
        string? p_Artsuchtext,
        string? p_Beschr_De,
        string? p_Beschr_It,
        string? p_Massid,
        string? p_Klaidpreisgruppe,
        string? p_Masterartid,
        string p_Errorstring,
        string p_Warningstring,
        int? p_Commit);

    /// <summary>
    /// Overload 0 : Function "CREATESTU" of package "PACK_$1628". (Object ID 276788)
    /// </summary>
    Task<(string Result, string P_Stuid, string P_Warningstring)> CreatestuAsync(
        DbContext context,
        string? p_Firmaid,
        string? p_Artid,
        string? p_Massid,
        string? p_Beschr_De,
        string? p_Beschr_It,
        string p_Errorstring,
        string p_Warningstring,
        int? p_Commit);

    /// <summary>
    /// Overload 0 : Function "CREATESTUDET" of package "PACK_$1628". (Object ID 276790)
    /// </summary>
    Task<(string Result, string P_Studetid, string P_Warningstring)> CreatestudetAsync(
        DbContext context,
        string? p_Firmaid,
        string? p_Stuid,
        string? p_Artid,
        string? p_Massid,
        decimal p_Studetmenge,
        int p_Studetmengeart,
        int p_Studetreihenfolge,
        string p_Errorstring,
        string p_Warningstring,
        int? p_Commit);
}
