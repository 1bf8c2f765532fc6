/*
 * Exposes routines of the Oracle package "Pack704" as async C# methods for callers that hold an
 * Entity Framework Core DbContext. Every public method takes the same path: the private
 * PackageCall helper builds an EfCoreOraclePackageCall bound to that context and to the user ID
 * the injected resolver returns for it. Next a Varchar2 return parameter is registered, then each
 * argument is added as a named in parameter with an explicit OracleDbType. The call is awaited and
 * the return parameter is read back as a string. The resolver is the only state kept between
 * calls, since the context and each package call live for one method call only.
 * Createvklieferschein1Async and Createvklieferschein2Async both target the routine
 * "Createvklieferschein", with different argument lists.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Implements IPack704, so callers can depend on the interface. A method added here for another
/// routine also has to be declared on IPack704 before it can be reached through that interface.
/// </summary>
public class Pack704 : IPack704
{
	/// <summary>
	/// The only field. It is set once by the constructor and read on every package call, so the
	/// class holds no other state between calls and one instance can serve calls made with
	/// different DbContext instances.
	/// </summary>
	protected readonly ICurrentUserResolverService _CurrentUserResolverService;

	/// <summary>
	/// Takes the resolver from the caller, usually through injection, and does not check it. A null
	/// argument is stored as is and would only surface as a NullReferenceException when PackageCall
	/// first calls GetUserID.
	/// </summary>
	public Pack704(ICurrentUserResolverService currentUserResolverService)
	{
		_CurrentUserResolverService = currentUserResolverService;
	}
	/// <summary>
	/// Single factory for every call in the class. Each public method goes through it, so the
	/// package name and the user lookup are fixed in one place, and changing either here affects
	/// all routines at once.
	/// </summary>
	private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
	{
		// The package name "Pack704" is fixed here for every routine. The user ID is asked of the
		// resolver with the same context on each call and is not cached. For example,
		// PackageCall("Deletevklfsbew", ctx) produces new EfCoreOraclePackageCall("Pack704",
		// "Deletevklfsbew", ctx, id), where id is whatever GetUserID(ctx) returns at that moment.
		return new EfCoreOraclePackageCall("Pack704", name, context, _CurrentUserResolverService.GetUserID(context));
	}

	/// <summary>
	/// Sends the arguments for routine Createupdatefraechter. The address block runs from
	/// p_Adrkorrsprid to p_Adrurl and is shared by name, type and order with
	/// CreateupdatekundeAsync, CreateupdatekunrechntraegerAsync, CreateupdatekunzusadresseAsync,
	/// CreateupdatelieferantAsync and CreateupdatevervaltungadrkundeAsync. A change to that block
	/// therefore has to be repeated in each of them and in IPack704.
	/// </summary>
	public async Task<string> CreateupdatefraechterAsync(DbContext context, string p_Firmaid, string p_Fraid,string p_Frakode,string p_Adrkorrsprid,string p_Adrbezeichnung,string p_Adrzusatz,string p_Adrstrasse,string p_Landid,string p_Adrplz,string p_Adrort,string p_Adrprovinz,string p_Adrisonr,string p_Adrmwstnr,string p_Adrsteuernr,string p_Adrtelefon,string p_Adrtelefax,
        string p_Adremail,string p_Adrurl,string p_Frabemerkung, DateTime p_Fragesperrt, int p_Frainaktiv)
	{
		// Declared before the chain because AddReturnParam hands back the parameter it creates
		// through an out argument. This same variable is read after execution, and that is the
		// only way the routine's result leaves the call.
		OracleParameter returnParam = null;
		// Only this string selects the routine. The C# method name plays no part, so renaming the
		// method leaves the call unchanged, but a typo here would send the arguments to a
		// different name.
		var packageCall = PackageCall("Createupdatefraechter", context);
		// The return parameter is registered first, and each builder call returns the package call
		// so the chain can continue. The name, OracleDbType and value given for each argument are
		// all the call learns about it. In this list p_Fragesperrt is a non-nullable DateTime
		// bound as Date, p_Frainaktiv is an int bound as Integer, and every other argument is a
		// string bound as Varchar2.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Fraid", OracleDbType.Varchar2, p_Fraid)
			.AddInParam("p_Frakode", OracleDbType.Varchar2, p_Frakode)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
			.AddInParam("p_Frabemerkung", OracleDbType.Varchar2, p_Frabemerkung)
			.AddInParam("p_Fragesperrt", OracleDbType.Date, p_Fragesperrt)
			.AddInParam("p_Frainaktiv", OracleDbType.Integer, p_Frainaktiv)
;
		// Awaiting here is what lets the read of returnParam below see the result. If ExecuteAsync
		// throws, the exception leaves this method through the await and no value is returned.
		await packageCall.ExecuteAsync();

		// The Varchar2 result is converted with the AsNullableString extension only after
		// execution has completed, and the converted string becomes the method's result.
		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Has the same shape as CreateupdatekontaktAsync, CreateupdatekunkontaktAsync and
	/// CreateupdateliefkontaktAsync. The contact arguments from p_Kontaktid to p_Kontaktinaktiv are
	/// identical in name, type and order across all four, and only the second key differs, here
	/// p_Fraid. A change to the contact list has to be made in all four methods.
	/// </summary>
	public async Task<string> CreateupdatefrakontaktAsync(DbContext context, string p_Firmaid, string p_Fraid,string p_Kontaktid,string p_Kontaktkorrsprid,string p_Kontakttitel,string p_Kontaktvorname,string p_Kontaktnachname,string p_Kontaktbezeichnung,string p_Kontaktposition,string p_Kontakttelefon,string p_Kontakttelefax,string p_Kontaktemail,
        string p_Kontakturl,string p_Kontaktanredeadresse,string p_Kontaktanredebrief,DateTime p_Kontaktgeburtsdatum, int p_Kontaktgeschlecht,string p_Kontaktbemerkung, int p_Kontaktinaktiv)
	{
		// This is a fresh local on each invocation, so two overlapping calls of this method do not
		// share the parameter object or the result.
		OracleParameter returnParam = null;
		// Builds a new EfCoreOraclePackageCall for routine "Createupdatefrakontakt". The call
		// object is not reused after this method returns.
		var packageCall = PackageCall("Createupdatefrakontakt", context);
		// p_Kontaktgeburtsdatum is a non-nullable DateTime bound as Date, so a caller always has
		// to supply some DateTime for it. p_Kontaktgeschlecht and p_Kontaktinaktiv are ints bound
		// as Integer, and the remaining contact arguments are Varchar2.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Fraid", OracleDbType.Varchar2, p_Fraid)
			.AddInParam("p_Kontaktid", OracleDbType.Varchar2, p_Kontaktid)
			.AddInParam("p_Kontaktkorrsprid", OracleDbType.Varchar2, p_Kontaktkorrsprid)
			.AddInParam("p_Kontakttitel", OracleDbType.Varchar2, p_Kontakttitel)
			.AddInParam("p_Kontaktvorname", OracleDbType.Varchar2, p_Kontaktvorname)
			.AddInParam("p_Kontaktnachname", OracleDbType.Varchar2, p_Kontaktnachname)
			.AddInParam("p_Kontaktbezeichnung", OracleDbType.Varchar2, p_Kontaktbezeichnung)
			.AddInParam("p_Kontaktposition", OracleDbType.Varchar2, p_Kontaktposition)
			.AddInParam("p_Kontakttelefon", OracleDbType.Varchar2, p_Kontakttelefon)
			.AddInParam("p_Kontakttelefax", OracleDbType.Varchar2, p_Kontakttelefax)
			.AddInParam("p_Kontaktemail", OracleDbType.Varchar2, p_Kontaktemail)
			.AddInParam("p_Kontakturl", OracleDbType.Varchar2, p_Kontakturl)
			.AddInParam("p_Kontaktanredeadresse", OracleDbType.Varchar2, p_Kontaktanredeadresse)
			.AddInParam("p_Kontaktanredebrief", OracleDbType.Varchar2, p_Kontaktanredebrief)
			.AddInParam("p_Kontaktgeburtsdatum", OracleDbType.Date, p_Kontaktgeburtsdatum)
			.AddInParam("p_Kontaktgeschlecht", OracleDbType.Integer, p_Kontaktgeschlecht)
			.AddInParam("p_Kontaktbemerkung", OracleDbType.Varchar2, p_Kontaktbemerkung)
			.AddInParam("p_Kontaktinaktiv", OracleDbType.Integer, p_Kontaktinaktiv)
;
		// The routine runs with the user ID taken from the resolver in PackageCall, not with
		// anything passed in by the caller.
		await packageCall.ExecuteAsync();

		// The string from the routine is handed back unchanged in meaning. This method does not
		// interpret or validate it.
		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Same contact block as CreateupdatefrakontaktAsync, but the second key is p_Adrid instead of
	/// p_Fraid, p_Kunid or p_Liefid.
	/// </summary>
	public async Task<string> CreateupdatekontaktAsync(DbContext context, string p_Firmaid, string p_Adrid,string p_Kontaktid,string p_Kontaktkorrsprid,string p_Kontakttitel,string p_Kontaktvorname,string p_Kontaktnachname,string p_Kontaktbezeichnung,string p_Kontaktposition,string p_Kontakttelefon,string p_Kontakttelefax,string p_Kontaktemail,string p_Kontakturl,string p_Kontaktanredeadresse,string p_Kontaktanredebrief,
        DateTime p_Kontaktgeburtsdatum, int p_Kontaktgeschlecht,string p_Kontaktbemerkung, int p_Kontaktinaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdatekontakt", context);
		// Argument order here follows the method signature exactly, which keeps the chain easy to
		// compare against the other three contact methods.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Adrid", OracleDbType.Varchar2, p_Adrid)
			.AddInParam("p_Kontaktid", OracleDbType.Varchar2, p_Kontaktid)
			.AddInParam("p_Kontaktkorrsprid", OracleDbType.Varchar2, p_Kontaktkorrsprid)
			.AddInParam("p_Kontakttitel", OracleDbType.Varchar2, p_Kontakttitel)
			.AddInParam("p_Kontaktvorname", OracleDbType.Varchar2, p_Kontaktvorname)
			.AddInParam("p_Kontaktnachname", OracleDbType.Varchar2, p_Kontaktnachname)
			.AddInParam("p_Kontaktbezeichnung", OracleDbType.Varchar2, p_Kontaktbezeichnung)
			.AddInParam("p_Kontaktposition", OracleDbType.Varchar2, p_Kontaktposition)
			.AddInParam("p_Kontakttelefon", OracleDbType.Varchar2, p_Kontakttelefon)
			.AddInParam("p_Kontakttelefax", OracleDbType.Varchar2, p_Kontakttelefax)
			.AddInParam("p_Kontaktemail", OracleDbType.Varchar2, p_Kontaktemail)
			.AddInParam("p_Kontakturl", OracleDbType.Varchar2, p_Kontakturl)
			.AddInParam("p_Kontaktanredeadresse", OracleDbType.Varchar2, p_Kontaktanredeadresse)
			.AddInParam("p_Kontaktanredebrief", OracleDbType.Varchar2, p_Kontaktanredebrief)
			.AddInParam("p_Kontaktgeburtsdatum", OracleDbType.Date, p_Kontaktgeburtsdatum)
			.AddInParam("p_Kontaktgeschlecht", OracleDbType.Integer, p_Kontaktgeschlecht)
			.AddInParam("p_Kontaktbemerkung", OracleDbType.Varchar2, p_Kontaktbemerkung)
			.AddInParam("p_Kontaktinaktiv", OracleDbType.Integer, p_Kontaktinaktiv)
;
		// Like every method in the class, this one awaits a single routine call and does no retry
		// or fallback of its own.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Routine Createupdatekunde takes the shared address block, then Varchar2 ids such as
	/// p_Waehrid and p_Mwstid, the decimal p_Preisrabatt1, and Integer flags. Flags come paired
	/// with Varchar2 arguments, such as p_Kunevrechnung with p_Kunevrechnungemail. The list ends
	/// with p_Kungesperrt as Date and p_Kuninaktiv as Integer. CreateupdatekunrechntraegerAsync
	/// repeats this list with one extra key.
	/// </summary>
	public async Task<string> CreateupdatekundeAsync(DbContext context, string p_Firmaid, string p_Kunid,string p_Adrkorrsprid,string p_Adrbezeichnung,string p_Adrzusatz,string p_Adrstrasse,string p_Landid,string p_Adrplz,string p_Adrort,string p_Adrprovinz,string p_Adrisonr,string p_Adrmwstnr,string p_Adrsteuernr,string p_Adrtelefon,string p_Adrtelefax,
        string p_Adremail,string p_Adrurl,string p_Waehrid, decimal p_Preisrabatt1,string p_Mwstid,string p_Zartid,string p_Bankid,string p_Kontoid,string p_Erloeskontoid, int p_Kunrechtsform, int p_Kunherkunft, int p_Kunmwstberechnung,string p_Kunkontonummer,string p_Kunkontonummercin,string p_Kuniban, int p_Kunsammelrechn, int p_Kunevrechnung,string p_Kunevrechnungemail, int p_Kunevmahnung,string p_Kunevmahnungemail, int p_Kunevzahlungsdok,string p_Kunevzahlungsdokemail, int p_Kunevstatus,string p_Kunbemerkung,
        DateTime p_Kungesperrt, int p_Kuninaktiv)
	{
		OracleParameter returnParam = null;
		// The routine name is "Createupdatekunde". The package name comes from PackageCall.
		var packageCall = PackageCall("Createupdatekunde", context);
		// p_Preisrabatt1 is the only decimal in this list and is bound as Decimal, not Integer, so
		// a value such as 2.5 is not rounded by this method. The ints p_Kunrechtsform,
		// p_Kunherkunft, p_Kunmwstberechnung, p_Kunsammelrechn, p_Kunevrechnung, p_Kunevmahnung,
		// p_Kunevzahlungsdok, p_Kunevstatus and p_Kuninaktiv go as Integer.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
			.AddInParam("p_Waehrid", OracleDbType.Varchar2, p_Waehrid)
			.AddInParam("p_Preisrabatt1", OracleDbType.Decimal, p_Preisrabatt1)
			.AddInParam("p_Mwstid", OracleDbType.Varchar2, p_Mwstid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Bankid", OracleDbType.Varchar2, p_Bankid)
			.AddInParam("p_Kontoid", OracleDbType.Varchar2, p_Kontoid)
			.AddInParam("p_Erloeskontoid", OracleDbType.Varchar2, p_Erloeskontoid)
			.AddInParam("p_Kunrechtsform", OracleDbType.Integer, p_Kunrechtsform)
			.AddInParam("p_Kunherkunft", OracleDbType.Integer, p_Kunherkunft)
			.AddInParam("p_Kunmwstberechnung", OracleDbType.Integer, p_Kunmwstberechnung)
			.AddInParam("p_Kunkontonummer", OracleDbType.Varchar2, p_Kunkontonummer)
			.AddInParam("p_Kunkontonummercin", OracleDbType.Varchar2, p_Kunkontonummercin)
			.AddInParam("p_Kuniban", OracleDbType.Varchar2, p_Kuniban)
			.AddInParam("p_Kunsammelrechn", OracleDbType.Integer, p_Kunsammelrechn)
			.AddInParam("p_Kunevrechnung", OracleDbType.Integer, p_Kunevrechnung)
			.AddInParam("p_Kunevrechnungemail", OracleDbType.Varchar2, p_Kunevrechnungemail)
			.AddInParam("p_Kunevmahnung", OracleDbType.Integer, p_Kunevmahnung)
			.AddInParam("p_Kunevmahnungemail", OracleDbType.Varchar2, p_Kunevmahnungemail)
			.AddInParam("p_Kunevzahlungsdok", OracleDbType.Integer, p_Kunevzahlungsdok)
			.AddInParam("p_Kunevzahlungsdokemail", OracleDbType.Varchar2, p_Kunevzahlungsdokemail)
			.AddInParam("p_Kunevstatus", OracleDbType.Integer, p_Kunevstatus)
			.AddInParam("p_Kunbemerkung", OracleDbType.Varchar2, p_Kunbemerkung)
			.AddInParam("p_Kungesperrt", OracleDbType.Date, p_Kungesperrt)
			.AddInParam("p_Kuninaktiv", OracleDbType.Integer, p_Kuninaktiv)
;
		// Execution happens only here. Building the chain above sends nothing to the database.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Contact variant keyed by p_Kunid. The rest of the arguments match the block described at
	/// CreateupdatefrakontaktAsync.
	/// </summary>
	public async Task<string> CreateupdatekunkontaktAsync(DbContext context, string p_Firmaid, string p_Kunid,string p_Kontaktid,string p_Kontaktkorrsprid,string p_Kontakttitel,string p_Kontaktvorname,string p_Kontaktnachname,string p_Kontaktbezeichnung,string p_Kontaktposition,string p_Kontakttelefon,string p_Kontakttelefax,
        string p_Kontaktemail,string p_Kontakturl,string p_Kontaktanredeadresse,string p_Kontaktanredebrief,DateTime p_Kontaktgeburtsdatum, int p_Kontaktgeschlecht,string p_Kontaktbemerkung, int p_Kontaktinaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdatekunkontakt", context);
		// As in the other contact methods, only p_Kontaktgeburtsdatum, p_Kontaktgeschlecht and
		// p_Kontaktinaktiv use a type other than Varchar2.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kontaktid", OracleDbType.Varchar2, p_Kontaktid)
			.AddInParam("p_Kontaktkorrsprid", OracleDbType.Varchar2, p_Kontaktkorrsprid)
			.AddInParam("p_Kontakttitel", OracleDbType.Varchar2, p_Kontakttitel)
			.AddInParam("p_Kontaktvorname", OracleDbType.Varchar2, p_Kontaktvorname)
			.AddInParam("p_Kontaktnachname", OracleDbType.Varchar2, p_Kontaktnachname)
			.AddInParam("p_Kontaktbezeichnung", OracleDbType.Varchar2, p_Kontaktbezeichnung)
			.AddInParam("p_Kontaktposition", OracleDbType.Varchar2, p_Kontaktposition)
			.AddInParam("p_Kontakttelefon", OracleDbType.Varchar2, p_Kontakttelefon)
			.AddInParam("p_Kontakttelefax", OracleDbType.Varchar2, p_Kontakttelefax)
			.AddInParam("p_Kontaktemail", OracleDbType.Varchar2, p_Kontaktemail)
			.AddInParam("p_Kontakturl", OracleDbType.Varchar2, p_Kontakturl)
			.AddInParam("p_Kontaktanredeadresse", OracleDbType.Varchar2, p_Kontaktanredeadresse)
			.AddInParam("p_Kontaktanredebrief", OracleDbType.Varchar2, p_Kontaktanredebrief)
			.AddInParam("p_Kontaktgeburtsdatum", OracleDbType.Date, p_Kontaktgeburtsdatum)
			.AddInParam("p_Kontaktgeschlecht", OracleDbType.Integer, p_Kontaktgeschlecht)
			.AddInParam("p_Kontaktbemerkung", OracleDbType.Varchar2, p_Kontaktbemerkung)
			.AddInParam("p_Kontaktinaktiv", OracleDbType.Integer, p_Kontaktinaktiv)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Takes exactly the argument list of CreateupdatekundeAsync with p_Kunrechntraegerid inserted
	/// after p_Kunid. The two methods need to be kept in step whenever the shared arguments change.
	/// </summary>
	public async Task<string> CreateupdatekunrechntraegerAsync(DbContext context, string p_Firmaid, string p_Kunid, string p_Kunrechntraegerid, string p_Adrkorrsprid, string p_Adrbezeichnung, string p_Adrzusatz, string p_Adrstrasse, string p_Landid, string p_Adrplz, string p_Adrort, string p_Adrprovinz, string p_Adrisonr, string p_Adrmwstnr, string p_Adrsteuernr, string p_Adrtelefon, string p_Adrtelefax,
		string p_Adremail, string p_Adrurl, string p_Waehrid, decimal p_Preisrabatt1, string p_Mwstid, string p_Zartid, string p_Bankid, string p_Kontoid, string p_Erloeskontoid, int p_Kunrechtsform, int p_Kunherkunft, int p_Kunmwstberechnung, string p_Kunkontonummer, string p_Kunkontonummercin, string p_Kuniban, int p_Kunsammelrechn, int p_Kunevrechnung, string p_Kunevrechnungemail, int p_Kunevmahnung, string p_Kunevmahnungemail, int p_Kunevzahlungsdok, string p_Kunevzahlungsdokemail, int p_Kunevstatus, string p_Kunbemerkung,
		DateTime p_Kungesperrt, int p_Kuninaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdatekunrechntraeger", context);
		// Apart from the extra p_Kunrechntraegerid in third place, the names, OracleDbType values
		// and order of this chain are the same as in the Createupdatekunde chain.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kunrechntraegerid", OracleDbType.Varchar2, p_Kunrechntraegerid)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
			.AddInParam("p_Waehrid", OracleDbType.Varchar2, p_Waehrid)
			.AddInParam("p_Preisrabatt1", OracleDbType.Decimal, p_Preisrabatt1)
			.AddInParam("p_Mwstid", OracleDbType.Varchar2, p_Mwstid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Bankid", OracleDbType.Varchar2, p_Bankid)
			.AddInParam("p_Kontoid", OracleDbType.Varchar2, p_Kontoid)
			.AddInParam("p_Erloeskontoid", OracleDbType.Varchar2, p_Erloeskontoid)
			.AddInParam("p_Kunrechtsform", OracleDbType.Integer, p_Kunrechtsform)
			.AddInParam("p_Kunherkunft", OracleDbType.Integer, p_Kunherkunft)
			.AddInParam("p_Kunmwstberechnung", OracleDbType.Integer, p_Kunmwstberechnung)
			.AddInParam("p_Kunkontonummer", OracleDbType.Varchar2, p_Kunkontonummer)
			.AddInParam("p_Kunkontonummercin", OracleDbType.Varchar2, p_Kunkontonummercin)
			.AddInParam("p_Kuniban", OracleDbType.Varchar2, p_Kuniban)
			.AddInParam("p_Kunsammelrechn", OracleDbType.Integer, p_Kunsammelrechn)
			.AddInParam("p_Kunevrechnung", OracleDbType.Integer, p_Kunevrechnung)
			.AddInParam("p_Kunevrechnungemail", OracleDbType.Varchar2, p_Kunevrechnungemail)
			.AddInParam("p_Kunevmahnung", OracleDbType.Integer, p_Kunevmahnung)
			.AddInParam("p_Kunevmahnungemail", OracleDbType.Varchar2, p_Kunevmahnungemail)
			.AddInParam("p_Kunevzahlungsdok", OracleDbType.Integer, p_Kunevzahlungsdok)
			.AddInParam("p_Kunevzahlungsdokemail", OracleDbType.Varchar2, p_Kunevzahlungsdokemail)
			.AddInParam("p_Kunevstatus", OracleDbType.Integer, p_Kunevstatus)
			.AddInParam("p_Kunbemerkung", OracleDbType.Varchar2, p_Kunbemerkung)
			.AddInParam("p_Kungesperrt", OracleDbType.Date, p_Kungesperrt)
			.AddInParam("p_Kuninaktiv", OracleDbType.Integer, p_Kuninaktiv)
;
		// The result comes back only through the Varchar2 return parameter. No in parameter is
		// read back after execution.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Keyed by p_Firmaid, p_Kunid and p_Kzusadrid, with p_Kzusadrsuchbegriff placed before the
	/// address block. After the address block it takes a shorter set than CreateupdatekundeAsync:
	/// it has no p_Preisrabatt1, p_Mwstid, p_Kontoid or p_Erloeskontoid, and it adds its own flags.
	/// </summary>
	public async Task<string> CreateupdatekunzusadresseAsync(DbContext context, string p_Firmaid, string p_Kunid, string p_Kzusadrid, string p_Kzusadrsuchbegriff, string p_Adrkorrsprid, string p_Adrbezeichnung, string p_Adrzusatz, string p_Adrstrasse, string p_Landid, string p_Adrplz, string p_Adrort, string p_Adrprovinz, string p_Adrisonr, string p_Adrmwstnr, string p_Adrsteuernr, string p_Adrtelefon, string p_Adrtelefax,
		string p_Adremail, string p_Adrurl, string p_Waehrid, string p_Zartid, string p_Bankid, int p_Kzusmwstberechnung, string p_Kzusadrkontonummer, string p_Kzusadrkontonummercin, string p_Kzusadriban, int p_Kzusadrsammelrechn, int p_Kzusadrevrechnung, string p_Kzusadrevrechnungemail, int p_Kzusadrevmahnung, string p_Kzusadrevmahnungemail, int p_Kzusadrevan, string p_Kzusadrbemerkung,
		DateTime p_Kzusadrgesperrt, int p_Kzusadrinaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdatekunzusadresse", context);
		// Integer is used for p_Kzusmwstberechnung, p_Kzusadrsammelrechn, p_Kzusadrevrechnung,
		// p_Kzusadrevmahnung, p_Kzusadrevan and p_Kzusadrinaktiv, and Date for p_Kzusadrgesperrt.
		// Every other argument is Varchar2, so this method has no Decimal binding.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kzusadrid", OracleDbType.Varchar2, p_Kzusadrid)
			.AddInParam("p_Kzusadrsuchbegriff", OracleDbType.Varchar2, p_Kzusadrsuchbegriff)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
			.AddInParam("p_Waehrid", OracleDbType.Varchar2, p_Waehrid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Bankid", OracleDbType.Varchar2, p_Bankid)
			.AddInParam("p_Kzusmwstberechnung", OracleDbType.Integer, p_Kzusmwstberechnung)
			.AddInParam("p_Kzusadrkontonummer", OracleDbType.Varchar2, p_Kzusadrkontonummer)
			.AddInParam("p_Kzusadrkontonummercin", OracleDbType.Varchar2, p_Kzusadrkontonummercin)
			.AddInParam("p_Kzusadriban", OracleDbType.Varchar2, p_Kzusadriban)
			.AddInParam("p_Kzusadrsammelrechn", OracleDbType.Integer, p_Kzusadrsammelrechn)
			.AddInParam("p_Kzusadrevrechnung", OracleDbType.Integer, p_Kzusadrevrechnung)
			.AddInParam("p_Kzusadrevrechnungemail", OracleDbType.Varchar2, p_Kzusadrevrechnungemail)
			.AddInParam("p_Kzusadrevmahnung", OracleDbType.Integer, p_Kzusadrevmahnung)
			.AddInParam("p_Kzusadrevmahnungemail", OracleDbType.Varchar2, p_Kzusadrevmahnungemail)
			.AddInParam("p_Kzusadrevan", OracleDbType.Integer, p_Kzusadrevan)
			.AddInParam("p_Kzusadrbemerkung", OracleDbType.Varchar2, p_Kzusadrbemerkung)
			.AddInParam("p_Kzusadrgesperrt", OracleDbType.Date, p_Kzusadrgesperrt)
			.AddInParam("p_Kzusadrinaktiv", OracleDbType.Integer, p_Kzusadrinaktiv)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Shares the address block with the other Createupdate methods. After p_Waehrid it passes
	/// p_Mwstid, p_Zartid, p_Bankid, p_Kontoid and p_Aufwandskontoid, where CreateupdatekundeAsync
	/// has p_Erloeskontoid in that last place. It has no decimal argument and no paired flag and
	/// e-mail arguments.
	/// </summary>
	public async Task<string> CreateupdatelieferantAsync(DbContext context, string p_Firmaid, string p_Liefid,string p_Adrkorrsprid,string p_Adrbezeichnung,string p_Adrzusatz,string p_Adrstrasse,string p_Landid,string p_Adrplz,string p_Adrort,string p_Adrprovinz,string p_Adrisonr,string p_Adrmwstnr,string p_Adrsteuernr,string p_Adrtelefon,string p_Adrtelefax,
        string p_Adremail,string p_Adrurl,string p_Waehrid,string p_Mwstid,string p_Zartid,string p_Bankid,string p_Kontoid,string p_Aufwandskontoid, int p_Liefrechtsform, int p_Liefherkunft, int p_Liefmwstberechnung,string p_Liefkontonummer,string p_Liefkontonummercin,string p_Liefiban,string p_Liefbemerkung,
        DateTime p_Liefgesperrt, int p_Liefinaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdatelieferant", context);
		// p_Liefrechtsform, p_Liefherkunft, p_Liefmwstberechnung and p_Liefinaktiv are bound as
		// Integer and p_Liefgesperrt as Date. The account and IBAN arguments stay Varchar2, so
		// leading zeros in them are passed on as text.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Liefid", OracleDbType.Varchar2, p_Liefid)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
			.AddInParam("p_Waehrid", OracleDbType.Varchar2, p_Waehrid)
			.AddInParam("p_Mwstid", OracleDbType.Varchar2, p_Mwstid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Bankid", OracleDbType.Varchar2, p_Bankid)
			.AddInParam("p_Kontoid", OracleDbType.Varchar2, p_Kontoid)
			.AddInParam("p_Aufwandskontoid", OracleDbType.Varchar2, p_Aufwandskontoid)
			.AddInParam("p_Liefrechtsform", OracleDbType.Integer, p_Liefrechtsform)
			.AddInParam("p_Liefherkunft", OracleDbType.Integer, p_Liefherkunft)
			.AddInParam("p_Liefmwstberechnung", OracleDbType.Integer, p_Liefmwstberechnung)
			.AddInParam("p_Liefkontonummer", OracleDbType.Varchar2, p_Liefkontonummer)
			.AddInParam("p_Liefkontonummercin", OracleDbType.Varchar2, p_Liefkontonummercin)
			.AddInParam("p_Liefiban", OracleDbType.Varchar2, p_Liefiban)
			.AddInParam("p_Liefbemerkung", OracleDbType.Varchar2, p_Liefbemerkung)
			.AddInParam("p_Liefgesperrt", OracleDbType.Date, p_Liefgesperrt)
			.AddInParam("p_Liefinaktiv", OracleDbType.Integer, p_Liefinaktiv)
;
		// Any error raised by the routine comes out of this await, before returnParam is read.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Contact variant keyed by p_Liefid. The field block is the same as in
	/// CreateupdatefrakontaktAsync, so a change there has to be mirrored here.
	/// </summary>
	public async Task<string> CreateupdateliefkontaktAsync(DbContext context, string p_Firmaid, string p_Liefid,string p_Kontaktid,string p_Kontaktkorrsprid,string p_Kontakttitel,string p_Kontaktvorname,string p_Kontaktnachname,string p_Kontaktbezeichnung,string p_Kontaktposition,string p_Kontakttelefon,string p_Kontakttelefax,
        string p_Kontaktemail,string p_Kontakturl,string p_Kontaktanredeadresse,string p_Kontaktanredebrief,DateTime p_Kontaktgeburtsdatum, int p_Kontaktgeschlecht,string p_Kontaktbemerkung, int p_Kontaktinaktiv)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createupdateliefkontakt", context);
		// Chain order mirrors the signature. Only the second argument, p_Liefid, distinguishes it
		// from the other contact chains.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Liefid", OracleDbType.Varchar2, p_Liefid)
			.AddInParam("p_Kontaktid", OracleDbType.Varchar2, p_Kontaktid)
			.AddInParam("p_Kontaktkorrsprid", OracleDbType.Varchar2, p_Kontaktkorrsprid)
			.AddInParam("p_Kontakttitel", OracleDbType.Varchar2, p_Kontakttitel)
			.AddInParam("p_Kontaktvorname", OracleDbType.Varchar2, p_Kontaktvorname)
			.AddInParam("p_Kontaktnachname", OracleDbType.Varchar2, p_Kontaktnachname)
			.AddInParam("p_Kontaktbezeichnung", OracleDbType.Varchar2, p_Kontaktbezeichnung)
			.AddInParam("p_Kontaktposition", OracleDbType.Varchar2, p_Kontaktposition)
			.AddInParam("p_Kontakttelefon", OracleDbType.Varchar2, p_Kontakttelefon)
			.AddInParam("p_Kontakttelefax", OracleDbType.Varchar2, p_Kontakttelefax)
			.AddInParam("p_Kontaktemail", OracleDbType.Varchar2, p_Kontaktemail)
			.AddInParam("p_Kontakturl", OracleDbType.Varchar2, p_Kontakturl)
			.AddInParam("p_Kontaktanredeadresse", OracleDbType.Varchar2, p_Kontaktanredeadresse)
			.AddInParam("p_Kontaktanredebrief", OracleDbType.Varchar2, p_Kontaktanredebrief)
			.AddInParam("p_Kontaktgeburtsdatum", OracleDbType.Date, p_Kontaktgeburtsdatum)
			.AddInParam("p_Kontaktgeschlecht", OracleDbType.Integer, p_Kontaktgeschlecht)
			.AddInParam("p_Kontaktbemerkung", OracleDbType.Varchar2, p_Kontaktbemerkung)
			.AddInParam("p_Kontaktinaktiv", OracleDbType.Integer, p_Kontaktinaktiv)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// The only Createupdate method here whose arguments are all strings. It takes the keys p_Kunid
	/// and p_Verwaltungadrid followed by the address block up to p_Adrurl, with no flags, dates or
	/// remark argument.
	/// </summary>
	public async Task<string> CreateupdatevervaltungadrkundeAsync(DbContext context, string p_Firmaid, string p_Kunid,string p_Verwaltungadrid,string p_Adrkorrsprid,string p_Adrbezeichnung,string p_Adrzusatz,string p_Adrstrasse,string p_Landid,string p_Adrplz,string p_Adrort,string p_Adrprovinz,string p_Adrisonr,string p_Adrmwstnr,string p_Adrsteuernr,string p_Adrtelefon,string p_Adrtelefax,
        string p_Adremail,string p_Adrurl)
	{
		OracleParameter returnParam = null;
		// The routine name "Createupdatevervaltungadrkunde" matches the C# method name letter for
		// letter. Renaming one does not change the other.
		var packageCall = PackageCall("Createupdatevervaltungadrkunde", context);
		// Every argument is bound as Varchar2, so an empty string and a null string are both
		// handed to the call without any conversion in this method.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Verwaltungadrid", OracleDbType.Varchar2, p_Verwaltungadrid)
			.AddInParam("p_Adrkorrsprid", OracleDbType.Varchar2, p_Adrkorrsprid)
			.AddInParam("p_Adrbezeichnung", OracleDbType.Varchar2, p_Adrbezeichnung)
			.AddInParam("p_Adrzusatz", OracleDbType.Varchar2, p_Adrzusatz)
			.AddInParam("p_Adrstrasse", OracleDbType.Varchar2, p_Adrstrasse)
			.AddInParam("p_Landid", OracleDbType.Varchar2, p_Landid)
			.AddInParam("p_Adrplz", OracleDbType.Varchar2, p_Adrplz)
			.AddInParam("p_Adrort", OracleDbType.Varchar2, p_Adrort)
			.AddInParam("p_Adrprovinz", OracleDbType.Varchar2, p_Adrprovinz)
			.AddInParam("p_Adrisonr", OracleDbType.Varchar2, p_Adrisonr)
			.AddInParam("p_Adrmwstnr", OracleDbType.Varchar2, p_Adrmwstnr)
			.AddInParam("p_Adrsteuernr", OracleDbType.Varchar2, p_Adrsteuernr)
			.AddInParam("p_Adrtelefon", OracleDbType.Varchar2, p_Adrtelefon)
			.AddInParam("p_Adrtelefax", OracleDbType.Varchar2, p_Adrtelefax)
			.AddInParam("p_Adremail", OracleDbType.Varchar2, p_Adremail)
			.AddInParam("p_Adrurl", OracleDbType.Varchar2, p_Adrurl)
;
		// The result of the routine is only available once this await completes.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Passes p_Vklfsid with a line description. p_Vklfsbewposition is an int bound as Integer,
	/// while p_Vklfsbewmenge, p_Vklfsbewpreisow and p_Vklfsbewzeilenrabatt1 are Decimal, so values
	/// such as 1.5 or 12.90 keep their fractions in this method. UpdatevklfsbewAsync sends the same
	/// value arguments keyed by p_Vklfsbewid.
	/// </summary>
	public async Task<string> CreatevklfsbewAsync(DbContext context, string p_Firmaid, string p_Vklfsid,int p_Vklfsbewposition,string p_Vklfsbewzeilentext,string p_Massid,decimal p_Vklfsbewmenge,decimal p_Vklfsbewpreisow,decimal p_Vklfsbewzeilenrabatt1,string p_Mwstid)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Createvklfsbew", context);
		// p_Massid and p_Mwstid are ids passed as Varchar2. The three numeric values sit between
		// them in the order the signature gives.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsid", OracleDbType.Varchar2, p_Vklfsid)
			.AddInParam("p_Vklfsbewposition", OracleDbType.Integer, p_Vklfsbewposition)
			.AddInParam("p_Vklfsbewzeilentext", OracleDbType.Varchar2, p_Vklfsbewzeilentext)
			.AddInParam("p_Massid", OracleDbType.Varchar2, p_Massid)
			.AddInParam("p_Vklfsbewmenge", OracleDbType.Decimal, p_Vklfsbewmenge)
			.AddInParam("p_Vklfsbewpreisow", OracleDbType.Decimal, p_Vklfsbewpreisow)
			.AddInParam("p_Vklfsbewzeilenrabatt1", OracleDbType.Decimal, p_Vklfsbewzeilenrabatt1)
			.AddInParam("p_Mwstid", OracleDbType.Varchar2, p_Mwstid)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// One of two methods that call routine "Createvklieferschein". This one appends p_Commit and
	/// p_Vklfsnummer after the 18 arguments that Createvklieferschein2Async also sends, so the
	/// choice of C# method decides which argument list the routine receives.
	/// </summary>
	public async Task<string> Createvklieferschein1Async(DbContext context, string p_Firmaid, string p_Fakschabid,string p_Vklfskjahr,string p_Kunid,string p_Kunrechntraegerid,string p_Kzusadrid,string p_Vkrecgruppeid,
        DateTime p_Dokdatum,DateTime p_Vklfslieferdatum,string p_Vktransportid,string p_Versmittelid,string p_Zartid,string p_Fraid1,string p_Dokverpackart, int p_Dokanzahlkolli, decimal p_Dokgewicht,string p_Liefbedid, decimal p_Dokliefbedwertow, decimal p_Commit, decimal p_Vklfsnummer)
	{
		OracleParameter returnParam = null;
		// The routine name has no suffix. The 1 and 2 exist only in the C# method names.
		var packageCall = PackageCall("Createvklieferschein", context);
		// p_Dokdatum and p_Vklfslieferdatum are bound as Date, p_Dokanzahlkolli as Integer, and
		// p_Dokgewicht and p_Dokliefbedwertow as Decimal. The ids, together with p_Vklfskjahr, go
		// as Varchar2.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Fakschabid", OracleDbType.Varchar2, p_Fakschabid)
			.AddInParam("p_Vklfskjahr", OracleDbType.Varchar2, p_Vklfskjahr)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kunrechntraegerid", OracleDbType.Varchar2, p_Kunrechntraegerid)
			.AddInParam("p_Kzusadrid", OracleDbType.Varchar2, p_Kzusadrid)
			.AddInParam("p_Vkrecgruppeid", OracleDbType.Varchar2, p_Vkrecgruppeid)
			.AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
			.AddInParam("p_Vklfslieferdatum", OracleDbType.Date, p_Vklfslieferdatum)
			.AddInParam("p_Vktransportid", OracleDbType.Varchar2, p_Vktransportid)
			.AddInParam("p_Versmittelid", OracleDbType.Varchar2, p_Versmittelid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Fraid1", OracleDbType.Varchar2, p_Fraid1)
			.AddInParam("p_Dokverpackart", OracleDbType.Varchar2, p_Dokverpackart)
			.AddInParam("p_Dokanzahlkolli", OracleDbType.Integer, p_Dokanzahlkolli)
			.AddInParam("p_Dokgewicht", OracleDbType.Decimal, p_Dokgewicht)
			.AddInParam("p_Liefbedid", OracleDbType.Varchar2, p_Liefbedid)
			.AddInParam("p_Dokliefbedwertow", OracleDbType.Decimal, p_Dokliefbedwertow)
			.AddInParam("p_Commit", OracleDbType.Integer, p_Commit)
			.AddInParam("p_Vklfsnummer", OracleDbType.Integer, p_Vklfsnummer)
;
		// Both Createvklieferschein methods share this execute-and-read sequence. Only the number
		// of in parameters differs between them.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Sends the same leading 18 arguments, in the same order and with the same types, as
	/// Createvklieferschein1Async, and stops after p_Dokliefbedwertow without p_Commit and
	/// p_Vklfsnummer.
	/// </summary>
	public async Task<string> Createvklieferschein2Async(DbContext context, string p_Firmaid, string p_Fakschabid,string p_Vklfskjahr,string p_Kunid,string p_Kunrechntraegerid,string p_Kzusadrid,string p_Vkrecgruppeid,
        DateTime p_Dokdatum,DateTime p_Vklfslieferdatum,string p_Vktransportid,string p_Versmittelid,string p_Zartid,string p_Fraid1,string p_Dokverpackart, int p_Dokanzahlkolli, decimal p_Dokgewicht,string p_Liefbedid, decimal p_Dokliefbedwertow)
	{
		OracleParameter returnParam = null;
		// Same routine name as in Createvklieferschein1Async. Only the shorter chain below tells
		// the two calls apart.
		var packageCall = PackageCall("Createvklieferschein", context);
		// The argument list ends at p_Dokliefbedwertow. Adding p_Commit or p_Vklfsnummer here
		// would make this call identical to Createvklieferschein1Async.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Fakschabid", OracleDbType.Varchar2, p_Fakschabid)
			.AddInParam("p_Vklfskjahr", OracleDbType.Varchar2, p_Vklfskjahr)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kunrechntraegerid", OracleDbType.Varchar2, p_Kunrechntraegerid)
			.AddInParam("p_Kzusadrid", OracleDbType.Varchar2, p_Kzusadrid)
			.AddInParam("p_Vkrecgruppeid", OracleDbType.Varchar2, p_Vkrecgruppeid)
			.AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
			.AddInParam("p_Vklfslieferdatum", OracleDbType.Date, p_Vklfslieferdatum)
			.AddInParam("p_Vktransportid", OracleDbType.Varchar2, p_Vktransportid)
			.AddInParam("p_Versmittelid", OracleDbType.Varchar2, p_Versmittelid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Fraid1", OracleDbType.Varchar2, p_Fraid1)
			.AddInParam("p_Dokverpackart", OracleDbType.Varchar2, p_Dokverpackart)
			.AddInParam("p_Dokanzahlkolli", OracleDbType.Integer, p_Dokanzahlkolli)
			.AddInParam("p_Dokgewicht", OracleDbType.Decimal, p_Dokgewicht)
			.AddInParam("p_Liefbedid", OracleDbType.Varchar2, p_Liefbedid)
			.AddInParam("p_Dokliefbedwertow", OracleDbType.Decimal, p_Dokliefbedwertow)
;
		// Awaited before the result is read, as in every method of the class.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Passes only p_Firmaid and p_Vklfsid. That is the same key CreatevklfsbewAsync takes, whereas
	/// DeletevklfsbewAsync takes a p_Vklfsbewid.
	/// </summary>
	public async Task<string> DeleteallvklfsbewAsync(DbContext context, string p_Firmaid, string p_Vklfsid)
	{
		OracleParameter returnParam = null;
		// The routine name "Deleteallvklfsbew" is distinct from "Deletevklfsbew" below, and the
		// two take different second keys.
		var packageCall = PackageCall("Deleteallvklfsbew", context);
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsid", OracleDbType.Varchar2, p_Vklfsid)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Keyed by p_Vklfsbewid, the same key that UpdatevklfsbewAsync and UpdatevklfsbewpreisAsync
	/// use.
	/// </summary>
	public async Task<string> DeletevklfsbewAsync(DbContext context, string p_Firmaid, string p_Vklfsbewid)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Deletevklfsbew", context);
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsbewid", OracleDbType.Varchar2, p_Vklfsbewid)
;
		// Whatever the routine reports comes back only as the returned string. The method itself
		// throws only if execution fails.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Mirrors CreatevklfsbewAsync argument for argument, except that p_Vklfsbewid replaces
	/// p_Vklfsid as the second argument. The types are the same: Integer for the position and
	/// Decimal for the three numeric values.
	/// </summary>
	public async Task<string> UpdatevklfsbewAsync(DbContext context, string p_Firmaid, string p_Vklfsbewid,int p_Vklfsbewposition,string p_Vklfsbewzeilentext,string p_Massid,decimal p_Vklfsbewmenge,decimal p_Vklfsbewpreisow,decimal p_Vklfsbewzeilenrabatt1,string p_Mwstid)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Updatevklfsbew", context);
		// The chain order matches CreatevklfsbewAsync after the key, so the two chains can be
		// compared line by line.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsbewid", OracleDbType.Varchar2, p_Vklfsbewid)
			.AddInParam("p_Vklfsbewposition", OracleDbType.Integer, p_Vklfsbewposition)
			.AddInParam("p_Vklfsbewzeilentext", OracleDbType.Varchar2, p_Vklfsbewzeilentext)
			.AddInParam("p_Massid", OracleDbType.Varchar2, p_Massid)
			.AddInParam("p_Vklfsbewmenge", OracleDbType.Decimal, p_Vklfsbewmenge)
			.AddInParam("p_Vklfsbewpreisow", OracleDbType.Decimal, p_Vklfsbewpreisow)
			.AddInParam("p_Vklfsbewzeilenrabatt1", OracleDbType.Decimal, p_Vklfsbewzeilenrabatt1)
			.AddInParam("p_Mwstid", OracleDbType.Varchar2, p_Mwstid)
;
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Sends only p_Vklfsbewpreisow, bound as Decimal, for one p_Vklfsbewid. It calls its own
	/// routine "Updatevklfsbewpreis" and does not go through UpdatevklfsbewAsync.
	/// </summary>
	public async Task<string> UpdatevklfsbewpreisAsync(DbContext context, string p_Firmaid, string p_Vklfsbewid,decimal p_Vklfsbewpreisow)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Updatevklfsbewpreis", context);
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsbewid", OracleDbType.Varchar2, p_Vklfsbewid)
			.AddInParam("p_Vklfsbewpreisow", OracleDbType.Decimal, p_Vklfsbewpreisow)
;
		// A single awaited call with three in parameters. The returned string is produced by the
		// routine, not by this method.
		await packageCall.ExecuteAsync();

		return returnParam.AsNullableString();
	}

	/// <summary>
	/// Takes p_Vklfsid where Createvklieferschein2Async takes p_Fakschabid and p_Vklfskjahr. From
	/// p_Kunid onward the names, types and order match that method, so the shared fields need to
	/// change in both together.
	/// </summary>
	public async Task<string> UpdatevklieferscheinAsync(DbContext context, string p_Firmaid, string p_Vklfsid,string p_Kunid,string p_Kunrechntraegerid,string p_Kzusadrid,string p_Vkrecgruppeid,
        DateTime p_Dokdatum,DateTime p_Vklfslieferdatum,string p_Vktransportid,string p_Versmittelid,string p_Zartid,string p_Fraid1,string p_Dokverpackart, int p_Dokanzahlkolli, decimal p_Dokgewicht,string p_Liefbedid, decimal p_Dokliefbedwertow)
	{
		OracleParameter returnParam = null;
		var packageCall = PackageCall("Updatevklieferschein", context);
		// The DateTime arguments are non-nullable and bound as Date, so a caller has to supply
		// both p_Dokdatum and p_Vklfslieferdatum on every update.
		packageCall.AddReturnParam(OracleDbType.Varchar2, out returnParam)
			.AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
			.AddInParam("p_Vklfsid", OracleDbType.Varchar2, p_Vklfsid)
			.AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
			.AddInParam("p_Kunrechntraegerid", OracleDbType.Varchar2, p_Kunrechntraegerid)
			.AddInParam("p_Kzusadrid", OracleDbType.Varchar2, p_Kzusadrid)
			.AddInParam("p_Vkrecgruppeid", OracleDbType.Varchar2, p_Vkrecgruppeid)
			.AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
			.AddInParam("p_Vklfslieferdatum", OracleDbType.Date, p_Vklfslieferdatum)
			.AddInParam("p_Vktransportid", OracleDbType.Varchar2, p_Vktransportid)
			.AddInParam("p_Versmittelid", OracleDbType.Varchar2, p_Versmittelid)
			.AddInParam("p_Zartid", OracleDbType.Varchar2, p_Zartid)
			.AddInParam("p_Fraid1", OracleDbType.Varchar2, p_Fraid1)
			.AddInParam("p_Dokverpackart", OracleDbType.Varchar2, p_Dokverpackart)
			.AddInParam("p_Dokanzahlkolli", OracleDbType.Integer, p_Dokanzahlkolli)
			.AddInParam("p_Dokgewicht", OracleDbType.Decimal, p_Dokgewicht)
			.AddInParam("p_Liefbedid", OracleDbType.Varchar2, p_Liefbedid)
			.AddInParam("p_Dokliefbedwertow", OracleDbType.Decimal, p_Dokliefbedwertow)
;
		// Executes routine "Updatevklieferschein" with the user ID resolved for this context in
		// PackageCall.
		await packageCall.ExecuteAsync();

		// The converted return value is the method's only output, as in every other method of the
		// class.
		return returnParam.AsNullableString();
	}

}
