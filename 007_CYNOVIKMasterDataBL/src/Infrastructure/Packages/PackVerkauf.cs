/*
 * Wraps procedures and functions of the Oracle package PackVerkauf as async C# methods, each
 * taking the caller's DbContext. Every method builds an EfCoreOraclePackageCall through the
 * private PackageCall helper, which fixes the package name and attaches the user ID resolved from
 * that same context, then chains parameter declarations and awaits ExecuteAsync. Function wrappers
 * register a return parameter first, capture it through an out variable and read it only after
 * execution; the one procedure with outputs returns them as a tuple. The class keeps no state
 * besides the injected user resolver, so any ordering between calls, such as locking before
 * unlocking a record, is up to callers.
 */
using System;
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	/// <summary>
	/// Stateless adapter behind IPackVerkauf: the C# method names mirror the database routine names
	/// plus an Async suffix. Database types map to return types as Number to decimal?, Char or
	/// VarChar to string, Date to DateTime? and Boolean to bool?.
	/// </summary>
	public class PackVerkauf : IPackVerkauf
	{
		/// <summary>
		/// Queried anew on every package call with that call's context, so the user ID is never
		/// cached in this object.
		/// </summary>
		protected readonly ICurrentUserResolverService _CurrentUserResolverService;
		public PackVerkauf(ICurrentUserResolverService currentUserResolverService)
		{
			_CurrentUserResolverService = currentUserResolverService;
		}
		/// <summary>
		/// The name must match the database routine exactly as written, because it is passed
		/// through as a string together with the fixed package name. Each public method calls this
		/// once, so one builder serves exactly one execution and parameters are declared in the
		/// order they are chained.
		/// </summary>
		private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
		{
			return new EfCoreOraclePackageCall("PackVerkauf", name, context, _CurrentUserResolverService.GetUserID(context));
		}

		/// <summary>
		/// Procedure without a result; completion of the awaited task is the only outcome the
		/// caller gets. The three Char inputs carry declared widths 30, 14 and 3.
		/// </summary>
		public async Task Addgiftklassen2reportAsync(DbContext context, string p_Temprepkode, string p_Dokid, string p_Firmaid)
		{
			await this.PackageCall("Addgiftklassen2report", context)
			.AddInParam("p_Temprepkode", OracleDbType.Char, 30, p_Temprepkode)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
			.ExecuteAsync();
		}
		/// <summary>
		/// Same three keyed inputs as Addgiftklassen2reportAsync plus two nullable numbers, so
		/// callers may pass null for p_Restposten or p_Nichtlieferbar.
		/// </summary>
		public async Task Addrestposten2reportAsync(DbContext context, string p_Temprepkode, string p_Dokid, string p_Firmaid, decimal? p_Restposten, decimal? p_Nichtlieferbar)
		{
			await this.PackageCall("Addrestposten2report", context)
			.AddInParam("p_Temprepkode", OracleDbType.Char, 30, p_Temprepkode)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
			.AddInParam("p_Restposten", OracleDbType.Number, p_Restposten)
			.AddInParam("p_Nichtlieferbar", OracleDbType.Number, p_Nichtlieferbar)
			.ExecuteAsync();
		}
		/// <summary>
		/// Calls the database function Checkalternatefakschabkunde with two arguments; the suffix 1
		/// exists only on the C# side to separate this shape from the four-argument variant below,
		/// which calls the same routine name.
		/// </summary>
		public async Task<decimal?> Checkalternatefakschabkunde1Async(DbContext context, string p_Whereauswahl, string p_Kunid)
		{
			OracleParameter returnParameter = null;
			// AddReturnParam assigns returnParameter through its out argument while the chain is
			// built, so by the return line it refers to the parameter of the call that has been
			// executed.
			await this.PackageCall("Checkalternatefakschabkunde", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Whereauswahl", OracleDbType.VarChar, 4000, p_Whereauswahl)
			.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
			.ExecuteAsync();
			// Read only after the await, so the converted value is taken from the finished call
			// rather than from the parameter as first created.
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Same routine name as the two-argument variant, with p_Whereversandart and
		/// p_Whereversandmittel added; which database overload runs is decided by this longer
		/// parameter list. All three text filters are VarChar with width 4000.
		/// </summary>
		public async Task<decimal?> Checkalternatefakschabkunde2Async(DbContext context, string p_Whereauswahl, string p_Kunid, string p_Whereversandart, string p_Whereversandmittel)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkalternatefakschabkunde", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Whereauswahl", OracleDbType.VarChar, 4000, p_Whereauswahl)
			.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
			.AddInParam("p_Whereversandart", OracleDbType.VarChar, 4000, p_Whereversandart)
			.AddInParam("p_Whereversandmittel", OracleDbType.VarChar, 4000, p_Whereversandmittel)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Number-returning check for a firm, article and customer on an optional date; p_Datum is
		/// nullable, so callers may omit the date.
		/// </summary>
		public async Task<decimal?> CheckartikelvksperreAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, DateTime? p_Datum)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkartikelvksperre", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
			.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
			.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
			.AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Unlike CheckartikelvksperreAsync, this variant returns Char and declares its inputs
		/// without widths, and it adds p_Kzusadrid to the key.
		/// </summary>
		public async Task<string> Checkartikelvksperre4artikelAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, string p_Kzusadrid, DateTime? p_Datum)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkartikelvksperre4artikel", context)
			.AddReturnParam(OracleDbType.Char, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.AddInParam("p_Artid", OracleDbType.Char, p_Artid)
			.AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
			.AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
			.AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Customer-level counterpart of Checkartikelvksperre4artikelAsync: same inputs minus
		/// p_Artid, same Char return.
		/// </summary>
		public async Task<string> Checkartikelvksperre4kundeAsync(DbContext context, string p_Firmaid, string p_Kunid, string p_Kzusadrid, DateTime? p_Datum)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkartikelvksperre4kunde", context)
			.AddReturnParam(OracleDbType.Char, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
			.AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
			.AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Number-returning customer check; it takes the same inputs as
		/// Checkartikelvksperre4kundeAsync except p_Kzusadrid, and declares Firmaid and Kunid with
		/// widths 3 and 14.
		/// </summary>
		public async Task<decimal?> CheckartikelvksperrekundeAsync(DbContext context, string p_Firmaid, string p_Kunid, DateTime? p_Datum)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkartikelvksperrekunde", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
			.AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// The C# int p_Tabelle is sent as an Oracle Number.
		/// </summary>
		public async Task<decimal?> CheckbewgruppierungAsync(DbContext context, int p_Tabelle, string p_Gruppierungsid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkbewgruppierung", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Tabelle", OracleDbType.Number, p_Tabelle)
			.AddInParam("p_Gruppierungsid", OracleDbType.Char, p_Gruppierungsid)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// The VarChar filter of width 4000 is passed as given, together with an article key of
		/// width 14.
		/// </summary>
		public async Task<decimal?> CheckverarbwhereauswahlAsync(DbContext context, string p_Whereauswahl, string p_Artid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Checkverarbwhereauswahl", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Whereauswahl", OracleDbType.VarChar, 4000, p_Whereauswahl)
			.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Returns Char, while the similar CreatelagerbuchungAsync below returns Number; the
		/// document key here is declared without a width.
		/// </summary>
		public async Task<string> CreatelagerautoAsync(DbContext context, string p_Dokid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Createlagerauto", context)
			.AddReturnParam(OracleDbType.Char, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Same single document input as CreatelagerautoAsync, but with width 14 and a Number
		/// return.
		/// </summary>
		public async Task<decimal?> CreatelagerbuchungAsync(DbContext context, string p_Dokid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Createlagerbuchung", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Start and end dates are non-nullable here, unlike the optional p_Datum of the check
		/// methods, so both must always be supplied.
		/// </summary>
		public async Task<string> CreateorupdateartikelsperrenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Kunid, DateTime p_Startdate, DateTime p_Enddate)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Createorupdateartikelsperren", context)
			.AddReturnParam(OracleDbType.Char, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
			.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
			.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
			.AddInParam("p_Startdate", OracleDbType.Date, p_Startdate)
			.AddInParam("p_Enddate", OracleDbType.Date, p_Enddate)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// The four Delete_ procedures return nothing; they take firm-plus-key pairs or, for
		/// Delete_Tempvkrechnungen, a single date, all without declared widths.
		/// </summary>
		public async Task Delete_DokumentabhaengigkeitenAsync(DbContext context, string Cfirmaid, string Cdokid)
		{
			await this.PackageCall("Delete_Dokumentabhaengigkeiten", context)
			.AddInParam("Cfirmaid", OracleDbType.Char, Cfirmaid)
			.AddInParam("Cdokid", OracleDbType.Char, Cdokid)
			.ExecuteAsync();
		}
		public async Task Delete_LagerbewegungAsync(DbContext context, string Cfirmaid, string Clagerbewid)
		{
			await this.PackageCall("Delete_Lagerbewegung", context)
			.AddInParam("Cfirmaid", OracleDbType.Char, Cfirmaid)
			.AddInParam("Clagerbewid", OracleDbType.Char, Clagerbewid)
			.ExecuteAsync();
		}
		public async Task Delete_LagerwhenemptyAsync(DbContext context, string Cfirmaid, string Cdokid)
		{
			await this.PackageCall("Delete_Lagerwhenempty", context)
			.AddInParam("Cfirmaid", OracleDbType.Char, Cfirmaid)
			.AddInParam("Cdokid", OracleDbType.Char, Cdokid)
			.ExecuteAsync();
		}
		public async Task Delete_TempvkrechnungenAsync(DbContext context, DateTime p_Datum)
		{
			await this.PackageCall("Delete_Tempvkrechnungen", context)
			.AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			.ExecuteAsync();
		}
		/// <summary>
		/// Only the firm key goes in; the Number result is handed back as decimal?.
		/// </summary>
		public async Task<decimal?> GetartsperresuchemodusAsync(DbContext context, string p_Firmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getartsperresuchemodus", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Mixes double, decimal and int? inputs, all declared as Oracle Number; only
		/// p_Berechnettogewueberhauptme may be null.
		/// </summary>
		public async Task<decimal?> GetbewgesamtgewichtAsync(DbContext context, string p_Massid, double p_Menge, string p_Massidvpk1, double p_Mengevpk1, double p_Gewicht, decimal p_Preis, decimal p_Dokumentart, int? p_Berechnettogewueberhauptme)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getbewgesamtgewicht", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
			.AddInParam("p_Menge", OracleDbType.Number, p_Menge)
			.AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
			.AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
			.AddInParam("p_Gewicht", OracleDbType.Number, p_Gewicht)
			.AddInParam("p_Preis", OracleDbType.Number, p_Preis)
			.AddInParam("p_Dokumentart", OracleDbType.Number, p_Dokumentart)
			.AddInParam("p_Berechnettogewueberhauptme", OracleDbType.Number, p_Berechnettogewueberhauptme)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Parameters Datum and Cfirmaid are named without the p_ prefix and must keep these exact
		/// names on the database side.
		/// </summary>
		public async Task<string> GetbuchungsjahrAsync(DbContext context, DateTime Datum, string Cfirmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getbuchungsjahr", context)
			.AddReturnParam(OracleDbType.Char, out returnParameter)
			.AddInParam("Datum", OracleDbType.Date, Datum)
			.AddInParam("Cfirmaid", OracleDbType.Char, Cfirmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// The only wrapper with a Date return, so the result comes back as DateTime?.
		/// </summary>
		public async Task<DateTime?> GetminaufsortdatumAsync(DbContext context, string p_Dokid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getminaufsortdatum", context)
			.AddReturnParam(OracleDbType.Date, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.ExecuteAsync();
			return returnParameter.AsNullableDateTime();
		}
		/// <summary>
		/// Takes no key at all, so the returned value is decided entirely inside the package;
		/// SetnotupdatekolliAsync is its write counterpart by name.
		/// </summary>
		public async Task<decimal?> GetnotupdatekolliAsync(DbContext context)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getnotupdatekolli", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// All three identifiers go in as VarChar without widths, and p_Typ is a Number.
		/// </summary>
		public async Task<string> GetpackstuecknummernAsync(DbContext context, string p_Vklfsbewid, string p_Vkrecbewid, string p_Kassbewid, decimal p_Typ)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getpackstuecknummern", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Vklfsbewid", OracleDbType.VarChar, p_Vklfsbewid)
			.AddInParam("p_Vkrecbewid", OracleDbType.VarChar, p_Vkrecbewid)
			.AddInParam("p_Kassbewid", OracleDbType.VarChar, p_Kassbewid)
			.AddInParam("p_Typ", OracleDbType.Number, p_Typ)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// The date range is passed as two non-nullable dates together with the Number p_Faktlfs.
		/// </summary>
		public async Task<string> GetsercivegradinfoAsync(DbContext context, string p_Aufbewid, DateTime p_Datumvon, DateTime p_Datumbis, decimal p_Faktlfs)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getsercivegradinfo", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Aufbewid", OracleDbType.Char, p_Aufbewid)
			.AddInParam("p_Datumvon", OracleDbType.Date, p_Datumvon)
			.AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
			.AddInParam("p_Faktlfs", OracleDbType.Number, p_Faktlfs)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Parameterless read paired by name with SettransferladelisteAsync.
		/// </summary>
		public async Task<decimal?> GettransferladelisteAsync(DbContext context)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Gettransferladeliste", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// This and the next two wrappers share one shape: an ID of width 14, p_Feld, the Number
		/// p_Modus, p_Default and p_Sprid of width 3, returning VarChar; only the routine name and
		/// the first parameter name differ.
		/// </summary>
		public async Task<string> GetvaluefakturierschablonenAsync(DbContext context, string p_Fakschabid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvaluefakturierschablonen", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Fakschabid", OracleDbType.Char, 14, p_Fakschabid)
			.AddInParam("p_Feld", OracleDbType.Char, p_Feld)
			.AddInParam("p_Modus", OracleDbType.Number, p_Modus)
			.AddInParam("p_Default", OracleDbType.Char, p_Default)
			.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		public async Task<string> GetvaluevkrechnungsgruppenAsync(DbContext context, string p_Vkrecgruppeid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvaluevkrechnungsgruppen", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Vkrecgruppeid", OracleDbType.Char, 14, p_Vkrecgruppeid)
			.AddInParam("p_Feld", OracleDbType.Char, p_Feld)
			.AddInParam("p_Modus", OracleDbType.Number, p_Modus)
			.AddInParam("p_Default", OracleDbType.Char, p_Default)
			.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		public async Task<string> GetvaluevktransportgruendeAsync(DbContext context, string p_Vktransportid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvaluevktransportgruende", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Vktransportid", OracleDbType.Char, 14, p_Vktransportid)
			.AddInParam("p_Feld", OracleDbType.Char, p_Feld)
			.AddInParam("p_Modus", OracleDbType.Number, p_Modus)
			.AddInParam("p_Default", OracleDbType.Char, p_Default)
			.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// The three C# bool flags are declared as Oracle Number rather than Boolean, and p_Temp
		/// may be null.
		/// </summary>
		public async Task<string> GetverkaufdatastringAsync(DbContext context, string p_Dokid, bool p_Vklieferschein, bool p_Vkrechnung, bool p_Vkkassenbeleg, decimal? p_Temp)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getverkaufdatastring", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.AddInParam("p_Vklieferschein", OracleDbType.Number, p_Vklieferschein)
			.AddInParam("p_Vkrechnung", OracleDbType.Number, p_Vkrechnung)
			.AddInParam("p_Vkkassenbeleg", OracleDbType.Number, p_Vkkassenbeleg)
			.AddInParam("p_Temp", OracleDbType.Number, p_Temp)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Similar inputs to GetbewgesamtgewichtAsync, but with p_Bewumrechvpk1 in place of the
		/// second quantity and without the int? flag.
		/// </summary>
		public async Task<decimal?> GetvkbewmengegewichtAsync(DbContext context, string p_Massid, string p_Massidvpk1, decimal p_Bewumrechvpk1, double p_Menge, double p_Gewicht, decimal p_Preis, decimal p_Dokumentart)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvkbewmengegewicht", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
			.AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
			.AddInParam("p_Bewumrechvpk1", OracleDbType.Number, p_Bewumrechvpk1)
			.AddInParam("p_Menge", OracleDbType.Number, p_Menge)
			.AddInParam("p_Gewicht", OracleDbType.Number, p_Gewicht)
			.AddInParam("p_Preis", OracleDbType.Number, p_Preis)
			.AddInParam("p_Dokumentart", OracleDbType.Number, p_Dokumentart)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// The single key is declared as Char without a width, while the result is VarChar.
		/// </summary>
		public async Task<string> GetvkdokidsauftrageAsync(DbContext context, string p_Aufid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvkdokidsauftrage", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Unlike the other weight and quantity helpers, p_Dokumentart is nullable here.
		/// </summary>
		public async Task<decimal?> GetvkrecbewmengeAsync(DbContext context, double p_Menge, decimal p_Preis, decimal? p_Dokumentart)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvkrecbewmenge", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Menge", OracleDbType.Number, p_Menge)
			.AddInParam("p_Preis", OracleDbType.Number, p_Preis)
			.AddInParam("p_Dokumentart", OracleDbType.Number, p_Dokumentart)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Parameterless read paired by name with SetvkrecdeleteAsync.
		/// </summary>
		public async Task<decimal?> GetvkrecdeleteAsync(DbContext context)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Getvkrecdelete", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// This and the next three wrappers each take only the firm key and return an Oracle
		/// Boolean, surfaced as bool?.
		/// </summary>
		public async Task<bool?> IskladefidclusterAsync(DbContext context, string p_Firmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Iskladefidcluster", context)
			.AddReturnParam(OracleDbType.Boolean, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableBool();
		}
		public async Task<bool?> Istodo129095Async(DbContext context, string p_Firmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Istodo129095", context)
			.AddReturnParam(OracleDbType.Boolean, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableBool();
		}
		public async Task<bool?> IsvkartsperrelfilterAsync(DbContext context, string p_Firmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Isvkartsperrelfilter", context)
			.AddReturnParam(OracleDbType.Boolean, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableBool();
		}
		public async Task<bool?> IsvkartsperrelueberhierachieAsync(DbContext context, string p_Firmaid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Isvkartsperrelueberhierachie", context)
			.AddReturnParam(OracleDbType.Boolean, out returnParameter)
			.AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
			.ExecuteAsync();
			return returnParameter.AsNullableBool();
		}
		/// <summary>
		/// Inputs are declared first and outputs after, in the chain order the procedure expects;
		/// Cdokdatum is passed as VarChar text, not as a date, so the caller supplies the formatted
		/// value.
		/// </summary>
		public async Task<(string Clockhandle, string Clagerregid, string Cregnumid, string Cregnumnummer)> Lock_LagersatzAsync(DbContext context, string Cdokid, string Cfirmaid, string Clagerschabid, string Cdokdatum)
		{
			// Each local is assigned by its AddOutParam call and read after ExecuteAsync, in the
			// same way the return parameters are read in the function wrappers.
			OracleParameter _Clockhandle = null;
			OracleParameter _Clagerregid = null;
			OracleParameter _Cregnumid = null;
			OracleParameter _Cregnumnummer = null;
			await this.PackageCall("Lock_Lagersatz", context)
			.AddInParam("Cdokid", OracleDbType.Char, 14, Cdokid)
			.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
			.AddInParam("Clagerschabid", OracleDbType.Char, 14, Clagerschabid)
			.AddInParam("Cdokdatum", OracleDbType.VarChar, Cdokdatum)
			.AddOutParam("Clockhandle", OracleDbType.VarChar, out _Clockhandle)
			.AddOutParam("Clagerregid", OracleDbType.Char, out _Clagerregid)
			.AddOutParam("Cregnumid", OracleDbType.Char, out _Cregnumid)
			.AddOutParam("Cregnumnummer", OracleDbType.VarChar, out _Cregnumnummer)
			.ExecuteAsync();
			// The tuple element names match the input names of Unlock_LagersatzAsync, so a caller
			// can hand the four values straight back when releasing.
			return (_Clockhandle.AsNullableString(), _Clagerregid.AsNullableString(), _Cregnumid.AsNullableString(), _Cregnumnummer.AsNullableString());
		}
		/// <summary>
		/// Single document key of width 14, Number result.
		/// </summary>
		public async Task<decimal?> RechnungauslieferscheinAsync(DbContext context, string p_Dokid)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Rechnungauslieferschein", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Procedure without any parameters, so only the context and the user ID from PackageCall
		/// reach the database.
		/// </summary>
		public async Task Setlagerschab4buchungAsync(DbContext context)
		{
			await this.PackageCall("Setlagerschab4buchung", context)
			.ExecuteAsync();
		}
		/// <summary>
		/// Write side of GetnotupdatekolliAsync; SettransferladelisteAsync and SetvkrecdeleteAsync
		/// follow the same one-Number-input pattern.
		/// </summary>
		public async Task SetnotupdatekolliAsync(DbContext context, decimal Nvalue)
		{
			await this.PackageCall("Setnotupdatekolli", context)
			.AddInParam("Nvalue", OracleDbType.Number, Nvalue)
			.ExecuteAsync();
		}
		public async Task SettransferladelisteAsync(DbContext context, decimal Ntransfer)
		{
			await this.PackageCall("Settransferladeliste", context)
			.AddInParam("Ntransfer", OracleDbType.Number, Ntransfer)
			.ExecuteAsync();
		}
		public async Task SetvkrecdeleteAsync(DbContext context, decimal Ldelete)
		{
			await this.PackageCall("Setvkrecdelete", context)
			.AddInParam("Ldelete", OracleDbType.Number, Ldelete)
			.ExecuteAsync();
		}
		/// <summary>
		/// The single input keeps the one-letter name C, declared as VarChar and returned as
		/// VarChar.
		/// </summary>
		public async Task<string> TestencodingAsync(DbContext context, string C)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Testencoding", context)
			.AddReturnParam(OracleDbType.VarChar, out returnParameter)
			.AddInParam("C", OracleDbType.VarChar, C)
			.ExecuteAsync();
			return returnParameter.AsNullableString();
		}
		/// <summary>
		/// Takes the document key plus the four values produced by Lock_LagersatzAsync, with
		/// matching Oracle types and the widths 14 where declared.
		/// </summary>
		public async Task Unlock_LagersatzAsync(DbContext context, string Cdokid, string Clockhandle, string Clagerregid, string Cregnumid, string Cregnumnummer)
		{
			await this.PackageCall("Unlock_Lagersatz", context)
			.AddInParam("Cdokid", OracleDbType.Char, 14, Cdokid)
			.AddInParam("Clockhandle", OracleDbType.VarChar, Clockhandle)
			.AddInParam("Clagerregid", OracleDbType.Char, 14, Clagerregid)
			.AddInParam("Cregnumid", OracleDbType.Char, 14, Cregnumid)
			.AddInParam("Cregnumnummer", OracleDbType.VarChar, Cregnumnummer)
			.ExecuteAsync();
		}
		/// <summary>
		/// Cregnumnummer has the same name and VarChar type as the output of Lock_LagersatzAsync;
		/// the Number result is returned as decimal?.
		/// </summary>
		public async Task<decimal?> Verkauf_Update_LagerAsync(DbContext context, decimal Ndokumentart, string Cdokid, string Cfirmaid, string Cregnumnummer)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Verkauf_Update_Lager", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("Ndokumentart", OracleDbType.Number, Ndokumentart)
			.AddInParam("Cdokid", OracleDbType.Char, 14, Cdokid)
			.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
			.AddInParam("Cregnumnummer", OracleDbType.VarChar, Cregnumnummer)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
		/// <summary>
		/// Document key of width 14 plus the Number p_Modus, returning a Number.
		/// </summary>
		public async Task<decimal?> VklfszufakturierenAsync(DbContext context, string p_Dokid, decimal p_Modus)
		{
			OracleParameter returnParameter = null;
			await this.PackageCall("Vklfszufakturieren", context)
			.AddReturnParam(OracleDbType.Number, out returnParameter)
			.AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
			.AddInParam("p_Modus", OracleDbType.Number, p_Modus)
			.ExecuteAsync();
			return returnParameter.AsNullableDecimal();
		}
	}
}
