/*
 * Exposes functions of the Oracle package PackArtikel as async C# methods. They cover article
 * texts, stock totals, measure and weight lookups, tax ids and article property values. Every
 * method follows the same path: PackageCall builds a new call object for one package function, a
 * return parameter is registered if the function yields a value, input parameters are chained with
 * fixed Oracle types and sizes, ExecuteAsync is awaited, and the return parameter is read and
 * converted. The only state kept between calls is the injected user resolver. The caller supplies
 * the DbContext on each call, and the database work runs through it.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;

using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	public partial class PackArtikel : IPackArtikel
	{

		/// <summary>
		/// Injected once and kept for the object's lifetime. PackageCall asks it for a user id on
		/// every invocation and passes the context of that call, so one instance can serve
		/// different contexts.
		/// </summary>
		protected readonly ICurrentUserResolverService _CurrentUserResolverService;

		/// <summary>
		/// Only stores the resolver; nothing is called on it until a package method runs.
		/// </summary>
		public PackArtikel(
			ICurrentUserResolverService currentUserResolverService
		)
		{
			_CurrentUserResolverService = currentUserResolverService;
		}

		/// <summary>
		/// Creates a fresh call object for one function of the package PackArtikel, so no
		/// parameters or results are shared between method calls. The name must match the database
		/// function's name exactly as written, for example "Getmwstid2".
		/// </summary>
		private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
		{
			// The user id is resolved here, before any parameters are added, using the same
			// context that will run the call.
			return new EfCoreOraclePackageCall(
				"PackArtikel",
				name,
				context,
				_CurrentUserResolverService.GetUserID(context)
			);
		}

		/// <summary> Funktion: Artikeltexte_Gettext
		/// </summary>
		public async Task<string> Artikeltexte_GettextAsync(
			DbContext context,
			string Cartid,
			int Narttxtnummer,
			string Csprid,
			string Cspriddef,
			string Cfirmaid,
			bool? Lnohtml)
		{
			// The return parameter is registered first, ahead of the inputs, and its out variable
			// is bound here so it can be read after the chain completes. Lnohtml is a nullable
			// bool sent as a Number of size 1. Cartid is Char 14, the three language and company
			// ids are Char 3, and Narttxtnummer is an Integer with no size.
			await PackageCall("Artikeltexte_Gettext", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Narttxtnummer", OracleDbType.Integer, null, Narttxtnummer)
						.AddInParam("Csprid", OracleDbType.Char, 3, Csprid)
						.AddInParam("Cspriddef", OracleDbType.Char, 3, Cspriddef)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Lnohtml", OracleDbType.Number, 1, Lnohtml)
						.ExecuteAsync();
						// Read only after ExecuteAsync has been awaited, when the function has
						// run, then converted with AsNullableString and returned unchanged.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}

		/// <summary> Funktion: Artikeltexte_Gettext_Nohtml
		/// </summary>
		public async Task<string> Artikeltexte_Gettext_NohtmlAsync(
			DbContext context,
			string Cartid,
			int Narttxtnummer,
			string Csprid,
			string Cspriddef,
			string Cfirmaid)
		{
			// Same chain and sizes as Artikeltexte_GettextAsync, but without the Lnohtml input, so
			// five inputs reach the function.
			await PackageCall("Artikeltexte_Gettext_Nohtml", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Narttxtnummer", OracleDbType.Integer, null, Narttxtnummer)
						.AddInParam("Csprid", OracleDbType.Char, 3, Csprid)
						.AddInParam("Cspriddef", OracleDbType.Char, 3, Cspriddef)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.ExecuteAsync();
						// Converted the same way as in Artikeltexte_GettextAsync, after the await.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}

		/// <summary> Funktion: Clearlagerdaten
		/// </summary>
		public async Task ClearlagerdatenAsync(
			DbContext context)
		{
			// No inputs and no return parameter, so only the package name, function name and user
			// id from PackageCall reach the database. The Task completes when ExecuteAsync does,
			// and any failure surfaces to the caller through the await.
			await PackageCall("Clearlagerdaten", context)
					.ExecuteAsync();
		}

		/// <summary> Funktion: Createartlagersummensatz
		/// </summary>
		public async Task CreateartlagersummensatzAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Depotid,
			string p_Artlagerbjahr)
		{
			// No return parameter is added, so completion is the only result. The depot id uses
			// size 14 like the article id, and p_Artlagerbjahr is a Char of size 8.
			await PackageCall("Createartlagersummensatz", context)
					.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
					.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
					.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
					.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
					.ExecuteAsync();
		}

		/// <summary> Funktion: Getartlagsummen1
		/// </summary>
		public async Task<decimal?> Getartlagsummen1Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Eleven inputs in fixed order, with p_Stplid (Char 14) between p_Artlagerstellplatz
			// and p_Artlagerjahr. The three int values go as Integer without size, and p_Summenart
			// is the only decimal input, sent as a Number of size 38. The return parameter is a
			// Number.
			await PackageCall("Getartlagsummen1", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Converted with AsNullableDecimal to match the Task<decimal?> return
						// type.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartlagsummen2
		/// </summary>
		public async Task<decimal?> Getartlagsummen2Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Same chain as Getartlagsummen1Async minus p_Stplid, so ten inputs. The remaining
			// order and sizes are unchanged.
			await PackageCall("Getartlagsummen2", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Read after the await and converted to decimal?, as in the other total
						// lookups.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartlagsummen3
		/// </summary>
		public async Task<decimal?> Getartlagsummen3Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Parameter list, types and sizes are identical to Getartlagsummen1Async; only the
			// function name passed to PackageCall differs, so which total comes back depends on
			// the database function.
			await PackageCall("Getartlagsummen3", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Same conversion as the other Getartlagsummen methods.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartlagsummen21
		/// </summary>
		public async Task<decimal?> Getartlagsummen21Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Identical chain to Getartlagsummen1Async and Getartlagsummen3Async, eleven inputs
			// including p_Stplid; only the function name differs.
			await PackageCall("Getartlagsummen21", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Read after the call completes and returned as decimal?.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartlagsummen22
		/// </summary>
		public async Task<decimal?> Getartlagsummen22Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Mirrors Getartlagsummen2Async: ten inputs without p_Stplid, in the same order, under
			// a different function name.
			await PackageCall("Getartlagsummen22", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Converted to decimal? after ExecuteAsync.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}


		/// <summary> Funktion: Getartlagsummen23
		/// </summary>
		public async Task<decimal?> Getartlagsummen23Async(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart)
		{
			// Eleven inputs including p_Stplid, the same chain as Getartlagsummen1Async, under its
			// own function name.
			await PackageCall("Getartlagsummen23", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
						.AddInParam("p_Artlagerstellplatz", OracleDbType.Char, 3, p_Artlagerstellplatz)
						.AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
						.AddInParam("p_Artlagerjahr", OracleDbType.Integer, null, p_Artlagerjahr)
						.AddInParam("p_Artlagermonat", OracleDbType.Integer, null, p_Artlagermonat)
						.AddInParam("p_Artlagerkw", OracleDbType.Integer, null, p_Artlagerkw)
						.AddInParam("p_Summenart", OracleDbType.Number, 38, p_Summenart)
						.ExecuteAsync();
						// Returned as decimal? after the awaited call.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartmassidalternativfromkode
		/// </summary>
		public async Task<string> GetartmassidalternativfromkodeAsync(
			DbContext context,
			string p_Artid,
			decimal? p_Dokart,
			string p_Masskode1,
			string p_Masskode2,
			string p_Masskode3)
		{
			// p_Dokart is a nullable decimal sent as a Number of size 38, so a missing document
			// type can be passed as null. The three Masskode values are Char of size 10, wider
			// than the 3-character ids used elsewhere. The result is a VarChar.
			await PackageCall("Getartmassidalternativfromkode", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Dokart", OracleDbType.Number, 38, p_Dokart)
						.AddInParam("p_Masskode1", OracleDbType.Char, 10, p_Masskode1)
						.AddInParam("p_Masskode2", OracleDbType.Char, 10, p_Masskode2)
						.AddInParam("p_Masskode3", OracleDbType.Char, 10, p_Masskode3)
						.ExecuteAsync();
						// Converted with AsNullableString once the function has run.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}

		/// <summary> Funktion: Getbewgewichtnetto
		/// </summary>
		public async Task<decimal?> GetbewgewichtnettoAsync(
			DbContext context,
			string p_Artid,
			string p_Massid,
			string p_Massidvpk1)
		{
			// Takes the article id (Char 14) and two Char 3 ids. The Number return is read after
			// execution.
			await PackageCall("Getbewgewichtnetto", context).AddReturnParam(OracleDbType.Number, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Massidvpk1", OracleDbType.Char, 3, p_Massidvpk1)
						.ExecuteAsync();
						// Converted to decimal? for the Task<decimal?> return type.
						var returnValue = returnParam.AsNullableDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getmwstid1
		/// </summary>
		public async Task<string> Getmwstid1Async(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Kunid,
			string p_Kunrechntraegerid,
			string p_Kzusadrid,
			string p_Projektkzusadrid,
			string p_Korradrid,
			string p_Regid,
			string p_Fakschabid)
		{
			// Nine inputs: the company id (Char 3), seven Char 14 ids and p_Fakschabid of size 4,
			// which is the only size-4 parameter in this class. The order must match the
			// function's parameter list.
			await PackageCall("Getmwstid1", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
						.AddInParam("p_Kunrechntraegerid", OracleDbType.Char, 14, p_Kunrechntraegerid)
						.AddInParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid)
						.AddInParam("p_Projektkzusadrid", OracleDbType.Char, 14, p_Projektkzusadrid)
						.AddInParam("p_Korradrid", OracleDbType.Char, 14, p_Korradrid)
						.AddInParam("p_Regid", OracleDbType.Char, 14, p_Regid)
						.AddInParam("p_Fakschabid", OracleDbType.Char, 4, p_Fakschabid)
						.ExecuteAsync();
						// Converted with AsNullableString after the call.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}

		/// <summary> Funktion: Getmwstid2
		/// </summary>
		public async Task<string> Getmwstid2Async(
			DbContext context,
			string Cfirmaid,
			string Cartid)
		{
			// Two-input form with only the company and article id. Parameter names use the C
			// prefix rather than p_ and are passed to the package exactly as written.
			await PackageCall("Getmwstid2", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.ExecuteAsync();
						// Read after ExecuteAsync and returned as string.
						var returnValue = returnParam.AsNullableString(); 
			return returnValue;
		}

		/// <summary> Funktion: Getmwstid3
		/// </summary>
		public async Task<string> Getmwstid3Async(
			DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cartmwstid)
		{
			// Adds Cartmwstid (Char 3) after the two inputs of Getmwstid2Async; otherwise the
			// chain is the same.
			await PackageCall("Getmwstid3", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Cartmwstid", OracleDbType.Char, 3, Cartmwstid)
						.ExecuteAsync();
						// Converted with AsNullableString once the function has run.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}

		/// <summary> Funktion: Getvaluearteigwert
		/// </summary>
		public async Task<string> GetvaluearteigwertAsync(
			DbContext context,
			string p_Artid,
			string p_Eigid,
			string p_Default,
			string p_Sprid)
		{
			// p_Default is a Char of size 1. The article id is size 14, and the property and
			// language ids are size 3. The result comes back as a VarChar.
			await PackageCall("Getvaluearteigwert", context).AddReturnParam(OracleDbType.VarChar, out var returnParam)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Eigid", OracleDbType.Char, 3, p_Eigid)
						.AddInParam("p_Default", OracleDbType.Char, 1, p_Default)
						.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
						.ExecuteAsync();
						// Read after the awaited call and returned to the caller unchanged.
						var returnValue = returnParam.AsNullableString();
			return returnValue;
		}
	}
}
