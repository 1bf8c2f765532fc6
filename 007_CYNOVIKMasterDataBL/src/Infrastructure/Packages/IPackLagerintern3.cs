/*
 * Declares async creation calls for Lager documents, Lagerbew entries and SN entries, plus
 * quantity and cost lookups, each receiving the DbContext first. The creating members take an
 * optional p_Commit of type int? that defaults to 1. Createlager1Async returns the new document id
 * and an error string as a tuple. Createlager2Async also takes p_Modus and adds a decimal? status
 * to that tuple. In both, p_Errorstring is an input parameter and also a field of the returned
 * tuple.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// GetartresmengeAsync, GetstuekkostenAsync and WareneinsatzAsync have exactly the signatures
    /// of their IPackLager namesakes. GetanfangsbestanddepotfilterAsync declares p_Stplid,
    /// p_Gegenstplid and p_Stplidfilter as string? here but as string in IPackLager. Under nullable
    /// reference types that difference only raises a warning, so one method can still implement
    /// both interfaces.
    /// </summary>
    public interface IPackLagerintern3
    {
        /// <summary>
        /// Procedure: CreateLager1
        /// </summary>
        Task<(string? P_Dokid, string? P_Errorstring)> Createlager1Async(
            DbContext context,
            string p_Firmaid,
            string p_Lagerschabid,
            DateTime p_Dokdatum,
            string p_Depotid,
            string p_Benid,
            string p_Errorstring,
            int? p_Commit = 1);

        /// <summary>
        /// Procedure: CreateLager2
        /// </summary>
        Task<(string? P_Dokid, decimal? P_Retstatus, string? P_Errorstring)> Createlager2Async(
            DbContext context,
            string p_Firmaid,
            string p_Lagerschabid,
            DateTime p_Dokdatum,
            string p_Depotid,
            string p_Benid,
            decimal p_Modus,
            string p_Errorstring,
            int? p_Commit = 1);

        /// <summary>
        /// Procedure: CreateLagerbew
        /// </summary>
        Task<string?> CreatelagerbewAsync(
            DbContext context,
            string p_Firmaid,
            string p_Lagerid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Snid,
            string p_Massid,
            decimal p_Menge,
            string p_Depotid,
            string p_Gegendepotid,
            string p_Stplid,
            string p_Gegenstplid,
            int? p_Commit = 1);

        /// <summary>
        /// Function: CreateSNBew4VKLFSBew
        /// </summary>
        Task<string?> Createsnbew4vklfsbewAsync(
            DbContext context,
            string p_Firmaid,
            string p_Vklfsbewid,
            string p_Snid,
            int? p_Commit = 1);

        /// <summary>
        /// Function: GetAnfangsbestandDepotFilter
        /// </summary>
        Task<decimal?> GetanfangsbestanddepotfilterAsync(
            DbContext context,
            string p_Lagerschabid,
            string p_Depotid,
            string p_Gegendepotid,
            string p_Depotidfilter,
            string p_Stellplatz,
            string p_Gegenstellplatz,
            string p_Stellplatzfilter,
            string? p_Stplid,
            string? p_Gegenstplid,
            string? p_Stplidfilter);

        /// <summary>
        /// Function: GetArtikelbestandnegativfilter
        /// </summary>
        Task<decimal?> GetartikelbestandnegativfilterAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Depotid,
            DateTime p_Datumfrom,
            DateTime p_Datumto);

        /// <summary>
        /// Function: GetArtResMenge
        /// </summary>
        Task<decimal?> GetartresmengeAsync(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            DateTime p_Datumbis,
            decimal p_Typ,
            decimal? p_Keineblockausgaenge);

        /// <summary>
        /// Function: GetStueckKosten
        /// </summary>
        Task<decimal?> GetstuekkostenAsync(
            DbContext context,
            string p_Bewid,
            decimal p_Doktyp,
            decimal p_Bewertung,
            decimal p_Umrechnung,
            string p_Bezugsmassid,
            string p_Datumbis,
            string p_Tempkode,
            decimal p_Defaultekpreis,
            string p_Preisschlid);

        /// <summary>
        /// Function: Wareneinsatz
        /// </summary>
        Task<decimal?> WareneinsatzAsync(
            DbContext context,
            string p_Firmaid,
            string p_Bewid,
            decimal p_Bewtyp,
            string p_Artid,
            DateTime p_Datumbis,
            string p_Tmpartlagerkode,
            decimal p_Typ,
            string p_Preisschlid,
            string p_Depotid);
    }
}
