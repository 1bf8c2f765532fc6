using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
#nullable enable

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackPreise: IPackPreise
    {
        /// <summary>
        /// Kept so the user is resolved per call from the context given, not once at construction.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
		public PackPreise(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Every call is bound to the package "PackPreise" and carries the user ID resolved from
        /// the same context, so each procedure runs on behalf of the current user; passing a
        /// different context here also changes whose ID is sent.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name,  DbContext context)
        {
return new EfCoreOraclePackageCall("PackPreise",name, context,_CurrentUserResolverService.GetUserID(context));
        }

		/// <summary>
		/// Applies up to five stacked discounts to p_Betrag inside the database and returns the
		/// result; the return parameter must be added before the in parameters because the call
		/// binds them in this order.
		/// </summary>
		public async Task<decimal?> AbzugrabatteAsync(DbContext context, decimal p_Betrag, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5)
			 {
				 var result = await PackageCall("Abzugrabatte", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Betrag", OracleDbType.Decimal, p_Betrag)
				 .AddInParam("p_Rabatt1", OracleDbType.Decimal, p_Rabatt1)
				 .AddInParam("p_Rabatt2", OracleDbType.Decimal, p_Rabatt2)
				 .AddInParam("p_Rabatt3", OracleDbType.Decimal, p_Rabatt3)
				 .AddInParam("p_Rabatt4", OracleDbType.Decimal, p_Rabatt4)
				 .AddInParam("p_Rabatt5", OracleDbType.Decimal, p_Rabatt5)
				  .ExecuteAsync().ConfigureAwait(false);
				 // Null when the package function returns no value, so callers must handle a
				 // missing amount.
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Recalculates prices that depend on the price Cpreisid; both flags are nullable and
		/// passed through as given, so null reaches the package unchanged.
		/// </summary>
		public async Task BerechneabhaengigkeitenAsync(DbContext context, string Cpreisid, decimal? Nrekursiv, decimal? p_Recalcabhpreise)
			 {
				  // Unlike the value-returning calls, this await does not use
				  // ConfigureAwait(false), so the continuation resumes on the captured context.
				  await  PackageCall("Berechneabhaengigkeiten", context)
				 .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
				 .AddInParam("Nrekursiv", OracleDbType.Decimal, Nrekursiv)
				 .AddInParam("p_Recalcabhpreise", OracleDbType.Decimal, p_Recalcabhpreise)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// Returns the package's verdict on whether deriving this price from the "preisvon" key,
		/// currency and level would form a cycle; both date bounds are sent as text, so their
		/// format must match what the package parses.
		/// </summary>
		public async Task<decimal?> CheckrekursionAsync(DbContext context, string Cfirmaid, string Cartid, string Cpreisschlid, string Cwaehrid, int Npreisebene, string Cpreisvonpreisschlid, string Cpreisvonwaehrid, int Npreisvonpreisebene, string Cpreisdatumvon, string Cpreisdatumbis)
			 {
				 var result = await PackageCall("Checkrekursion", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cpreisschlid", OracleDbType.Char, 14, Cpreisschlid)
				 .AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				 .AddInParam("Npreisebene", OracleDbType.Int32, Npreisebene)
				 .AddInParam("Cpreisvonpreisschlid", OracleDbType.Char, 14, Cpreisvonpreisschlid)
				 .AddInParam("Cpreisvonwaehrid", OracleDbType.Char, 14, Cpreisvonwaehrid)
				 .AddInParam("Npreisvonpreisebene", OracleDbType.Int32, Npreisvonpreisebene)
				 .AddInParam("Cpreisdatumvon", OracleDbType.Char, Cpreisdatumvon)
				 .AddInParam("Cpreisdatumbis", OracleDbType.Char, Cpreisdatumbis)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Copies dependent prices of an article for a new validity range; the dates arrive as
		/// strings but are bound as OracleDbType.Date, so they must be convertible by the provider.
		/// </summary>
		public async Task DuplizierenabhaengigkeitenAsync(DbContext context, string p_Artid, string p_Preisschlid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv)
			 {
				  await  PackageCall("Duplizierenabhaengigkeiten", context)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisebene", OracleDbType.Decimal, p_Preisebene)
				 .AddInParam("p_Bezugsdatum", OracleDbType.Date, p_Bezugsdatum)
				 .AddInParam("p_Preisdatumvon", OracleDbType.Date, p_Preisdatumvon)
				 .AddInParam("p_Preisdatumbis", OracleDbType.Date, p_Preisdatumbis)
				 .AddInParam("Nrekursiv", OracleDbType.Decimal, Nrekursiv)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// Same shape as DuplizierenabhaengigkeitenAsync but keyed by supplier (p_Liefid) instead
		/// of price key.
		/// </summary>
		public async Task DuplizierenliefabhpreiseAsync(DbContext context, string p_Artid, string p_Liefid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv)
			 {
				  await  PackageCall("Duplizierenliefabhpreise", context)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisebene", OracleDbType.Decimal, p_Preisebene)
				 .AddInParam("p_Bezugsdatum", OracleDbType.Date, p_Bezugsdatum)
				 .AddInParam("p_Preisdatumvon", OracleDbType.Date, p_Preisdatumvon)
				 .AddInParam("p_Preisdatumbis", OracleDbType.Date, p_Preisdatumbis)
				 .AddInParam("Nrekursiv", OracleDbType.Decimal, Nrekursiv)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// p_Vorhpreueberschr is an int sent as a decimal flag; the package decides whether
		/// existing prices are overwritten.
		/// </summary>
		public async Task DuplizierenpreiseAsync(DbContext context, string p_Artid, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, int p_Vorhpreueberschr)
			 {
				  await  PackageCall("Duplizierenpreise", context)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Bezugsdatum", OracleDbType.Date, p_Bezugsdatum)
				 .AddInParam("p_Preisdatumvon", OracleDbType.Date, p_Preisdatumvon)
				 .AddInParam("p_Preisdatumbis", OracleDbType.Date, p_Preisdatumbis)
				 .AddInParam("p_Vorhpreueberschr", OracleDbType.Decimal, p_Vorhpreueberschr)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// The discounts arrive as double and are bound as Decimal, so values that are not exact in
		/// binary floating point are converted on the way in.
		/// </summary>
		public async Task GeneratetempartikelpreiseAsync(DbContext context, string Cpreisid, string Crepkode, decimal Npreisbetrag, double Nrabatt1, double Nrabatt2, double Nrabatt3, double Nrabatt4, double Nrabatt5, decimal Nrekursiv, decimal p_Recalcabhpreise, decimal p_Aufruf, string Cnewdatefrom, string Cnewdateto)
			 {
				  await  PackageCall("Generatetempartikelpreise", context)
				 .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
				 .AddInParam("Crepkode", OracleDbType.Char, Crepkode)
				 .AddInParam("Npreisbetrag", OracleDbType.Decimal, Npreisbetrag)
				 .AddInParam("Nrabatt1", OracleDbType.Decimal, Nrabatt1)
				 .AddInParam("Nrabatt2", OracleDbType.Decimal, Nrabatt2)
				 .AddInParam("Nrabatt3", OracleDbType.Decimal, Nrabatt3)
				 .AddInParam("Nrabatt4", OracleDbType.Decimal, Nrabatt4)
				 .AddInParam("Nrabatt5", OracleDbType.Decimal, Nrabatt5)
				 .AddInParam("Nrekursiv", OracleDbType.Decimal, Nrekursiv)
				 .AddInParam("p_Recalcabhpreise", OracleDbType.Decimal, p_Recalcabhpreise)
				 .AddInParam("p_Aufruf", OracleDbType.Decimal, p_Aufruf)
				 .AddInParam("Cnewdatefrom", OracleDbType.Char, Cnewdatefrom)
				 .AddInParam("Cnewdateto", OracleDbType.Char, Cnewdateto)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// Returns the 14 character ID of the dependency matching the given "preisvon" keys; as a
		/// CHAR result it may carry trailing padding, and null when none is found.
		/// </summary>
		public async Task<string> GetabhaengigkeitAsync(DbContext context, string Cfirmaid, string Cartid, string Cpreisvonpreisschlid, string Cpreisvonliefid, string Cpreisvonwaehrid, int Npreisvonpreisebene, double Npreisvonabmenge, string Cpreisdatumvon, string Cpreisdatumbis)
			 {
				 var result = await PackageCall("Getabhaengigkeit", context)
				 .AddReturnParam("", OracleDbType.Char, 14)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cpreisvonpreisschlid", OracleDbType.Char, 14, Cpreisvonpreisschlid)
				 .AddInParam("Cpreisvonliefid", OracleDbType.Char, 14, Cpreisvonliefid)
				 .AddInParam("Cpreisvonwaehrid", OracleDbType.Char, 14, Cpreisvonwaehrid)
				 .AddInParam("Npreisvonpreisebene", OracleDbType.Int32, Npreisvonpreisebene)
				 .AddInParam("Npreisvonabmenge", OracleDbType.Decimal, Npreisvonabmenge)
				 .AddInParam("Cpreisdatumvon", OracleDbType.Char, Cpreisdatumvon)
				 .AddInParam("Cpreisdatumbis", OracleDbType.Char, Cpreisdatumbis)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<string>();
			 }
		/// <summary>
		/// Nabhpreisebene and Nabmenge are nullable, so null is sent when the caller has no level
		/// or quantity.
		/// </summary>
		public async Task<decimal?> GetabhartikelpreisAsync(DbContext context, string Cartid, string Cabhpreisschlid, int? Nabhpreisebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge)
			 {
				 var result = await PackageCall("Getabhartikelpreis", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
				 .AddInParam("Nabhpreisebene", OracleDbType.Int32, Nabhpreisebene)
				 .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
				 .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Calls "Getabhartikelpreis2"; the method name adds an underscore that the package name
		/// lacks, so searching by one name will not find the other.
		/// </summary>
		public async Task<decimal?> Getabhartikelpreis_2Async(DbContext context, string Cartid, string Cabhpreisschlid, int? Nabhpreisebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge, bool? Ninkmwst)
			 {
				 var result = await PackageCall("Getabhartikelpreis2", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
				 .AddInParam("Nabhpreisebene", OracleDbType.Int32, Nabhpreisebene)
				 .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
				 .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
				 .AddInParam("Ninkmwst", OracleDbType.Decimal, Ninkmwst)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Reads a dependent price and also reports which price row supplied it (Cpreisid), the
		/// level used and whether VAT is included.
		/// </summary>
		public async Task<(decimal? ReturnValue, string Cpreisid, int? Nebene, int? NabhpreisebeneOut, bool? NinkmwstOut)> Getabhpreis1Async(DbContext context, string Cartid, string Cabhpreisschlid, int? Nebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge)
			 {
				 var result = await PackageCall("Getabhpreis1", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
				 .AddInOutParam("Nebene", OracleDbType.Int32, Nebene)
				 .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
				 .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
				 .AddOutParam("Cpreisid", OracleDbType.Char, 14)
				 .AddOutParam("Nabhpreisebene", OracleDbType.Int32, 0)
				 .AddOutParam("Ninkmwst", OracleDbType.Int32, 0)
				  .ExecuteAsync().ConfigureAwait(false);
				 // Out values are read once into this dictionary after ExecuteAsync; the indexer
				 // lookups below depend on the exact parameter names registered above, so renaming
				 // a parameter in the chain must be mirrored here.
				 var outParams = result.GetOutValues();
				 // Ninkmwst is read through GetBooleanParameterValue, while Getabhpreis2 and
				 // Getabhpreis3 cast the same Int32 out value straight to bool?; keep this in mind
				 // before copying either line into the other method.
				 return (result.GetReturnValue<decimal?>(), (string)outParams["Cpreisid"], result.GetInOutValueOrDefault<int?>("Nebene", outParams), (int?)outParams["Nabhpreisebene"], result.GetBooleanParameterValue(outParams, "Ninkmwst"));
			 }
		public async Task<(decimal? ReturnValue, string Cpreisid, int? Nebene, int? NabhpreisebeneOut, bool? NinkmwstOut, bool? NpreisunterverkaufOut)> Getabhpreis2Async(DbContext context, string Cartid, string Cabhpreisschlid, int? Nebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge)
			 {
				 var result = await PackageCall("Getabhpreis2", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
				 .AddInOutParam("Nebene", OracleDbType.Int32, Nebene)
				 .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
				 .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
				 .AddOutParam("Cpreisid", OracleDbType.Char, 14)
				 .AddOutParam("Nabhpreisebene", OracleDbType.Int32, 0)
				 .AddOutParam("Ninkmwst", OracleDbType.Int32, 0)
				 .AddOutParam("Npreisunterverkauf", OracleDbType.Int32, 0)
				  .ExecuteAsync().ConfigureAwait(false);
				 var outParams = result.GetOutValues();
				 // The returned Nebene is the in/out value after the call, falling back through
				 // GetInOutValueOrDefault, so callers get the level the package actually used
				 // rather than the one they passed in.
				 return (result.GetReturnValue<decimal?>(), (string)outParams["Cpreisid"], result.GetInOutValueOrDefault<int?>("Nebene", outParams), (int?)outParams["Nabhpreisebene"], (bool?)outParams["Ninkmwst"], (bool?)outParams["Npreisunterverkauf"]);
			 }
		public async Task<(decimal? ReturnValue, string Cpreisid, int? Nebene, int? NabhpreisebeneOut, bool? NinkmwstOut, bool? NpreisunterverkaufOut, string CpreisdesunterverkaufsOut)> Getabhpreis3Async(DbContext context, string Cartid, string Cabhpreisschlid, int? Nebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge)
			 {
				 var result = await PackageCall("Getabhpreis3", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				 .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
				 .AddInOutParam("Nebene", OracleDbType.Int32, Nebene)
				 .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
				 .AddInParam("Cfirmaid", OracleDbType.Char, 14, Cfirmaid)
				 .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
				 .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
				 .AddOutParam("Cpreisid", OracleDbType.Char, 14)
				 .AddOutParam("Nabhpreisebene", OracleDbType.Int32, 0)
				 .AddOutParam("Ninkmwst", OracleDbType.Int32, 0)
				 .AddOutParam("Npreisunterverkauf", OracleDbType.Int32, 0)
				 .AddOutParam("Cpreisdesunterverkaufs", OracleDbType.Char, 14)
				  .ExecuteAsync().ConfigureAwait(false);
				 var outParams = result.GetOutValues();
				 // Tuple order follows the out parameters above; Cpreisdesunterverkaufs is the
				 // only addition over Getabhpreis2, so consumers can switch between the two by
				 // ignoring the last element.
				 return (result.GetReturnValue<decimal?>(), (string)outParams["Cpreisid"], result.GetInOutValueOrDefault<int?>("Nebene", outParams), (int?)outParams["Nabhpreisebene"], (bool?)outParams["Ninkmwst"], (bool?)outParams["Npreisunterverkauf"], (string)outParams["Cpreisdesunterverkaufs"]);
			 }
		/// <summary>
		/// Computes a price derived from two other price keys; the package writes the result only
		/// to the out parameter Npreisbetrag, as there is no return value.
		/// </summary>
		public async Task<(decimal? Npreisbetrag, decimal? Naufruf)> GetabhpreiseAsync(DbContext context, string Cpreisid, decimal Npreisorg, decimal? Naufruf, string Cpreisschlid1, string Cpreisschlid2, decimal Npreisabh1, decimal Npreisabh2)
			 {
				 var result = await PackageCall("Getabhpreise", context)
				 .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
				 .AddInParam("Npreisorg", OracleDbType.Decimal, Npreisorg)
				 .AddInOutParam("Naufruf", OracleDbType.Decimal, Naufruf)
				 .AddInParam("Cpreisschlid1", OracleDbType.Char, 14, Cpreisschlid1)
				 .AddInParam("Cpreisschlid2", OracleDbType.Char, 14, Cpreisschlid2)
				 .AddInParam("Npreisabh1", OracleDbType.Decimal, Npreisabh1)
				 .AddInParam("Npreisabh2", OracleDbType.Decimal, Npreisabh2)
				 .AddOutParam("Npreisbetrag", OracleDbType.Decimal, 0)
				  .ExecuteAsync().ConfigureAwait(false);
				 var outParams = result.GetOutValues();
				 // Naufruf is passed in and handed back, so the package can change it during the
				 // call; callers must use the returned value and not their original argument.
				 return ((decimal?)outParams["Npreisbetrag"], result.GetInOutValueOrDefault<decimal?>("Naufruf", outParams));
			 }
		/// <summary>
		/// Returns the ID of the current price, taking quantity steps into account, for the given
		/// date.
		/// </summary>
		public async Task<string> GetaktpreismitstaffelAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, int? p_Preisebene, string p_Preisdatum)
			 {
				 var result = await PackageCall("Getaktpreismitstaffel", context)
				 .AddReturnParam("", OracleDbType.Char, 14)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisebene", OracleDbType.Int32, p_Preisebene)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<string>();
			 }
		/// <summary>
		/// Returns the surcharge stored for the price Cpreisid, or null.
		/// </summary>
		public async Task<decimal?> GetaufschlagAsync(DbContext context, string Cpreisid)
			 {
				 var result = await PackageCall("Getaufschlag", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Default purchase price for a fixed level; the date is passed as text.
		/// </summary>
		public async Task<decimal?> GetdefaultekpreisAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, int p_Preisebene)
			 {
				 var result = await PackageCall("Getdefaultekpreis", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisebene", OracleDbType.Int32, p_Preisebene)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		public async Task<decimal?> GetdefaultekpreisebeneAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene)
			 {
				 var result = await PackageCall("Getdefaultekpreisebene", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				 .AddInParam("p_Ebene", OracleDbType.Int32, p_Ebene)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Calls "Getdefaultekpreisemenge", which differs from the method name by an extra "e".
		/// </summary>
		public async Task<decimal?> GetdefaultekpreismengeAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, string p_Massid)
			 {
				 var result = await PackageCall("Getdefaultekpreisemenge", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// The most complete default price variant; p_Rundung is passed to the package for rounding
		/// and p_Mwstinkl is a bool bound as Decimal.
		/// </summary>
		public async Task<decimal?> Getdefaultpreis1Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Ebene, int p_Preisherkunfttyp, int p_Preiseinheit, string p_Massid, decimal p_Rundung)
			 {
				 var result = await PackageCall("Getdefaultpreis1", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				 .AddInParam("p_Ebene", OracleDbType.Int32, p_Ebene)
				 .AddInParam("p_Preisherkunfttyp", OracleDbType.Int32, p_Preisherkunfttyp)
				 .AddInParam("p_Preiseinheit", OracleDbType.Int32, p_Preiseinheit)
				 .AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
				 .AddInParam("p_Rundung", OracleDbType.Decimal, p_Rundung)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		public async Task<decimal?> Getdefaultpreis2Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Preisherkunfttyp, int p_Preiseinheit)
			 {
				 var result = await PackageCall("Getdefaultpreis2", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				 .AddInParam("p_Preisherkunfttyp", OracleDbType.Int32, p_Preisherkunfttyp)
				 .AddInParam("p_Preiseinheit", OracleDbType.Int32, p_Preiseinheit)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		public async Task<decimal?> Getdefaultpreis3Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl)
			 {
				 var result = await PackageCall("Getdefaultpreis3", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		public async Task<decimal?> Getdefaultpreis4Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit)
			 {
				 var result = await PackageCall("Getdefaultpreis4", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				 .AddInParam("p_Ebene", OracleDbType.Int32, p_Ebene)
				 .AddInParam("p_Preiseinheit", OracleDbType.Int32, p_Preiseinheit)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
		/// <summary>
		/// Like Getdefaultpreis4 plus a measure ID p_Massid, inserted between date and quantity;
		/// argument order matters since binding follows this chain.
		/// </summary>
		public async Task<decimal?> Getdefaultpreis5Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, string p_Massid, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit)
			 {
				 var result = await PackageCall("Getdefaultpreis5", context)
				 .AddReturnParam("", OracleDbType.Decimal, 0)
				 .AddInParam("p_Firmaid", OracleDbType.Char, 14, p_Firmaid)
				 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				 .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				 .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				 .AddInParam("p_Preisdatum", OracleDbType.Char, p_Preisdatum)
				 .AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
				 .AddInParam("p_Preisabmenge", OracleDbType.Decimal, p_Preisabmenge)
				 .AddInParam("p_Mwstinkl", OracleDbType.Decimal, p_Mwstinkl)
				 .AddInParam("p_Ebene", OracleDbType.Int32, p_Ebene)
				 .AddInParam("p_Preiseinheit", OracleDbType.Int32, p_Preiseinheit)
				  .ExecuteAsync().ConfigureAwait(false);
				 return result.GetReturnValue<decimal?>();
			 }
	}
}
