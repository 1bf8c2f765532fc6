/*
 * Exposes routines of the Oracle package PackWaehrung as async methods that take the caller's
 * DbContext. Each method builds a call through PackageCall, which fixes the package name and
 * attaches the current user's ID. It then binds typed input parameters and awaits ExecuteAsync.
 * Function-style routines also register a return parameter before the inputs, and that value is
 * read as a nullable decimal or string only after execution. The only state the class holds is the
 * injected user resolver, so the caller chooses the context for every call.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	public class PackWaehrung: IPackWaehrung
	{
		/// <summary>
		/// Set once in the constructor and used only in PackageCall to obtain the user ID for each
		/// database call.
		/// </summary>
		protected readonly ICurrentUserResolverService _CurrentUserResolverService;

		#region ctor

		public PackWaehrung(ICurrentUserResolverService currentUserResolverService)
		{
			_CurrentUserResolverService = currentUserResolverService;
		}

		/// <summary>
		/// Every wrapper goes through here. The package name is fixed and only the routine name
		/// varies. The user ID is resolved from the same context each time, so the resolver is
		/// consulted once per package call.
		/// </summary>
		private EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new EfCoreOraclePackageCall("PackWaehrung", name, context, _CurrentUserResolverService.GetUserID(context));

		#endregion

		public async Task ChangehauptwaehrungAsync(DbContext context, string Cwaehrid, string Cfirmaid)
		{
			await PackageCall("Changehauptwaehrung", context)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)

				.ExecuteAsync();
		}

		public async Task<decimal?> ConvertbetragAsync(DbContext context, string p_Firmaid, string p_Waehridfrom, string p_Waehridto, decimal p_Betrag)
		{
			// This empty parameter is replaced through the out argument of AddReturnParam. Its
			// value is read only after ExecuteAsync has been awaited.
			var p_Betrag_result = new OracleParameter();

			await PackageCall("Convertbetrag", context)

				.AddReturnParam(OracleDbType.Number, out p_Betrag_result)
				.AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
				.AddInParam("p_Waehridfrom", OracleDbType.VarChar, p_Waehridfrom)
				.AddInParam("p_Waehridto", OracleDbType.VarChar, p_Waehridto)
				.AddInParam("p_Betrag", OracleDbType.Number, p_Betrag)

				.ExecuteAsync();

			return p_Betrag_result.AsNullableDecimal();
		}

		/// <summary>
		/// Unlike ConvertbetragAsync, the caller supplies both rates and a date rather than a
		/// company ID. The rates arrive as double and are bound to Number parameters.
		/// </summary>
		public async Task<decimal?> ConvertbetragmitvalutaAsync(DbContext context, decimal p_Betrag, string p_Waehridfrom, double p_Kursfrom, string p_Waehridto, double p_Kursto, DateTime p_Datum)
		{
			var p_Betrag_result = new OracleParameter();

			await PackageCall("Convertbetragmitvaluta", context)

				.AddReturnParam(OracleDbType.Number, out p_Betrag_result)
				.AddInParam("p_Betrag", OracleDbType.Number, p_Betrag)
				.AddInParam("p_Waehridfrom", OracleDbType.Char, 14, p_Waehridfrom)
				.AddInParam("p_Kursfrom", OracleDbType.Number, p_Kursfrom)
				.AddInParam("p_Waehridto", OracleDbType.Char, 14, p_Waehridto)
				.AddInParam("p_Kursto", OracleDbType.Number, p_Kursto)
				.AddInParam("p_Datum", OracleDbType.Date, p_Datum)

				.ExecuteAsync();

			return p_Betrag_result.AsNullableDecimal();
		}

		public async Task DetectbadhauptwaehrungAsync(DbContext context, string p_Ckunnummer)
		{
			await PackageCall("Detectbadhauptwaehrung", context)
				.AddInParam("p_Ckunnummer", OracleDbType.Char, p_Ckunnummer)

				.ExecuteAsync();
		}

		/// <summary>
		/// Returns the Char result as a nullable string, so a null database value comes back as
		/// null rather than an empty string.
		/// </summary>
		public async Task<string> GethauptwaehridAsync(DbContext context, string C_Firmaid, string C_Kjahr)
		{
			var result = new OracleParameter();

			await PackageCall("Gethauptwaehrid", context)

				.AddReturnParam(OracleDbType.Char, out result)
				.AddInParam("C_Firmaid", OracleDbType.Char, 3, C_Firmaid)
				.AddInParam("C_Kjahr", OracleDbType.Char, C_Kjahr)

				.ExecuteAsync();

			return result.AsNullableString();
		}

		/// <summary>
		/// Both this method and Getstatistikfaktor2Async call the same routine name,
		/// Getstatistikfaktor, and differ only in their parameter lists. This one sends a currency
		/// ID, company ID and year.
		/// </summary>
		public async Task<decimal?> Getstatistikfaktor1Async(DbContext context, string C_Waehrid, string p_Firmaid, string p_Kjahr)
		{
			var result = new OracleParameter();

			await PackageCall("Getstatistikfaktor", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("C_Waehrid", OracleDbType.Char, 14, C_Waehrid)
				.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
				.AddInParam("p_Kjahr", OracleDbType.Char, 8, p_Kjahr)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// Calls Getstatistikfaktor with a company ID and a rate divisor instead of a currency and
		/// year. Only the parameter set distinguishes it from Getstatistikfaktor1Async.
		/// </summary>
		public async Task<decimal?> Getstatistikfaktor2Async(DbContext context, string C_Firmaid, double N_Kursdivi)
		{
			var result = new OracleParameter();

			await PackageCall("Getstatistikfaktor", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("C_Firmaid", OracleDbType.Char, 3, C_Firmaid)
				.AddInParam("N_Kursdivi", OracleDbType.Number, N_Kursdivi)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// Unlike the other string wrapper, the return value is bound as VarChar. p_Modus is a
		/// decimal sent as Number, and the remaining text inputs are Char, with sizes only on the
		/// IDs.
		/// </summary>
		public async Task<string> GetvaluewaehrungenAsync(DbContext context, string p_Waehrid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
		{
			var result = new OracleParameter();

			await PackageCall("Getvaluewaehrungen", context)

				.AddReturnParam(OracleDbType.VarChar, out result)
				.AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				.AddInParam("p_Feld", OracleDbType.Char, p_Feld)
				.AddInParam("p_Modus", OracleDbType.Number, p_Modus)
				.AddInParam("p_Default", OracleDbType.Char, p_Default)
				.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)

				.ExecuteAsync();

			return result.AsNullableString();
		}

		public async Task<decimal?> GetwaehrkursAsync(DbContext context, string p_Waehrid, DateTime p_Datum)
		{
			var result = new OracleParameter();

			await PackageCall("Getwaehrkurs", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				.AddInParam("p_Datum", OracleDbType.Date, p_Datum)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// Has the same signature and parameter binding as DetectbadhauptwaehrungAsync but calls
		/// the routine Job_Detectbadhauptwaehrung. Swapping the two compiles without error and
		/// silently runs the other routine.
		/// </summary>
		public async Task Job_DetectbadhauptwaehrungAsync(DbContext context, string p_Ckunnummer)
		{
			await PackageCall("Job_Detectbadhauptwaehrung", context)
				.AddInParam("p_Ckunnummer", OracleDbType.Char, p_Ckunnummer)

				.ExecuteAsync();
		}

		/// <summary>
		/// Inwert is required, while Inrundfakt and Art are nullable and are passed through as
		/// given. The result is read as a nullable decimal.
		/// </summary>
		public async Task<decimal?> RundungAsync(DbContext context, decimal Inwert, decimal? Inrundfakt, decimal? Art)
		{
			var result = new OracleParameter();

			await PackageCall("Rundung", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("Inwert", OracleDbType.Number, Inwert)
				.AddInParam("Inrundfakt", OracleDbType.Number, Inrundfakt)
				.AddInParam("Art", OracleDbType.Number, Art)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// Has the same parameter shape as RundungAsync, but calls Rundungdez and names the value
		/// parameter Wert.
		/// </summary>
		public async Task<decimal?> RundungdezAsync(DbContext context, decimal Wert, decimal? Inrundfakt, decimal? Art)
		{
			var result = new OracleParameter();

			await PackageCall("Rundungdez", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("Wert", OracleDbType.Number, Wert)
				.AddInParam("Inrundfakt", OracleDbType.Number, Inrundfakt)
				.AddInParam("Art", OracleDbType.Number, Art)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// The only rounding wrapper that also sends Dezart. The currency and company IDs are bound
		/// as Char of lengths 14 and 3, as elsewhere in this class.
		/// </summary>
		public async Task<decimal?> RundungwaehrAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid, decimal? Dezart)
		{
			var result = new OracleParameter();

			await PackageCall("Rundungwaehr", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("Wert", OracleDbType.Number, Wert)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Art", OracleDbType.Number, Art)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
				.AddInParam("Dezart", OracleDbType.Number, Dezart)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// RundungwaehreinzelekAsync and RundungwaehreinzelvkAsync bind identical parameters and
		/// differ only in the routine name. A wrong choice between them still compiles and runs the
		/// other routine.
		/// </summary>
		public async Task<decimal?> RundungwaehreinzelekAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid)
		{
			var result = new OracleParameter();

			await PackageCall("Rundungwaehreinzelek", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("Wert", OracleDbType.Number, Wert)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Art", OracleDbType.Number, Art)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

		/// <summary>
		/// Mirrors RundungwaehreinzelekAsync parameter for parameter and calls
		/// Rundungwaehreinzelvk.
		/// </summary>
		public async Task<decimal?> RundungwaehreinzelvkAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid)
		{
			var result = new OracleParameter();

			await PackageCall("Rundungwaehreinzelvk", context)

				.AddReturnParam(OracleDbType.Number, out result)
				.AddInParam("Wert", OracleDbType.Number, Wert)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Art", OracleDbType.Number, Art)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)

				.ExecuteAsync();

			return result.AsNullableDecimal();
		}

	}
}
