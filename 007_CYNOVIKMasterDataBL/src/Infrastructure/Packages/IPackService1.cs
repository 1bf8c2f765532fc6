/*
 * Declares asynchronous create, update and delete operations that run against an Entity Framework
 * Core DbContext the caller passes in. Every member takes that context as its first argument, so
 * the caller chooses the context for each call rather than the interface holding one. Identifiers
 * go in as strings and amounts as decimals, and many members end with a nullable int p_Commit.
 * Several operations come in numbered variants that differ only by extra parameters, so callers
 * pick a variant by the values they have. Results are a string, a nullable value, a bare Task, or
 * a named tuple that carries output strings next to the result.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackService1
{
	/// <summary>
	/// Differs from Createaktersatzteile2Async only by the nullable p_Preisschlid before p_Commit;
	/// both return a plain string.
	/// </summary>
	Task<string> Createaktersatzteile1Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string? p_Preisschlid, int? p_Commit);

	Task<string> Createaktersatzteile2Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, int? p_Commit);

	/// <summary>
	/// The last three parameters are optional, defaulting to null, null and 0, so callers may omit
	/// them. The returned tuple names its elements Result, Description and p_Warningstring, so the
	/// incoming p_Errorstring has no element of the same name in the result.
	/// </summary>
	Task<(string Result, string Description, string p_Warningstring)> CreateaktivitaetAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktregid, string p_Aktkjahr, DateTime p_Datum, string p_Smzustandid, string p_Smfakartid, string p_Aktartid, string p_Mitarbid, string? p_Errorstring = null, string? p_Warningstring = null, int? p_Commit = 0);

	/// <summary>
	/// p_Setep and p_Commit are int? here, while UpdateaktzeitenAsync takes both as decimal?, so
	/// values passed from one to the other need converting.
	/// </summary>
	Task<string> CreateaktzeitenAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid, int? p_Setep, decimal p_Warenrabatt, int? p_Commit);

	Task<string> CreateaktzeitenfakturierungAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid, string p_Smvertrid, string p_Artid, string p_Mwstid, string p_Smstid, decimal p_Warenrabatt, decimal p_Fakturieren, int? p_Commit);

	/// <summary>
	/// Unlike CreateaktivitaetAsync and Createticket1Async, no parameter has a default here.
	/// Callers must pass p_Errorstring, p_Warningstring and p_Commit explicitly, even when they are
	/// null.
	/// </summary>
	Task<(string result, string p_Errorstring, string p_Warningstring)> CreatecallAsync(DbContext context, string p_Firmaid, string p_Callregid, string p_Callkjahr, DateTime p_Calldatetime, string p_Kunid, string p_Kzusadrid, string p_Kontaktid, string p_Kontakttypid, string p_Teamid, string p_Callbeschreibung, string p_Priorid, string? p_Errorstring, string? p_Warningstring, int? p_Commit);

	/// <summary>
	/// The date and both times are strings rather than DateTime, so the compiler does not check
	/// their format. p_Bemerkung is the only nullable argument.
	/// </summary>
	Task<string> CreatemitarbeiterzeitenAsync(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbeiterzeitvon, string p_Mitarbeiterzeitbis, string p_Mitarbzeitvgid, string? p_Bemerkung);

	/// <summary>
	/// Shares its leading parameters with Createticket2Async but adds optional error and warning
	/// strings and returns a three-element tuple. Createticket2Async takes neither string, requires
	/// p_Commit and returns only a string.
	/// </summary>
	Task<(string result, string p_Errorstring, string p_Warningstring)> Createticket1Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, string? p_Errorstring = null, string? p_Warningstring = null, int? p_Commit = 0);

	Task<string> Createticket2Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kzusadrid, string p_Kontaktid, string p_Tckbeschreibung, string p_Smzustandid, int? p_Commit);

	Task<string> CreateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid);

	Task<string> CreateticketsvorkalkulationenAsync(DbContext context, string p_Tckid, string p_Artid, decimal p_Tckkalkbetragvkow, decimal p_Tckkalkmenge, string p_Aufbewid, string p_Smvertrid);

	Task<string> CreateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert);

	Task DeleteaktivitaetAsync(DbContext context, string p_Aktid);

	Task DeleteaktzeitenAsync(DbContext context, string p_Aktzeitid, int? p_Commit);

	/// <summary>
	/// The only delete here that returns a value, a nullable int; the other deletes return a bare
	/// Task.
	/// </summary>
	Task<int?> DeletemitarbeiterzeitenbyidAsync(DbContext context, string p_Mitarbzeitid);

	Task DeleteticketAsync(DbContext context, string p_Tckid);

	Task DeleteticketsvorkalkulationenAsync(DbContext context, string p_Tckid, decimal? p_Deleteall);

	/// <summary>
	/// The three Settime and two Settimeberechnung variants all start with p_Firmaid, p_Mitarbid
	/// and p_Aktid. Each returns the same (setmitdauerr, setmitaktainfo, ph_Info) tuple, and
	/// ph_Info sits alongside the incoming p_Info.
	/// </summary>
	Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime1Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, decimal p_Zeitraum, string p_Zeitid, string p_Info, int? p_Commit);

	/// <summary>
	/// Same as Settime1Async with p_Smfakartid inserted after p_Aktid.
	/// </summary>
	Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime2Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, decimal p_Zeitraum, string p_Zeitid, string p_Info, int? p_Commit);

	/// <summary>
	/// Adds p_Pspdetid and p_Arbschid after p_Smfakartid, and a trailing nullable p_Aufbewid after
	/// p_Commit.
	/// </summary>
	Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime3Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, decimal p_Zeitraum, string p_Zeitid, string p_Info, int? p_Commit, string? p_Aufbewid);

	/// <summary>
	/// Settime3Async plus a decimal p_Fakturieren after p_Commit, with p_Aufbewid moved last and no
	/// longer nullable.
	/// </summary>
	Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settimeberechnung1Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, decimal p_Zeitraum, string p_Zeitid, string p_Info, int? p_Commit, decimal p_Fakturieren, string p_Aufbewid);

	/// <summary>
	/// Settimeberechnung1Async without p_Aufbewid, so this is the variant to use when that value is
	/// absent.
	/// </summary>
	Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settimeberechnung2Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, decimal p_Zeitraum, string p_Zeitid, string p_Info, int? p_Commit, decimal p_Fakturieren);

	Task<string> SortzeitraumAsync(DbContext context, string p_Zeitraum);

	Task<bool?> ToinsertepAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, string p_Aktzeitid);

	/// <summary>
	/// Identifies the record by p_Aktzeitid alone, with no p_Firmaid or p_Aktid. Unlike
	/// CreateaktzeitenAsync, p_Setep and p_Commit are decimal? here.
	/// </summary>
	Task<string> UpdateaktzeitenAsync(DbContext context, string p_Aktzeitid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid, decimal? p_Setep, decimal p_Warenrabatt, decimal? p_Commit);

	Task<string> UpdateaktzeitenfakturierungAsync(DbContext context, string p_Aktzeitfaktid, decimal p_Dauereff, decimal p_Dauer, string p_Smvertrid, decimal p_Warenrabatt, decimal p_Fakturieren, int? p_Commit);

	Task UpdateaktzeitfaktartidAsync(DbContext context, string p_Aktid, string p_Newartid);

	/// <summary>
	/// p_Aktid comes last, after the old and new values, while most members take their identifiers
	/// first; positional callers must keep that order.
	/// </summary>
	Task UpdateaktzeitfaktfakartidAsync(DbContext context, string p_Tckid, string p_Oldsmfakartid, string p_Newsmfakartid, string p_Aktid);

	Task UpdateaktzeitfaktfakturierenAsync(DbContext context, string p_Aktid, decimal p_Warenrabatt, decimal p_Fakturieren);

	/// <summary>
	/// The duration is an int, while the date is a string, as in the other Mitarbeiterzeiten
	/// members.
	/// </summary>
	Task UpdatemitarbeiterzeitenAsync(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbzeitvgid, int p_Mitarbzeitdauer);

	/// <summary>
	/// Identifies the row by p_Mitarbzeitid. Here p_Bemerkung is non-nullable, whereas
	/// CreatemitarbeiterzeitenAsync accepts null for it.
	/// </summary>
	Task<int?> UpdatemitarbeiterzeitenbyidAsync(DbContext context, string p_Mitarbzeitid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbeiterzeitvon, string p_Mitarbeiterzeitbis, string p_Mitarbzeitvgid, string p_Bemerkung);

	Task<decimal?> UpdatemwstidAsync(DbContext context, string p_Tckid, string p_Mwstidalt, string p_Mwstidneu);

	Task UpdatesmvertridAsync(DbContext context, string p_Aktid, string p_Smvertridold, string p_Smvertridnew, int? p_Mastertckrelation, int? p_Updateoldvalue);

	Task<string> UpdateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid1, string p_Klaid2);

	/// <summary>
	/// Takes the value as an int, while the string-valued counterpart takes a string; both return a
	/// string.
	/// </summary>
	Task<string> UpdateticketzusatzfeldbooleanAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, int p_Wert);

	Task<string> UpdateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert);
}
