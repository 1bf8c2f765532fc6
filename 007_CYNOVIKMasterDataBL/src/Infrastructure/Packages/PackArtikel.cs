using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;

using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	/// <summary>
	/// Wraps functions of the database package "PackArtikel". Every method builds a fresh call,
	/// binds its inputs and returns the function result unchanged, so validation and fallback rules
	/// live in the database, not here.
	/// </summary>
	public class PackArtikel : IPackArtikel
	{

		protected readonly ICurrentUserResolverService _CurrentUserResolverService;

		public PackArtikel(
			ICurrentUserResolverService currentUserResolverService
		)
		{
			_CurrentUserResolverService = currentUserResolverService;
		}

		/// <summary>
		/// Every call is built here so the package name and the user ID stay the same for all
		/// methods. The user is resolved from the given context on each call, never cached, so a
		/// call always runs under whoever is current for that context.
		/// </summary>
		private Lib.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall PackageCall(string name, DbContext context)
		{
			// The first string must match the database package name exactly. Renaming it breaks
			// every method in this class at once.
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
			// The quoted parameter names and the Char lengths must match the database function's
			// signature. Renaming a C# parameter is harmless, but changing a quoted name or a
			// length changes what the database receives.
			var returnValue = await PackageCall("Artikeltexte_Gettext", context)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Narttxtnummer", OracleDbType.Integer, null, Narttxtnummer)
						.AddInParam("Csprid", OracleDbType.Char, 3, Csprid)
						.AddInParam("Cspriddef", OracleDbType.Char, 3, Cspriddef)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Lnohtml", OracleDbType.Number, 1, Lnohtml)
						.Execute()
						.GetReturnValueAsString();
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
			// Same inputs as Artikeltexte_Gettext but without the HTML flag. Keep the two bindings
			// aligned when either database signature changes.
			var returnValue = await PackageCall("Artikeltexte_Gettext_Nohtml", context)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Narttxtnummer", OracleDbType.Integer, null, Narttxtnummer)
						.AddInParam("Csprid", OracleDbType.Char, 3, Csprid)
						.AddInParam("Cspriddef", OracleDbType.Char, 3, Cspriddef)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Checkpreis
		/// </summary>
		public async Task<int?> CheckpreisAsync(
			DbContext context,
			string Cartid,
			string Cwaehrid,
			string Cpreisschlid,
			int Npreisebenefrom,
			int Npreisebeneto,
			string Cpreisid,
			DateTime Dbezugdatum,
			string Cfirmaid,
			int Nmitstaffel,
			int Nallepreise)
		{
			// The result type is a nullable int, so a null from the database reaches the caller as
			// null rather than zero. Callers should not read null as a failed check.
			var returnValue = await PackageCall("Checkpreis", context)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Cwaehrid", OracleDbType.Char, 3, Cwaehrid)
						.AddInParam("Cpreisschlid", OracleDbType.Char, 3, Cpreisschlid)
						.AddInParam("Npreisebenefrom", OracleDbType.Number, 38, Npreisebenefrom)
						.AddInParam("Npreisebeneto", OracleDbType.Number, 38, Npreisebeneto)
						.AddInParam("Cpreisid", OracleDbType.Char, 7, Cpreisid)
						.AddInParam("Dbezugdatum", OracleDbType.Date, null, Dbezugdatum)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Nmitstaffel", OracleDbType.Number, 1, Nmitstaffel)
						.AddInParam("Nallepreise", OracleDbType.Number, 1, Nallepreise)
						.Execute()
						.GetReturnValueAsInt32();
			return returnValue;
		}

		/// <summary> Funktion: Clearlagerdaten
		/// </summary>
		public async Task ClearlagerdatenAsync(
			DbContext context)
		{
			// This method takes no input and returns nothing. It uses ExecuteAsync because there
			// is no return value to read.
			await PackageCall("Clearlagerdaten", context)
					.ExecuteAsync();
		}

		/// <summary> Funktion: Convertbetrag
		/// </summary>
		public async Task<decimal?> ConvertbetragAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massidfrom,
			string p_Massidto,
			decimal p_Betrag)
		{
			// Amount conversion takes a source and a target unit for one article within one
			// company. Both unit codes are bound as three-character Char values.
			var returnValue = await PackageCall("Convertbetrag", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massidfrom", OracleDbType.Char, 3, p_Massidfrom)
						.AddInParam("p_Massidto", OracleDbType.Char, 3, p_Massidto)
						.AddInParam("p_Betrag", OracleDbType.Number, 38, p_Betrag)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Convertmenge
		/// </summary>
		public async Task<decimal?> ConvertmengeAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massidfrom,
			string p_Massidto,
			decimal p_Menge)
		{
			// Quantity conversion has the same shape as Convertbetrag. Keep the two in step, since
			// they differ only in the function name and the value parameter.
			var returnValue = await PackageCall("Convertmenge", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massidfrom", OracleDbType.Char, 3, p_Massidfrom)
						.AddInParam("p_Massidto", OracleDbType.Char, 3, p_Massidto)
						.AddInParam("p_Menge", OracleDbType.Number, 38, p_Menge)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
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
			// This method creates a record and returns nothing. Note that the depot ID is bound
			// with 14 characters here, unlike the three-character company and unit codes.
			await PackageCall("Createartlagersummensatz", context)
					.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
					.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
					.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
					.AddInParam("p_Artlagerbjahr", OracleDbType.Char, 8, p_Artlagerbjahr)
					.ExecuteAsync();
		}

		/// <summary> Funktion: Getartikelmassgewichtnetto
		/// </summary>
		public async Task<decimal?> GetartikelmassgewichtnettoAsync(
			DbContext context,
			string Cartid,
			string Cmassid)
		{
			// Passes the article and unit code to the database. Whatever value the function
			// returns, including null, comes back as a nullable decimal.
			var returnValue = await PackageCall("Getartikelmassgewichtnetto", context)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Cmassid", OracleDbType.Char, 3, Cmassid)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartikeltext
		/// </summary>
		public async Task<string> GetartikeltextAsync(
			DbContext context,
			string p_Artid,
			int p_Arttxtnummer,
			string p_Sprid,
			string p_Defaultsprid,
			string p_Firmaid,
			string p_Kunid,
			string p_Liefid)
		{
			// Unlike Artikeltexte_Gettext, this call also takes customer and supplier IDs, each
			// bound as 14-character Char values.
			var returnValue = await PackageCall("Getartikeltext", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Arttxtnummer", OracleDbType.Integer, null, p_Arttxtnummer)
						.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
						.AddInParam("p_Defaultsprid", OracleDbType.Char, 3, p_Defaultsprid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
						.AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Getartikelzusatzfeldnum
		/// </summary>
		public async Task<decimal?> GetartikelzusatzfeldnumAsync(
			DbContext context,
			string p_Artid,
			string p_Zusfelddefid)
		{
			// The additional-field definition ID is three characters long. A null result comes
			// back as a null decimal.
			var returnValue = await PackageCall("Getartikelzusatzfeldnum", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Zusfelddefid", OracleDbType.Char, 3, p_Zusfelddefid)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getartklacolor
		/// </summary>
		public async Task<int?> GetartklacolorAsync(
			DbContext context,
			string p_Artid,
			string p_Kladefid)
		{
			// The result is read as a nullable Int32, so a null from the database stays null.
			var returnValue = await PackageCall("Getartklacolor", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Kladefid", OracleDbType.Char, 3, p_Kladefid)
						.Execute()
						.GetReturnValueAsInt32();
			return returnValue;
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
			// The Getartlagsummen variants 1, 3, 21 and 23 take the same inputs including
			// p_Stplid, while 2 and 22 omit it. Check which variant you call before copying a
			// binding between them.
			var returnValue = await PackageCall("Getartlagsummen1", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			// This variant has no p_Stplid, so its parameter list is one shorter than
			// Getartlagsummen1.
			var returnValue = await PackageCall("Getartlagsummen2", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			var returnValue = await PackageCall("Getartlagsummen3", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			var returnValue = await PackageCall("Getartlagsummen21", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			// Like Getartlagsummen2, this variant has no p_Stplid.
			var returnValue = await PackageCall("Getartlagsummen22", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			var returnValue = await PackageCall("Getartlagsummen23", context)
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
						.Execute()
						.GetReturnValueAsDecimal();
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
			// p_Dokart is the only nullable numeric input in this class, so null can be passed
			// through to the database. The three unit codes are bound with 10 characters, not the
			// three used for unit IDs elsewhere.
			var returnValue = await PackageCall("Getartmassidalternativfromkode", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Dokart", OracleDbType.Number, 38, p_Dokart)
						.AddInParam("p_Masskode1", OracleDbType.Char, 10, p_Masskode1)
						.AddInParam("p_Masskode2", OracleDbType.Char, 10, p_Masskode2)
						.AddInParam("p_Masskode3", OracleDbType.Char, 10, p_Masskode3)
						.Execute()
						.GetReturnValueAsString();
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
			// Takes both a unit ID and a packaging unit ID, each three characters long.
			// Getbewvolumen uses the same binding.
			var returnValue = await PackageCall("Getbewgewichtnetto", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Massidvpk1", OracleDbType.Char, 3, p_Massidvpk1)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getbewvolumen
		/// </summary>
		public async Task<decimal?> GetbewvolumenAsync(
			DbContext context,
			string p_Artid,
			string p_Massid,
			string p_Massidvpk1)
		{
			var returnValue = await PackageCall("Getbewvolumen", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Massidvpk1", OracleDbType.Char, 3, p_Massidvpk1)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Geteinheitenverpackung
		/// </summary>
		public async Task<decimal?> GeteinheitenverpackungAsync(
			DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Massid,
			string p_Depotid)
		{
			// This call is scoped by article, article matrix, unit and depot together.
			var returnValue = await PackageCall("Geteinheitenverpackung", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Artmatrixid", OracleDbType.Char, 3, p_Artmatrixid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Gethauptlieferantid
		/// </summary>
		public async Task<string> GethauptlieferantidAsync(
			DbContext context,
			string p_Artid,
			string p_Firmaid)
		{
			// Returns the ID as a string. If the function finds no supplier, a null comes back
			// unchanged.
			var returnValue = await PackageCall("Gethauptlieferantid", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Gethauptmasseinheitbetrag
		/// </summary>
		public async Task<decimal?> GethauptmasseinheitbetragAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Betrag)
		{
			// The Gethauptmasseinheit and Getmasseinheit methods share one binding shape: company,
			// article, unit and value. Only the function name and the name of the value parameter
			// differ.
			var returnValue = await PackageCall("Gethauptmasseinheitbetrag", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Betrag", OracleDbType.Number, 38, p_Betrag)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Gethauptmasseinheitmenge
		/// </summary>
		public async Task<decimal?> GethauptmasseinheitmengeAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Menge)
		{
			var returnValue = await PackageCall("Gethauptmasseinheitmenge", context)
					.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
					.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
					.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
					.AddInParam("p_Menge", OracleDbType.Number, 38, p_Menge)
					.Execute()
					.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getintraartbewegung
		/// </summary>
		public async Task<decimal?> GetintraartbewegungAsync(
			DbContext context,
			string Cfirmaid,
			string Cartid)
		{
			var returnValue = await PackageCall("Getintraartbewegung", context)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getkontoidatde
		/// </summary>
		public async Task<string> GetkontoidatdeAsync(
			DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cmwstid,
			decimal Ndokart)
		{
			// Ndokart is a decimal bound as a Number with 38 digits of precision.
			var returnValue = await PackageCall("Getkontoidatde", context)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Cmwstid", OracleDbType.Char, 3, Cmwstid)
						.AddInParam("Ndokart", OracleDbType.Number, 38, Ndokart)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Getlieferantbezeichnung
		/// </summary>
		public async Task<string> GetlieferantbezeichnungAsync(
			DbContext context,
			string p_Liefid,
			string p_Firmaid)
		{
			var returnValue = await PackageCall("Getlieferantbezeichnung", context)
						.AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Getmasseinheitbetrag
		/// </summary>
		public async Task<decimal?> GetmasseinheitbetragAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Betrag)
		{
			var returnValue = await PackageCall("Getmasseinheitbetrag", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Betrag", OracleDbType.Number, 38, p_Betrag)
						.Execute()
						.GetReturnValueAsDecimal();
			return returnValue;
		}

		/// <summary> Funktion: Getmasseinheitmenge
		/// </summary>
		public async Task<decimal?> GetmasseinheitmengeAsync(
			DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Menge)
		{
			var returnValue = await PackageCall("Getmasseinheitmenge", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Massid", OracleDbType.Char, 3, p_Massid)
						.AddInParam("p_Menge", OracleDbType.Number, 38, p_Menge)
						.Execute()
						.GetReturnValueAsDecimal();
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
			// p_Fakschabid is bound with four characters, which is the only four-character binding
			// in this class. The address IDs are each bound with 14 characters.
			var returnValue = await PackageCall("Getmwstid1", context)
						.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
						.AddInParam("p_Kunrechntraegerid", OracleDbType.Char, 14, p_Kunrechntraegerid)
						.AddInParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid)
						.AddInParam("p_Projektkzusadrid", OracleDbType.Char, 14, p_Projektkzusadrid)
						.AddInParam("p_Korradrid", OracleDbType.Char, 14, p_Korradrid)
						.AddInParam("p_Regid", OracleDbType.Char, 14, p_Regid)
						.AddInParam("p_Fakschabid", OracleDbType.Char, 4, p_Fakschabid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}

		/// <summary> Funktion: Getmwstid2
		/// </summary>
		public async Task<string> Getmwstid2Async(
			DbContext context,
			string Cfirmaid,
			string Cartid)
		{
			// The shortest tax-code lookup, taking only company and article. Getmwstid3
			// additionally passes an article tax ID.
			var returnValue = await PackageCall("Getmwstid2", context)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.Execute()
						.GetReturnValueAsString(); 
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
			var returnValue = await PackageCall("Getmwstid3", context)
						.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
						.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
						.AddInParam("Cartmwstid", OracleDbType.Char, 3, Cartmwstid)
						.Execute()
						.GetReturnValueAsString();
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
			// p_Default is bound as a single character, so only its first character is meaningful
			// to the database.
			var returnValue = await PackageCall("Getvaluearteigwert", context)
						.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
						.AddInParam("p_Eigid", OracleDbType.Char, 3, p_Eigid)
						.AddInParam("p_Default", OracleDbType.Char, 1, p_Default)
						.AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
						.Execute()
						.GetReturnValueAsString();
			return returnValue;
		}
	}
}
