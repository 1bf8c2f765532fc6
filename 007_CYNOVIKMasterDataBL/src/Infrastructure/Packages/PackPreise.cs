/*
 * Wraps stored procedures of the Oracle package PackPreise as async C# methods that pass only
 * input parameters and return nothing. Each public method gets a call object from PackageCall,
 * which binds the package name, the procedure name, the caller's DbContext and a user ID resolved
 * from that same context. The method then chains one AddInParam per argument in the procedure's
 * order and awaits ExecuteAsync. The injected user resolver is the class's only field, so which
 * database session runs a call is decided by the DbContext passed in.
 */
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
        /// Queried on every call with that call's context, so no user ID is cached in this
        /// instance.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
		public PackPreise(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Shared by all five public methods. The package name is fixed here, so name must match a
        /// procedure of PackPreise exactly, and the user ID is looked up again for each call.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name,  DbContext context)
        {
return new EfCoreOraclePackageCall("PackPreise",name, context,_CurrentUserResolverService.GetUserID(context));
        }

		/// <summary>
		/// Both decimal? arguments may be null and are handed to AddInParam as they are. Cpreisid
		/// is bound as Char with size 14.
		/// </summary>
		public async Task BerechneabhaengigkeitenAsync(DbContext context, string Cpreisid, decimal? Nrekursiv, decimal? p_Recalcabhpreise)
			 {
				  await  PackageCall("Berechneabhaengigkeiten", context)
				 .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
				 .AddInParam("Nrekursiv", OracleDbType.Decimal, Nrekursiv)
				 .AddInParam("p_Recalcabhpreise", OracleDbType.Decimal, p_Recalcabhpreise)
				  .ExecuteAsync();
				 
			 }
		/// <summary>
		/// Parameters are added in the order the method lists them. The three date arguments arrive
		/// as strings bound with OracleDbType.Date, and the int p_Preisebene is bound as Decimal.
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
		/// Same parameter layout as DuplizierenabhaengigkeitenAsync, with p_Liefid in place of
		/// p_Preisschlid as the second 14-character key.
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
		/// Takes one 14-character article key, three date strings and p_Vorhpreueberschr, an int
		/// bound as Decimal.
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
		/// The five double discounts are bound as Decimal. Crepkode, Cnewdatefrom and Cnewdateto go
		/// in as Char without the size of 14 given to Cpreisid.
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
	}
}
