/*
 * Declares asynchronous creation calls, each taking an Entity Framework Core DbContext from the
 * caller and returning a string or a named tuple. Variants of one operation are separate methods
 * rather than optional parameters. Each variant adds or retypes a few arguments, so the caller
 * picks the variant that matches the values it has.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackService_Insert
    {
        /// <summary>
        /// The einaus variant adds int p_Ausbau. The einausdatum variant also adds p_Datum, which
        /// goes in as a string rather than a DateTime.
        /// </summary>
        Task<string> CreateaktersatzteileAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int? p_Commit);
        Task<string> CreateaktersatzteileeinausAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int p_Ausbau, int? p_Commit);
        Task<string> CreateaktersatzteinausdatumAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int p_Ausbau, string p_Datum, int? p_Commit);
        /// <summary>
        /// A C# string parameter cannot be reassigned for the caller, so any change to
        /// p_Errorstring or p_Warningstring can reach the caller only through errorout and
        /// warningout; callers must read the returned tuple.
        /// </summary>
        Task<(string errorout, string warningout, string pAktid)> CreateaktivitaetAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktregid, string p_Aktkjahr, DateTime p_Datum, string p_Smzustandid, string p_Smfakartid, string p_Aktartid, string p_Mitarbid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        /// <summary>
        /// Same arguments as CreateaktivitaetAsync, plus a decimal p_Aktnummer after p_Aktkjahr.
        /// </summary>
        Task<(string errorout, string warningout, string pAktid)> CreateaktivitaetwithnumberAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktregid, string p_Aktkjahr, decimal p_Aktnummer, DateTime p_Datum, string p_Smzustandid, string p_Smfakartid, string p_Aktartid, string p_Mitarbid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<string> CreateaktzeitenAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid, int? p_Setep, decimal p_Warenrabatt, int? p_Commit);
        Task<string> Createaktzeitenfakturierung1Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid, string p_Smvertrid, string p_Artid, string p_Mwstid, string p_Smstid, decimal p_Warenrabatt, decimal p_Fakturieren, int? p_Commit);
        /// <summary>
        /// Adds p_Aufbewid and takes a non-nullable int p_Commit, so unlike
        /// Createaktzeitenfakturierung1Async it cannot be passed null.
        /// </summary>
        Task<string> Createaktzeitenfakturierung2Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid, string p_Smvertrid, string p_Artid, string p_Mwstid, string p_Smstid, decimal p_Warenrabatt, decimal p_Fakturieren, string p_Aufbewid, int p_Commit);
        /// <summary>
        /// Createticket1Async has no p_Kunrechntraegerid. Createticket2Async adds it and takes
        /// p_Datum as a string, and Createticket3Async adds it with a DateTime date. All three
        /// return the same error, warning and id tuple shape.
        /// </summary>
        Task<(string errorout, string warningout, string pTickid)> Createticket1Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<(string errorout, string warningout, string pTickid)> Createticket2Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, string p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<(string errorout, string warningout, string pTickid)> Createticket3Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<string> CreateticketartikelAsync(DbContext context, string p_Tckid, string p_Artid, string p_Snid, int? p_Upddateticket, int? p_Commit);
        Task<string> CreateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid);
        /// <summary>
        /// Takes a nullable decimal p_Deleteexitdata and, like CreateticketklassifizierungAsync and
        /// CreateticketzusatzfeldstrAsync, has no p_Commit argument.
        /// </summary>
        Task<string> CreateticketsvorkalkulationenAsync(DbContext context, string p_Tckid, string p_Artid, decimal p_Tckkalkbetragvkow, decimal p_Tckkalkmenge, string p_Aufbewid, string p_Smvertrid, decimal? p_Deleteexitdata);
        Task<(string errorout, string warningout, string pTickid)> CreateticketwithnumberAsync(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, decimal p_Tcknummer, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<string> CreateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert);
    }
}
