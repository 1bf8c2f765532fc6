/*
 * Exposes the stored procedures and functions of the Oracle package PackAngebote as async C#
 * methods, one wrapper per call shape. Each wrapper asks PackageCall for a fresh
 * EfCoreOraclePackageCall bound to the caller's DbContext and the current user's ID. It then
 * chains the parameters, runs ExecuteAsync, and converts the captured return, out or in/out
 * parameters into nullable .NET values. Where a wrapper returns a tuple, the function's return
 * value comes first, followed by the in/out values in the order they were added. No state is
 * shared between calls apart from the injected user resolver.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Thin adapter between IPackAngebote and the database package. Several C# methods target the same
/// package member name with different parameter lists, so the method name alone does not tell which
/// database member runs; check the string passed to PackageCall.
/// </summary>
public class PackAngebote : IPackAngebote
{
	#region fields and ctor

	/// <summary>
	/// Used only by PackageCall to stamp each package call with a user ID; it is protected so
	/// derived classes can reach the same resolver.
	/// </summary>
	protected readonly ICurrentUserResolverService _CurrentUserResolverService;

	/// <summary>
	/// The resolver is injected once and then reused for every call this instance makes.
	/// </summary>
	public PackAngebote(ICurrentUserResolverService currentUserResolverService)
	{
		_CurrentUserResolverService = currentUserResolverService;
	}

	#endregion

	#region private Methodes

	/// <summary>
	/// Builds a new call object for package "PackAngebote" and member name, resolving the user ID
	/// from the given context on every call rather than caching it. A null user ID is passed
	/// through as is. Each public method must start its chain here, since the builder carries the
	/// package name, member name, context and user.
	/// </summary>
	private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
	{
		string? userId = _CurrentUserResolverService.GetUserID(context);

		return new EfCoreOraclePackageCall("PackAngebote", name, context, userId);
	}

	#endregion

	/// <summary>
	/// Calls package function Addangbewegung with all nine inputs, including p_Komplettlieferung
	/// and the nullable p_Stuecklisteexplosion. The result tuple is (function return, p_Errorstring
	/// after the call, p_Warningstring after the call), so callers must read errors from the second
	/// and third items rather than expect an exception.
	/// </summary>
	public async Task<(string?, string?, string?)> Addangbewegung1Async(DbContext context, string? p_Firmaid, string? p_Angid, string? p_Artid, string? p_Artmatrixid, decimal p_Menge, string? p_Errorstring, string? p_Warningstring, decimal p_Komplettlieferung, decimal? p_Stuecklisteexplosion)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;

		// The return parameter is registered before any named parameter; the in/out parameters
		// hand the caller's strings in and capture the values the function writes back.
		await PackageCall("Addangbewegung", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angid", OracleDbType.VarChar, p_Angid)
			  .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
			  .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
			  .AddInParam("p_Menge", OracleDbType.Decimal, p_Menge)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter2)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter3)
			  .AddInParam("p_Komplettlieferung", OracleDbType.Decimal, p_Komplettlieferung)
			  .AddInParam("p_Stuecklisteexplosion", OracleDbType.Decimal, p_Stuecklisteexplosion)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString());
	}

	/// <summary>
	/// Same database function name as Addangbewegung1Async, but without p_Komplettlieferung and
	/// p_Stuecklisteexplosion, so only the seven-argument form is requested. The tuple layout
	/// matches Addangbewegung1Async.
	/// </summary>
	public async Task<(string?, string?, string?)> Addangbewegung2Async(DbContext context, string? p_Firmaid, string? p_Angid, string? p_Artid, string? p_Artmatrixid, decimal p_Menge, string? p_Errorstring, string? p_Warningstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;

		await PackageCall("Addangbewegung", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angid", OracleDbType.VarChar, p_Angid)
			  .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
			  .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
			  .AddInParam("p_Menge", OracleDbType.Decimal, p_Menge)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter2)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter3)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString());
	}

	/// <summary>
	/// Unlike the other Addangbewegung2Async overload, this calls the procedure Addangbewegung2,
	/// which has no return value; the new identifier comes back through the out parameter p_Id.
	/// </summary>
	public async Task<string?> Addangbewegung2Async(DbContext context, string? p_Firmaid, string? p_Angid, string? p_Artid, string? p_Artmatrixid, decimal p_Menge)
	{
		OracleParameter? parameter1 = null;

		// Here the VarChar inputs carry explicit sizes (3 for p_Firmaid, 14 for the id
		// parameters), while the function-style wrappers leave the size unset.
		await PackageCall("Addangbewegung2", context)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
			  .AddInParam("p_Angid", OracleDbType.VarChar, 14, p_Angid)
			  .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
			  .AddInParam("p_Artmatrixid", OracleDbType.VarChar, 14, p_Artmatrixid)
			  .AddInParam("p_Menge", OracleDbType.Decimal, p_Menge)
			  .AddOutParam("p_Id", OracleDbType.VarChar, out parameter1)
			  .ExecuteAsync();

		// Null if the procedure left p_Id unset.
		return parameter1.AsNullableString();
	}

	/// <summary>
	/// Fire-and-forget procedure call with one id; nothing is read back, so any outcome is only
	/// visible through exceptions from ExecuteAsync or later queries.
	/// </summary>
	public async Task AddmessageangebotAsync(DbContext context, string? p_Angid)
	{
		await PackageCall("Addmessageangebot", context)
			  .AddInParam("p_Angid", OracleDbType.VarChar, p_Angid)
			  .ExecuteAsync();
	}

	/// <summary>
	/// Runs procedure Bewegungensortieren for one p_Angid, passed with size 14; there are no
	/// outputs to read.
	/// </summary>
	public async Task BewegungensortierenAsync(DbContext context, string? p_Angid)
	{
		await PackageCall("Bewegungensortieren", context)
			  .AddInParam("p_Angid", OracleDbType.VarChar, 14, p_Angid)
			  .ExecuteAsync();
	}

	/// <summary>
	/// Returns the numeric result of Checkflaglagerbuchung for p_Lagerschabid, or null when the
	/// function returns null.
	/// </summary>
	public async Task<decimal?> CheckflaglagerbuchungAsync(DbContext context, string? p_Lagerschabid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Checkflaglagerbuchung", context)
			  .AddReturnParam(OracleDbType.Decimal, out parameter1)
			  .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
			  .ExecuteAsync();

		return parameter1.AsNullableDecimal();
	}

	/// <summary>
	/// Calls function Createangebot in its header-and-customer form. p_Kunid and p_Kzusadrid are
	/// in/out, so the returned tuple holds (function return, p_Kunid, p_Kzusadrid, p_Errorstring,
	/// p_Warningstring) as they stand after the call and may differ from what was sent.
	/// </summary>
	public async Task<(string?, string?, string?, string?, string?)> Createangebot1Async(DbContext context, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime p_Datum, string? p_Angbetreff, string? p_Kunid, string? p_Kzusadrid, string? p_Errorstring, string? p_Warningstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;
		OracleParameter? parameter4 = null;
		OracleParameter? parameter5 = null;

		// p_Datum is bound as OracleDbType.Date, and p_Angbetreff as NVarChar while the ids are
		// VarChar.
		await PackageCall("Createangebot", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angregid", OracleDbType.VarChar, p_Angregid)
			  .AddInParam("p_Angkjahr", OracleDbType.VarChar, p_Angkjahr)
			  .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			  .AddInParam("p_Angbetreff", OracleDbType.NVarChar, p_Angbetreff)
			  .AddInOutParam("p_Kunid", OracleDbType.NVarChar, p_Kunid, out parameter2)
			  .AddInOutParam("p_Kzusadrid", OracleDbType.NVarChar, p_Kzusadrid, out parameter3)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter4)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter5)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString(), parameter4.AsNullableString(), parameter5.AsNullableString());
	}

	/// <summary>
	/// Targets procedure Createangebot2 with customer ids as plain inputs sized 14 and p_Angkjahr
	/// sized 8. The only output is p_Id, so this form returns no error or warning text.
	/// </summary>
	public async Task<string?> Createangebot21Async(DbContext context, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime p_Datum, string? p_Angbetreff, string? p_Kunid, string? p_Kzusadrid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Createangebot2", context)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
			  .AddInParam("p_Angregid", OracleDbType.VarChar, 14, p_Angregid)
			  .AddInParam("p_Angkjahr", OracleDbType.VarChar, 8, p_Angkjahr)
			  .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			  .AddInParam("p_Angbetreff", OracleDbType.NVarChar, p_Angbetreff)
			  .AddInParam("p_Kunid", OracleDbType.VarChar, 14, p_Kunid)
			  .AddInParam("p_Kzusadrid", OracleDbType.VarChar, 14, p_Kzusadrid)
			  .AddOutParam("p_Id", OracleDbType.VarChar, out parameter1)
			  .ExecuteAsync();

		return parameter1.AsNullableString();
	}

	/// <summary>
	/// Also targets procedure Createangebot2, but passes p_Korradrid (NVarChar, no size) instead of
	/// p_Angbetreff, p_Kunid and p_Kzusadrid; the result is the out value p_Id.
	/// </summary>
	public async Task<string?> Createangebot22Async(DbContext context, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime p_Datum, string? p_Korradrid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Createangebot2", context)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
			  .AddInParam("p_Angregid", OracleDbType.VarChar, 14, p_Angregid)
			  .AddInParam("p_Angkjahr", OracleDbType.VarChar, 8, p_Angkjahr)
			  .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			  .AddInParam("p_Korradrid", OracleDbType.NVarChar, p_Korradrid)
			  .AddOutParam("p_Id", OracleDbType.VarChar, out parameter1)
			  .ExecuteAsync();

		return parameter1.AsNullableString();
	}

	/// <summary>
	/// Calls function Createangebot (not Createangebot2) in its p_Korradrid form. It returns a pair
	/// of (function return, p_Errorstring after the call); no warning text is captured in this
	/// form.
	/// </summary>
	public async Task<(string?, string?)> Createangebot2Async(DbContext context, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime p_Datum, string? p_Korradrid, string? p_Errorstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;

		await PackageCall("Createangebot", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angregid", OracleDbType.VarChar, p_Angregid)
			  .AddInParam("p_Angkjahr", OracleDbType.VarChar, p_Angkjahr)
			  .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			  .AddInParam("p_Korradrid", OracleDbType.NVarChar, p_Korradrid)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter2)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString());
	}

	/// <summary>
	/// Same shape as Createangebot1Async plus the in/out p_Kunrechntraegerid, which is slotted
	/// between p_Kzusadrid and the message strings. The six-item tuple follows that order: return,
	/// p_Kunid, p_Kzusadrid, p_Kunrechntraegerid, p_Errorstring, p_Warningstring.
	/// </summary>
	public async Task<(string?, string?, string?, string?, string?, string?)> CreateangebotmitrechntraegerAsync(DbContext context, string? p_Firmaid, string? p_Angregid, string? p_Angkjahr, DateTime p_Datum, string? p_Angbetreff, string? p_Kunid, string? p_Kzusadrid, string? p_Kunrechntraegerid, string? p_Errorstring, string? p_Warningstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;
		OracleParameter? parameter4 = null;
		OracleParameter? parameter5 = null;
		OracleParameter? parameter6 = null;

		await PackageCall("Createangebotmitrechntraeger", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angregid", OracleDbType.VarChar, p_Angregid)
			  .AddInParam("p_Angkjahr", OracleDbType.VarChar, p_Angkjahr)
			  .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
			  .AddInParam("p_Angbetreff", OracleDbType.NVarChar, p_Angbetreff)
			  .AddInOutParam("p_Kunid", OracleDbType.NVarChar, p_Kunid, out parameter2)
			  .AddInOutParam("p_Kzusadrid", OracleDbType.NVarChar, p_Kzusadrid, out parameter3)
			  .AddInOutParam("p_Kunrechntraegerid", OracleDbType.NVarChar, p_Kunrechntraegerid, out parameter4)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter5)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter6)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString(), parameter4.AsNullableString(), parameter5.AsNullableString(), parameter6.AsNullableString());
	}

	/// <summary>
	/// Calls function Createangstu with one movement id, quantities, a price and five line
	/// discounts. The int p_Mengeart is bound as Oracle Decimal like the other numbers. The result
	/// is (function return, p_Errorstring, p_Warningstring) after the call.
	/// </summary>
	public async Task<(string?, string?, string?)> CreateangstuAsync(DbContext context, string? p_Firmaid, string? p_Angbewid, string? p_Artid, string? p_Massid, decimal p_Menge, int p_Mengeart, decimal p_Preis, decimal p_Zeilenrabatt1, decimal p_Zeilenrabatt2, decimal p_Zeilenrabatt3, decimal p_Zeilenrabatt4, decimal p_Zeilenrabatt5, string? p_Benid, string? p_Errorstring, string? p_Warningstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;

		await PackageCall("Createangstu", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angbewid", OracleDbType.VarChar, p_Angbewid)
			  .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
			  .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
			  .AddInParam("p_Menge", OracleDbType.Decimal, p_Menge)
			  .AddInParam("p_Mengeart", OracleDbType.Decimal, p_Mengeart)
			  .AddInParam("p_Preis", OracleDbType.Decimal, p_Preis)
			  .AddInParam("p_Zeilenrabatt1", OracleDbType.Decimal, p_Zeilenrabatt1)
			  .AddInParam("p_Zeilenrabatt2", OracleDbType.Decimal, p_Zeilenrabatt2)
			  .AddInParam("p_Zeilenrabatt3", OracleDbType.Decimal, p_Zeilenrabatt3)
			  .AddInParam("p_Zeilenrabatt4", OracleDbType.Decimal, p_Zeilenrabatt4)
			  .AddInParam("p_Zeilenrabatt5", OracleDbType.Decimal, p_Zeilenrabatt5)
			  .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter2)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter3)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString());
	}

	/// <summary>
	/// Takes only the context, so the returned string comes entirely from the database function
	/// Getangbewangid; null when it returns null.
	/// </summary>
	public async Task<string?> GetangbewangidAsync(DbContext context)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Getangbewangid", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .ExecuteAsync();

		return parameter1.AsNullableString();
	}

	/// <summary>
	/// Passes three date triples (date, week number, week year) for movement and header deadlines
	/// and desired deadlines, plus the document date, to Getangebotbewsortierdatum. The int week
	/// values are bound as Oracle Decimal. p_Angwunschterminkwjahr is declared decimal here while
	/// the other week years are int. The returned date, or null, is the function's result.
	/// </summary>
	public async Task<DateTime?> GetangebotbewsortierdatumAsync(DbContext context, string? p_Firmaid, DateTime p_Angbewtermindatum, int p_Angbewterminkw, int p_Angbewterminkwjahr, DateTime p_Angtermindatum, int p_Angterminkw, int p_Angterminkwjahr, DateTime p_Angbewwunschtermindatum, int p_Angbewwunschterminkw, int p_Angbewwunschterminkwjahr, DateTime p_Angwunschtermindatum, int p_Angwunschterminkw, decimal p_Angwunschterminkwjahr, DateTime p_Dokdatum)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Getangebotbewsortierdatum", context)
			  .AddReturnParam(OracleDbType.Date, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
			  .AddInParam("p_Angbewtermindatum", OracleDbType.Date, p_Angbewtermindatum)
			  .AddInParam("p_Angbewterminkw", OracleDbType.Decimal, p_Angbewterminkw)
			  .AddInParam("p_Angbewterminkwjahr", OracleDbType.Decimal, p_Angbewterminkwjahr)
			  .AddInParam("p_Angtermindatum", OracleDbType.Date, p_Angtermindatum)
			  .AddInParam("p_Angterminkw", OracleDbType.Decimal, p_Angterminkw)
			  .AddInParam("p_Angterminkwjahr", OracleDbType.Decimal, p_Angterminkwjahr)
			  .AddInParam("p_Angbewwunschtermindatum", OracleDbType.Date, p_Angbewwunschtermindatum)
			  .AddInParam("p_Angbewwunschterminkw", OracleDbType.Decimal, p_Angbewwunschterminkw)
			  .AddInParam("p_Angbewwunschterminkwjahr", OracleDbType.Decimal, p_Angbewwunschterminkwjahr)
			  .AddInParam("p_Angwunschtermindatum", OracleDbType.Date, p_Angwunschtermindatum)
			  .AddInParam("p_Angwunschterminkw", OracleDbType.Decimal, p_Angwunschterminkw)
			  .AddInParam("p_Angwunschterminkwjahr", OracleDbType.Decimal, p_Angwunschterminkwjahr)
			  .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
			  .ExecuteAsync();

		return parameter1.AsNullableDateTime();
	}

	/// <summary>
	/// Returns the VarChar result of Getlagerschabid for the two ids, or null when the function
	/// returns null.
	/// </summary>
	public async Task<string?> GetlagerschabidAsync(DbContext context, string? p_Stuid, string? p_Lagerschabid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Getlagerschabid", context)
			  .AddReturnParam(OracleDbType.VarChar, out parameter1)
			  .AddInParam("p_Stuid", OracleDbType.VarChar, p_Stuid)
			  .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
			  .ExecuteAsync();

		return parameter1.AsNullableString();
	}

	/// <summary>
	/// One-argument form of function Reorgangebotssummen, keyed by company id only. Note that the
	/// parameter name is Cfirmaid without the p_ prefix.
	/// </summary>
	public async Task<decimal?> Reorgangebotssummen1Async(DbContext context, string? Cfirmaid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Reorgangebotssummen", context)
			  .AddReturnParam(OracleDbType.Decimal, out parameter1)
			  .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
			  .ExecuteAsync();

		return parameter1.AsNullableDecimal();
	}

	/// <summary>
	/// Two-argument form of the same function; p_Angid is bound as NVarChar here, unlike the
	/// VarChar id bindings elsewhere in this class.
	/// </summary>
	public async Task<decimal?> Reorgangebotssummen2Async(DbContext context, string? Cfirmaid, string? p_Angid)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Reorgangebotssummen", context)
			  .AddReturnParam(OracleDbType.Decimal, out parameter1)
			  .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
			  .AddInParam("p_Angid", OracleDbType.NVarChar, p_Angid)
			  .ExecuteAsync();

		return parameter1.AsNullableDecimal();
	}

	/// <summary>
	/// Passes Pangid (size 14) to procedure Setangbewangid and reads nothing back.
	/// </summary>
	public async Task SetangbewangidAsync(DbContext context, string? Pangid)
	{
		await PackageCall("Setangbewangid", context)
			  .AddInParam("Pangid", OracleDbType.VarChar, 14, Pangid)
			  .ExecuteAsync();
	}

	/// <summary>
	/// Calls function Setdokumentstatus, whose return value is bound as NVarChar rather than the
	/// VarChar used by the other string-returning functions. The tuple is (return, p_Errorstring,
	/// p_Warningstring) after the call.
	/// </summary>
	public async Task<(string?, string?, string?)> SetdokumentstatusAsync(DbContext context, string? p_Firmaid, string? p_Angid, string? p_Dokzustandid, string? p_Errorstring, string? p_Warningstring)
	{
		OracleParameter? parameter1 = null;
		OracleParameter? parameter2 = null;
		OracleParameter? parameter3 = null;

		await PackageCall("Setdokumentstatus", context)
			  .AddReturnParam(OracleDbType.NVarChar, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
			  .AddInParam("p_Angid", OracleDbType.VarChar, p_Angid)
			  .AddInParam("p_Dokzustandid", OracleDbType.VarChar, p_Dokzustandid)
			  .AddInOutParam("p_Errorstring", OracleDbType.NVarChar, p_Errorstring, out parameter2)
			  .AddInOutParam("p_Warningstring", OracleDbType.NVarChar, p_Warningstring, out parameter3)
			  .ExecuteAsync();

		return new(parameter1.AsNullableString(), parameter2.AsNullableString(), parameter3.AsNullableString());
	}

	/// <summary>
	/// Hands the header deadline and desired-deadline triples plus the document date for one
	/// p_Angid to Updateangebotsortierdatum and returns the date the function yields, or null. The
	/// parameter set mirrors the header half of GetangebotbewsortierdatumAsync, including the
	/// decimal p_Angwunschterminkwjahr.
	/// </summary>
	public async Task<DateTime?> UpdateangebotsortierdatumAsync(DbContext context, string? p_Firmaid, string? p_Angid, DateTime p_Angtermindatum, int p_Angterminkw, int p_Angterminkwjahr, DateTime p_Angwunschtermindatum, int p_Angwunschterminkw, decimal p_Angwunschterminkwjahr, DateTime p_Dokdatum)
	{
		OracleParameter? parameter1 = null;

		await PackageCall("Updateangebotsortierdatum", context)
			  .AddReturnParam(OracleDbType.Date, out parameter1)
			  .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
			  .AddInParam("p_Angid", OracleDbType.VarChar, 14, p_Angid)
			  .AddInParam("p_Angtermindatum", OracleDbType.Date, p_Angtermindatum)
			  .AddInParam("p_Angterminkw", OracleDbType.Decimal, p_Angterminkw)
			  .AddInParam("p_Angterminkwjahr", OracleDbType.Decimal, p_Angterminkwjahr)
			  .AddInParam("p_Angwunschtermindatum", OracleDbType.Date, p_Angwunschtermindatum)
			  .AddInParam("p_Angwunschterminkw", OracleDbType.Decimal, p_Angwunschterminkw)
			  .AddInParam("p_Angwunschterminkwjahr", OracleDbType.Decimal, p_Angwunschterminkwjahr)
			  .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
			  .ExecuteAsync();

		return parameter1.AsNullableDateTime();
	}
}
