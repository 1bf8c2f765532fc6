/*
 * Exposes each routine of the Oracle package PackBerechnungen as an async C# method that binds its
 * arguments, runs the routine through a caller-supplied EF Core DbContext and converts the result.
 * Every method follows one pattern. PackageCall builds an EfCoreOraclePackageCall for the package
 * and routine name, stamped with the user ID that the injected resolver derives from the same
 * context. The method then registers a return parameter when the routine yields a value, adds its
 * inputs in the order listed, awaits ExecuteAsync and reads the return parameter afterwards. The
 * class holds no state besides the resolver, and the connection used for each call comes from
 * whichever context is passed.
 */
#nullable enable
using JalraRo.Core.BL.EntityFrameworkCore;
namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
  using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
  
  using Devart.Data.Oracle;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using JalraRo.Core.BL.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using System.Threading.Tasks;

	/// <summary>
	/// Represents the PackBerechnungen class.
	/// </summary>
	public class PackBerechnungen : IPackBerechnungen
	{
        /// <summary>
        /// The only dependency of the class. It is queried inside PackageCall on every package
        /// call, so the user ID always comes from the context passed to that particular call rather
        /// than being captured once at construction.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        public PackBerechnungen( ICurrentUserResolverService currentUserResolverService)
        {
            // The resolver is stored as given and is first used when a package method runs
            // PackageCall.
            _CurrentUserResolverService = currentUserResolverService;
        }
		/// <summary>
		/// Shared factory for every method below. It fixes the package name, so each public method
		/// only supplies the routine name. It creates a fresh call object per invocation, so
		/// parameter lists never carry over from one call to the next.
		/// </summary>
		private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
		{
            // GetUserID receives the same context that executes the call, so the user lookup and
            // the routine both run against one DbContext.
            return new EfCoreOraclePackageCall("PackBerechnungen", name, context, _CurrentUserResolverService.GetUserID(context));
		}
        /// <summary>
		/// Represents the Absrabattposzeilen method
		/// </summary>
		public async Task<bool?> AbsrabattposzeilenAsync(DbContext context
            , System.String p_Firmaid)
		{
			// Return-value routine taking one company key. The Oracle result is bound as Int32 and
			// mapped to bool? by AsNullableBool.
			var call = PackageCall("Absrabattposzeilen", context);

			// Starts null and is assigned through the out argument of AddReturnParam. Its value is
			// only meaningful once ExecuteAsync has completed.
			OracleParameter ret = null;
			// The return parameter is registered before any input parameter. Every value-returning
			// method in this class keeps that order, with the inputs following in the order
			// listed.
			await call
                .AddReturnParam(OracleDbType.Int32, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
				.ExecuteAsync();
            // Read only after the awaited execution, when the driver has filled the return
            // parameter.
            return ret.AsNullableBool();
		}

        /// <summary>
		/// Represents the Berechnepreisskontiert method
		/// </summary>
		public async Task<decimal?> BerechnepreisskontiertAsync(DbContext context
            , System.Decimal p_Preis
            , System.Double? p_Rabatt1
            , System.Double? p_Rabatt2
            , System.Double? p_Rabatt3
            , System.Double? p_Rabatt4
            , System.Double? p_Rabatt5
            , System.Decimal? p_Rabatt6
            , System.Decimal? p_Rabattabs
            , System.Double? p_Mengeabs
            , System.Double? p_Preisgrprabatt1
            , System.Double? p_Preisgrprabatt2
            , System.Double? p_Preisgrprabatt3
            , System.Double? p_Zuszeilenrabatt1
            , System.Double? p_Zuszeilenrabatt2
            , System.Double? p_Zuszeilenrabatt3
            , System.Double? p_Zuszeilenrabatt4
            , System.Double? p_Zuszeilenrabatt5
            , System.String p_Dokid
            , System.Int32? p_Summenfeld)
		{
			// Price routine taking a non-nullable base price plus sixteen nullable numeric values,
			// followed by a document ID and a nullable Summenfeld. The nullable arguments let
			// callers leave individual slots unset.
			var call = PackageCall("Berechnepreisskontiert", context);

			OracleParameter ret = null;
			// Double? and Decimal? arguments are all bound as OracleDbType.Number, so the routine
			// sees one numeric type whatever the C# type. p_Dokid is the only string and is bound
			// with size 14.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Preis", OracleDbType.Number, p_Preis)
                .AddInParam("p_Rabatt1", OracleDbType.Number, p_Rabatt1)
                .AddInParam("p_Rabatt2", OracleDbType.Number, p_Rabatt2)
                .AddInParam("p_Rabatt3", OracleDbType.Number, p_Rabatt3)
                .AddInParam("p_Rabatt4", OracleDbType.Number, p_Rabatt4)
                .AddInParam("p_Rabatt5", OracleDbType.Number, p_Rabatt5)
                .AddInParam("p_Rabatt6", OracleDbType.Number, p_Rabatt6)
                .AddInParam("p_Rabattabs", OracleDbType.Number, p_Rabattabs)
                .AddInParam("p_Mengeabs", OracleDbType.Number, p_Mengeabs)
                .AddInParam("p_Preisgrprabatt1", OracleDbType.Number, p_Preisgrprabatt1)
                .AddInParam("p_Preisgrprabatt2", OracleDbType.Number, p_Preisgrprabatt2)
                .AddInParam("p_Preisgrprabatt3", OracleDbType.Number, p_Preisgrprabatt3)
                .AddInParam("p_Zuszeilenrabatt1", OracleDbType.Number, p_Zuszeilenrabatt1)
                .AddInParam("p_Zuszeilenrabatt2", OracleDbType.Number, p_Zuszeilenrabatt2)
                .AddInParam("p_Zuszeilenrabatt3", OracleDbType.Number, p_Zuszeilenrabatt3)
                .AddInParam("p_Zuszeilenrabatt4", OracleDbType.Number, p_Zuszeilenrabatt4)
                .AddInParam("p_Zuszeilenrabatt5", OracleDbType.Number, p_Zuszeilenrabatt5)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
                .AddInParam("p_Summenfeld", OracleDbType.Number, p_Summenfeld)
				.ExecuteAsync();
            // The Number result is converted to decimal? with AsNullableDecimal, as in every
            // decimal-returning method here.
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Berechnepreisskontiertrundung method
		/// </summary>
		public async Task<decimal?> BerechnepreisskontiertrundungAsync(DbContext context
            , System.String p_Firmaid
            , System.Decimal p_Preis
            , System.Double? p_Rabatt1
            , System.Double? p_Rabatt2
            , System.Double? p_Rabatt3
            , System.Double? p_Rabatt4
            , System.Double? p_Rabatt5
            , System.Decimal? p_Rabatt6
            , System.Decimal? p_Rabattabs
            , System.Double? p_Mengeabs
            , System.Double? p_Preisgrprabatt1
            , System.Double? p_Preisgrprabatt2
            , System.Double? p_Preisgrprabatt3
            , System.Double? p_Zuszeilenrabatt1
            , System.Double? p_Zuszeilenrabatt2
            , System.Double? p_Zuszeilenrabatt3
            , System.Double? p_Zuszeilenrabatt4
            , System.Double? p_Zuszeilenrabatt5
            , System.Int32? p_Rundungsart
            , System.String p_Dokid
            , System.Int32? p_Summenfeld)
		{
			// Uses the same binding as BerechnepreisskontiertAsync with two additions. p_Firmaid
			// is bound first, and p_Rundungsart sits just before p_Dokid. It calls a separately
			// named routine.
			var call = PackageCall("Berechnepreisskontiertrundung", context);

			OracleParameter ret = null;
			// p_Firmaid is bound here without a size. BerechnungAsync, GetpreisinklmwstAsync and
			// IslagerartikelAsync bind the same argument with size 3.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Preis", OracleDbType.Number, p_Preis)
                .AddInParam("p_Rabatt1", OracleDbType.Number, p_Rabatt1)
                .AddInParam("p_Rabatt2", OracleDbType.Number, p_Rabatt2)
                .AddInParam("p_Rabatt3", OracleDbType.Number, p_Rabatt3)
                .AddInParam("p_Rabatt4", OracleDbType.Number, p_Rabatt4)
                .AddInParam("p_Rabatt5", OracleDbType.Number, p_Rabatt5)
                .AddInParam("p_Rabatt6", OracleDbType.Number, p_Rabatt6)
                .AddInParam("p_Rabattabs", OracleDbType.Number, p_Rabattabs)
                .AddInParam("p_Mengeabs", OracleDbType.Number, p_Mengeabs)
                .AddInParam("p_Preisgrprabatt1", OracleDbType.Number, p_Preisgrprabatt1)
                .AddInParam("p_Preisgrprabatt2", OracleDbType.Number, p_Preisgrprabatt2)
                .AddInParam("p_Preisgrprabatt3", OracleDbType.Number, p_Preisgrprabatt3)
                .AddInParam("p_Zuszeilenrabatt1", OracleDbType.Number, p_Zuszeilenrabatt1)
                .AddInParam("p_Zuszeilenrabatt2", OracleDbType.Number, p_Zuszeilenrabatt2)
                .AddInParam("p_Zuszeilenrabatt3", OracleDbType.Number, p_Zuszeilenrabatt3)
                .AddInParam("p_Zuszeilenrabatt4", OracleDbType.Number, p_Zuszeilenrabatt4)
                .AddInParam("p_Zuszeilenrabatt5", OracleDbType.Number, p_Zuszeilenrabatt5)
                .AddInParam("p_Rundungsart", OracleDbType.Number, p_Rundungsart)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
                .AddInParam("p_Summenfeld", OracleDbType.Number, p_Summenfeld)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Berechnung method
		/// </summary>
		public async Task BerechnungAsync(DbContext context
            , System.String p_Firmaid
            , System.String p_Dokid
            , System.Boolean? p_Commit
            , System.String p_Bewid
            , System.Decimal? p_Lagerautomatisch)
		{
			// Procedure call: no return parameter is registered and nothing is read back. The Task
			// only signals completion, and any failure in ExecuteAsync propagates to the caller
			// through the await.
			var call = PackageCall("Berechnung", context);

			// p_Commit is a bool? bound as Int32, so turning the flag into an integer is left to
			// the call object. p_Firmaid is bound with size 3, p_Dokid with size 14, and p_Bewid
			// without a size.
			await call
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
                .AddInParam("p_Commit", OracleDbType.Int32, p_Commit)
                .AddInParam("p_Bewid", OracleDbType.Varchar2, p_Bewid)
                .AddInParam("p_Lagerautomatisch", OracleDbType.Number, p_Lagerautomatisch)
				.ExecuteAsync();
		}

        /// <summary>
		/// Represents the Berechnungpreisabsoluterrabatt method
		/// </summary>
		public async Task<decimal?> BerechnungpreisabsoluterrabattAsync(DbContext context
            , System.Decimal p_Preis
            , System.String p_Dokid
            , System.Int32 p_Summenfeld
            , System.Decimal p_Gesamtpreis)
		{
			// Unlike the two price routines above, every numeric argument here is non-nullable.
			// Callers must always supply p_Preis, p_Summenfeld and p_Gesamtpreis.
			var call = PackageCall("Berechnungpreisabsoluterrabatt", context);

			OracleParameter ret = null;
			// p_Summenfeld is a plain int bound as Number, the same Oracle type used for the
			// nullable Summenfeld in the two price routines.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Preis", OracleDbType.Number, p_Preis)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
                .AddInParam("p_Summenfeld", OracleDbType.Number, p_Summenfeld)
                .AddInParam("p_Gesamtpreis", OracleDbType.Number, p_Gesamtpreis)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Berechnungwithoutcommit method
		/// </summary>
		public async Task BerechnungwithoutcommitAsync(DbContext context
            , System.String p_Firmaid
            , System.String p_Dokid)
		{
			// Takes only the company key and document ID, the first two arguments of
			// BerechnungAsync, with the same sizes of 3 and 14, and returns nothing.
			var call = PackageCall("Berechnungwithoutcommit", context);

			await call
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
		}

        /// <summary>
		/// Represents the Getabsoluterrechnungsrabatt method
		/// </summary>
		public async Task<decimal?> GetabsoluterrechnungsrabattAsync(DbContext context
            , System.String p_Dokid)
		{
			// Single document-ID lookup. GetdokrechnungsbetragowAsync,
			// GetsumofvalidabsolutepricesAsync, IspurchasedocumentAsync and IssalesdocumentAsync
			// bind that one argument the same way, as Varchar2 of size 14. They differ only in
			// routine name and result conversion.
			var call = PackageCall("Getabsoluterrechnungsrabatt", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getdokrechnungsbetragow method
		/// </summary>
		public async Task<decimal?> GetdokrechnungsbetragowAsync(DbContext context
            , System.String p_Dokid)
		{
			// Same shape as GetabsoluterrechnungsrabattAsync; only the routine name differs.
			var call = PackageCall("Getdokrechnungsbetragow", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getekpreisbasis method
		/// </summary>
		public async Task<decimal?> GetekpreisbasisAsync(DbContext context
            , System.Decimal p_Bewgesamtpreisow
            , System.Decimal p_Bewekpreisow
            , System.Decimal p_Gutschrift
            , System.Decimal p_Bewmenge
            , System.Decimal p_Bewpreiseinheit)
		{
			// Takes five non-nullable decimals, all bound as Number in the order shown. No
			// document or company key is passed, only these five values.
			var call = PackageCall("Getekpreisbasis", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Bewgesamtpreisow", OracleDbType.Number, p_Bewgesamtpreisow)
                .AddInParam("p_Bewekpreisow", OracleDbType.Number, p_Bewekpreisow)
                .AddInParam("p_Gutschrift", OracleDbType.Number, p_Gutschrift)
                .AddInParam("p_Bewmenge", OracleDbType.Number, p_Bewmenge)
                .AddInParam("p_Bewpreiseinheit", OracleDbType.Number, p_Bewpreiseinheit)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getekpreisgesamt method
		/// </summary>
		public async Task<decimal?> GetekpreisgesamtAsync(DbContext context
            , System.String p_Dokid
            , System.Int32 Nmodus
            , System.Int32 Nwaehrung)
		{
			// Nmodus and Nwaehrung are bound under exactly those names, without the p_ prefix the
			// other parameters use. Both are non-nullable ints bound as Number. p_Dokid is bound
			// here without a size.
			var call = PackageCall("Getekpreisgesamt", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, p_Dokid)
                .AddInParam("Nmodus", OracleDbType.Number, Nmodus)
                .AddInParam("Nwaehrung", OracleDbType.Number, Nwaehrung)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getfirmaidbydokid method
		/// </summary>
		public async Task<string?> GetfirmaidbydokidAsync(DbContext context
            , System.String p_Dokid)
		{
			// The only method returning text. The return parameter is Varchar2 and
			// AsNullableString yields string?, matching the nullable annotations enabled at the
			// top of the file.
			var call = PackageCall("Getfirmaidbydokid", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Varchar2, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableString();
		}

        /// <summary>
		/// Represents the Getgewicht method
		/// </summary>
		public async Task<decimal?> GetgewichtAsync(DbContext context
            , System.Double p_Gewicht
            , System.Double p_Menge
            , System.Double p_Mengevpk1
            , System.String p_Massid
            , System.String p_Massidvpk1
            , System.Boolean p_Berechnettogewueberhauptme)
		{
			// p_Berechnettogewueberhauptme is a bool bound as Int32. GetgewichtintAsync takes the
			// same position as a decimal, binds it as Number and calls the routine Getgewichtint,
			// so a caller holding a numeric flag can use that method instead.
			var call = PackageCall("Getgewicht", context);

			OracleParameter ret = null;
			// The three Double quantities are bound as Number, and the two Massid keys as Varchar2
			// of size 14.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Gewicht", OracleDbType.Number, p_Gewicht)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Massid", OracleDbType.Varchar2, 14, p_Massid)
                .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, 14, p_Massidvpk1)
                .AddInParam("p_Berechnettogewueberhauptme", OracleDbType.Int32, p_Berechnettogewueberhauptme)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getgewichtint method
		/// </summary>
		public async Task<decimal?> GetgewichtintAsync(DbContext context
            , System.Double p_Gewicht
            , System.Double p_Menge
            , System.Double p_Mengevpk1
            , System.String p_Massid
            , System.String p_Massidvpk1
            , System.Decimal p_Berechnettogewueberhauptme)
		{
			var call = PackageCall("Getgewichtint", context);

			OracleParameter ret = null;
			// Inputs match GetgewichtAsync except the last, which is bound as Number from a
			// decimal.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Gewicht", OracleDbType.Number, p_Gewicht)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Massid", OracleDbType.Varchar2, 14, p_Massid)
                .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, 14, p_Massidvpk1)
                .AddInParam("p_Berechnettogewueberhauptme", OracleDbType.Number, p_Berechnettogewueberhauptme)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getgrundlageohnemwst method
		/// </summary>
		public async Task<decimal?> GetgrundlageohnemwstAsync(DbContext context
            , System.String p_Dokid)
		{
			// Same single-argument shape as the other document lookups, but p_Dokid is bound
			// without a size.
			var call = PackageCall("Getgrundlageohnemwst", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getmenge4berechnung1 method
		/// </summary>
		public async Task<decimal?> Getmenge4berechnung1Async(DbContext context
            , System.Decimal p_Menge
            , System.Decimal p_Mengevpk1
            , System.Decimal p_Mengevpk2
            , System.Int32 p_Preismass
            , System.Int32 p_Preisistgesamtpreis)
		{
			// Calls the package routine Getmenge4berechnung. Getmenge4berechnung2Async targets the
			// same routine name, so the numeric suffix exists only on the C# side to tell the two
			// argument sets apart.
			var call = PackageCall("Getmenge4berechnung", context);

			OracleParameter ret = null;
			// The decimal quantities are bound as OracleDbType.Double rather than Number.
			// p_Preismass and p_Preisistgesamtpreis are ints bound as Number.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Double, p_Mengevpk1)
                .AddInParam("p_Mengevpk2", OracleDbType.Double, p_Mengevpk2)
                .AddInParam("p_Preismass", OracleDbType.Number, p_Preismass)
                .AddInParam("p_Preisistgesamtpreis", OracleDbType.Number, p_Preisistgesamtpreis)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getmenge4berechnung2 method
		/// </summary>
		public async Task<decimal?> Getmenge4berechnung2Async(DbContext context
            , System.Decimal p_Menge
            , System.Decimal p_Mengevpk1
            , System.String p_Massidvpk1
            , System.Decimal p_Mengevpk2
            , System.String p_Massidvpk2
            , System.Int32 p_Preismass
            , System.Int32 p_Preisistgesamtpreis)
		{
			// Uses the same routine name as Getmenge4berechnung1Async. This set adds p_Massidvpk1
			// after p_Mengevpk1 and p_Massidvpk2 after p_Mengevpk2, both bound as Varchar2 without
			// a size.
			var call = PackageCall("Getmenge4berechnung", context);

			OracleParameter ret = null;
			// As in the first variant, the three quantities go in as Double and the two int
			// arguments as Number.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Double, p_Mengevpk1)
                .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, p_Massidvpk1)
                .AddInParam("p_Mengevpk2", OracleDbType.Double, p_Mengevpk2)
                .AddInParam("p_Massidvpk2", OracleDbType.Varchar2, p_Massidvpk2)
                .AddInParam("p_Preismass", OracleDbType.Number, p_Preismass)
                .AddInParam("p_Preisistgesamtpreis", OracleDbType.Number, p_Preisistgesamtpreis)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getpreisinklmwst method
		/// </summary>
		public async Task<decimal?> GetpreisinklmwstAsync(DbContext context
            , System.String p_Firmaid
            , System.Decimal p_Betrag
            , System.String p_Mwstid
            , System.String p_Waehrid
            , System.String p_Kjahr
            , System.Decimal p_Typ)
		{
			// Takes six non-nullable arguments. p_Firmaid is bound with size 3, and p_Mwstid and
			// p_Waehrid with size 14. p_Kjahr is a string bound without a size, and p_Typ a
			// decimal bound as Number.
			var call = PackageCall("Getpreisinklmwst", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
                .AddInParam("p_Betrag", OracleDbType.Number, p_Betrag)
                .AddInParam("p_Mwstid", OracleDbType.Varchar2, 14, p_Mwstid)
                .AddInParam("p_Waehrid", OracleDbType.Varchar2, 14, p_Waehrid)
                .AddInParam("p_Kjahr", OracleDbType.Varchar2, p_Kjahr)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getsumofvalidabsoluteprices method
		/// </summary>
		public async Task<decimal?> GetsumofvalidabsolutepricesAsync(DbContext context
            , System.String p_Dokid)
		{
			// Another single size-14 document-ID lookup returning decimal?.
			var call = PackageCall("Getsumofvalidabsoluteprices", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getvolumen method
		/// </summary>
		public async Task<decimal?> GetvolumenAsync(DbContext context
            , System.Double p_Volumen
            , System.Double p_Menge
            , System.Double p_Mengevpk1
            , System.String p_Massid
            , System.String p_Massidvpk1
            , System.Boolean p_Berechvolumenueberhauptme)
		{
			// Mirrors GetgewichtAsync with p_Volumen in place of p_Gewicht. The bool flag is bound
			// as Int32, while GetvolumenintAsync takes the flag as a decimal, binds it as Number
			// and calls Getvolumenint.
			var call = PackageCall("Getvolumen", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Volumen", OracleDbType.Number, p_Volumen)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Massid", OracleDbType.Varchar2, 14, p_Massid)
                .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, 14, p_Massidvpk1)
                .AddInParam("p_Berechvolumenueberhauptme", OracleDbType.Int32, p_Berechvolumenueberhauptme)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Getvolumenint method
		/// </summary>
		public async Task<decimal?> GetvolumenintAsync(DbContext context
            , System.Double p_Volumen
            , System.Double p_Menge
            , System.Double p_Mengevpk1
            , System.String p_Massid
            , System.String p_Massidvpk1
            , System.Decimal p_Berechvolumenueberhauptme)
		{
			var call = PackageCall("Getvolumenint", context);

			OracleParameter ret = null;
			// Inputs match GetvolumenAsync except the last, a decimal bound as Number.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Volumen", OracleDbType.Number, p_Volumen)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Massid", OracleDbType.Varchar2, 14, p_Massid)
                .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, 14, p_Massidvpk1)
                .AddInParam("p_Berechvolumenueberhauptme", OracleDbType.Number, p_Berechvolumenueberhauptme)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Islagerartikel method
		/// </summary>
		public async Task<int?> IslagerartikelAsync(DbContext context
            , System.String p_Firmaid
            , System.String p_Artid)
		{
			// Returns int? rather than bool?. The return parameter is Number and is converted with
			// AsNullableInt, so the caller gets the integer the routine produces instead of a
			// flag.
			var call = PackageCall("Islagerartikel", context);

			OracleParameter ret = null;
			// Both keys carry explicit sizes: 3 for p_Firmaid and 14 for p_Artid.
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
                .AddInParam("p_Artid", OracleDbType.Varchar2, 14, p_Artid)
				.ExecuteAsync();
            return ret.AsNullableInt();
		}

        /// <summary>
		/// Represents the Ispurchasedocument method
		/// </summary>
		public async Task<bool?> IspurchasedocumentAsync(DbContext context
            , System.String p_Dokid)
		{
			// Like the other yes/no lookups, the result is bound as Int32 and converted with
			// AsNullableBool.
			var call = PackageCall("Ispurchasedocument", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Int32, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableBool();
		}

        /// <summary>
		/// Represents the Issalesdocument method
		/// </summary>
		public async Task<bool?> IssalesdocumentAsync(DbContext context
            , System.String p_Dokid)
		{
			// Same binding as IspurchasedocumentAsync; only the routine name differs.
			var call = PackageCall("Issalesdocument", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Int32, out ret)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, 14, p_Dokid)
				.ExecuteAsync();
            return ret.AsNullableBool();
		}

        /// <summary>
		/// Represents the Kundenbonusabziehen method
		/// </summary>
		public async Task<decimal?> KundenbonusabziehenAsync(DbContext context
            , System.Decimal p_Betraghw
            , System.String p_Kunid
            , System.String p_Zusfelddefid)
		{
			// Takes a non-nullable amount plus two size-14 keys. All three are inputs, so the
			// decimal? result is the only value that comes back.
			var call = PackageCall("Kundenbonusabziehen", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Betraghw", OracleDbType.Number, p_Betraghw)
                .AddInParam("p_Kunid", OracleDbType.Varchar2, 14, p_Kunid)
                .AddInParam("p_Zusfelddefid", OracleDbType.Varchar2, 14, p_Zusfelddefid)
				.ExecuteAsync();
            return ret.AsNullableDecimal();
		}

        /// <summary>
		/// Represents the Lverwaltungvkspeseninklmwst method
		/// </summary>
		public async Task<bool?> LverwaltungvkspeseninklmwstAsync(DbContext context
            , System.String p_Firmaid)
		{
			// Like AbsrabattposzeilenAsync, this passes a single unsized company key and maps an
			// Int32 result to bool?.
			var call = PackageCall("Lverwaltungvkspeseninklmwst", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Int32, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
				.ExecuteAsync();
            return ret.AsNullableBool();
		}

        /// <summary>
		/// Represents the Rabattbissummenfeld method
		/// </summary>
		public async Task<decimal?> RabattbissummenfeldAsync(DbContext context
            , System.String p_Firmaid
            , System.String p_Dokid)
		{
			// Both keys are bound without sizes here. Most methods above bind p_Dokid with size
			// 14.
			var call = PackageCall("Rabattbissummenfeld", context);

			OracleParameter ret = null;
			await call
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Dokid", OracleDbType.Varchar2, p_Dokid)
				.ExecuteAsync();
            // Converted with AsNullableDecimal, like every other Number-returning routine except
            // IslagerartikelAsync.
            return ret.AsNullableDecimal();
		}
	}
}
