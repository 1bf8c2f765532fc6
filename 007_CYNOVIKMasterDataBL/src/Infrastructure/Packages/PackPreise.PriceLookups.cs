using Microsoft.EntityFrameworkCore;
using global::Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Serilog;
using System.Runtime.CompilerServices;
#region Zusatzusing

#endregion Zusatzusing

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	// ReSharper disable once PartialTypeWithSinglePart
	public partial class PackPreise : IPackPreise
	{
		/// <summary>
		/// 
		///  Berechnets die Preise eines Artikel
		/// </summary>
		/// <param name="p_Firmaid">
		/// Mandanten ID</param>
		/// <param name="p_Artid">
		/// Artikelid</param>
		/// <param name="p_Waehrid">
		/// Id der Fremdwährung</param>
		/// <param name="p_Preisschlid">
		/// Id des Preisschlüssels</param>
		/// <param name="p_Preisdatum">
		/// Datum</param>
		/// <param name="p_Preisvorschlag">
		/// Preisschlüssel Vorgabe wenn definiert</param>
		public async Task<decimal?> GetpreiseinheitAsync(DbContext context
			,string p_Firmaid
			,string p_Artid
			,string p_Waehrid
			,string p_Preisschlid
			,DateTime p_Preisdatum
			,decimal? p_Preisvorschlag)
		{
			// Assigned through the out argument of AddReturnParam and only read after ExecuteAsync
			// has finished.
			OracleParameter pr_Return;
			
			// The function result is bound as a return parameter ahead of the in parameters. Any
			// change to the names, types or sizes here must match the signature of
			// Getpreiseinheit.
			await PackageCall ("Getpreiseinheit", context)
				.AddReturnParam(OracleDbType.Number, out pr_Return)
				.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
				.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				.AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				.AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				.AddInParam("p_Preisdatum", OracleDbType.Date, p_Preisdatum)
				.AddInParam("p_Preisvorschlag", OracleDbType.Number, p_Preisvorschlag)
				.ExecuteAsync();
			
			// A database NULL becomes null here, so callers must handle a missing price unit.
			var r=pr_Return.AsNullableDecimal ();
			
			return r  ;
		}

		/// <summary>
		/// 
		///  Berechnets die Preise eines Artikel
		/// </summary>
		/// <param name="p_Firmaid">
		/// Mandanten ID</param>
		/// <param name="p_Artid">
		/// Artikelid</param>
		/// <param name="p_Waehrid">
		/// Id der Fremdwährung</param>
		/// <param name="p_Preisschlid">
		/// Id des Preisschlüssels</param>
		/// <param name="p_Kunid">
		/// Kunden ID zu welcher der Preis ermittelt werden soll</param>
		/// <param name="p_Liefid">
		/// Lieferanten Id</param>
		/// <param name="p_Preisid">
		/// Preis id wenn bereits vorhanden</param>
		public async Task<decimal?> GetpreisforrecordAsync(DbContext context
			,string p_Firmaid
			,string p_Preisid
			,string p_Kunid
			,string p_Liefid
			,string p_Artid
			,string p_Preisschlid
			,string p_Waehrid)
		{
			OracleParameter pr_Preisbetrag;
			
			// Getpreisforrecord returns its amount through the out parameter p_Preisbetrag instead
			// of a function result, so no return parameter is added.
			await PackageCall ("Getpreisforrecord", context)
				.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
				.AddInParam("p_Preisid", OracleDbType.Char, 14, p_Preisid)
				.AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
				.AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
				.AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
				.AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
				.AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
				.AddOutParam("p_Preisbetrag", OracleDbType.Number, out pr_Preisbetrag)
				.ExecuteAsync();
			
			// Null when the procedure leaves p_Preisbetrag unset or NULL.
			var r=pr_Preisbetrag.AsNullableDecimal ();
			
			return r  ;
		}

		/// <summary>
		/// 
		///  Berechnets die Preise eines Artikel
		/// </summary>
		/// <param name="Cfirmaid">
		/// Firma ID</param>
		/// <param name="Cartid">
		/// Artikel ID</param>
		/// <param name="Cwaehrid">
		/// Währungs ID</param>
		/// <param name="Cpreisschlid">
		/// Preisschlüssel ID</param>
		/// <param name="Dpreisdatum">
		/// Datum</param>
		/// <param name="Ckunid">
		/// Kunden Id um ggf. den Verkaufspreis zu ermitteln</param>
		/// <param name="Nmenge">
		/// Menge um ggf. einen Staffelpreis zu identifizieren</param>
		/// <param name="Cmassid">
		/// Mengeneinheiten ID</param>
		/// <param name="Ninklmwst">
		/// Mehrwertsteuer inklusive?</param>
		/// <param name="Cmwstid">
		/// steuerschlüssel Id um ggf. die Mehrwertsteuer mit Brutto zu berechnen</param>
		/// <param name="Nrundfakt">
		/// Rundungsfaktor zum gerundeten netto - dieser Preis ist immer Basis für die Preisfrei/Ausschluss  Prüfung</param>
		/// <param name="Npreisaktionausschluss">
		/// Schalter zum Ausschluss der Aktionspreise</param>
		public async Task<(decimal?, int?, double?, double?, double?, double?, double?, string, string, string, string, string, int?, int?, double?, string, string)> Getpreis2Async(DbContext context
			,string Cfirmaid
			,string Cartid
			,string Ckunid
			,string Ckzusadrid
			,string Cliefid
			,string Clzusadrid
			,string Cwaehrid
			,string Cpreislisteklaid
			,int Npreisebene
			,string Cpreisschlid
			,string Dpreisdatum
			,decimal? Nmenge
			,string Cmassid
			,bool Ninklmwst
			,string Cmwstid
			,double Nrundfakt
			,decimal? Npreisaktionausschluss)
		{
			// These fields receive the values of the out parameters declared in the call below and
			// are read only after it completes.
			OracleParameter pr_Npreisbetrag;
			OracleParameter pr_Npreiseinheit;
			OracleParameter pr_Npreisrabatt1;
			OracleParameter pr_Npreisrabatt2;
			OracleParameter pr_Npreisrabatt3;
			OracleParameter pr_Npreisrabatt4;
			OracleParameter pr_Npreisrabatt5;
			OracleParameter pr_Cpreisid;
			OracleParameter pr_Crabattid;
			OracleParameter pr_Cpreisaktid;
			OracleParameter pr_Cpreisidnext;
			OracleParameter pr_Crabattidnext;
			OracleParameter pr_Nherkunftpreistyp;
			OracleParameter pr_Nherkunftrabatttyp;
			OracleParameter pr_Nabmengenext;
			OracleParameter pr_Dpreisdatumvon;
			OracleParameter pr_Dpreisdatumbis;
			
			// The full GetpreisAsync overload uses an out parameter for every result and no return
			// parameter. The short overload calls the same function with a return value and
			// without Npreisaktionausschluss, so the two calls must each keep their own parameter
			// list in step with the database signature.
			await PackageCall ("Getpreis", context)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
				.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				.AddInParam("Ckunid", OracleDbType.Char, 14, Ckunid)
				.AddInParam("Ckzusadrid", OracleDbType.Char, 14, Ckzusadrid)
				.AddInParam("Cliefid", OracleDbType.Char, 14, Cliefid)
				.AddInParam("Clzusadrid", OracleDbType.Char, 14, Clzusadrid)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Cpreislisteklaid", OracleDbType.Char, 14, Cpreislisteklaid)
				.AddInParam("Npreisebene", OracleDbType.Number, Npreisebene) 
				.AddInParam("Cpreisschlid", OracleDbType.Char, 14, Cpreisschlid)
				.AddInParam("Dpreisdatum", OracleDbType.VarChar, Dpreisdatum)
				.AddInParam("Nmenge", OracleDbType.Number, Nmenge)
				.AddInParam("Cmassid", OracleDbType.Char, 14, Cmassid)
				.AddInParam("Ninklmwst", OracleDbType.Number, Ninklmwst)
				.AddInParam("Cmwstid", OracleDbType.Char, 14, Cmwstid)
				.AddInParam("Nrundfakt", OracleDbType.Number, Nrundfakt)
				.AddInParam("Npreisaktionausschluss", OracleDbType.Number, Npreisaktionausschluss)
				.AddOutParam("Npreisbetrag", OracleDbType.Number, out pr_Npreisbetrag)
				.AddOutParam("Npreispreiseinheit", OracleDbType.Number, out pr_Npreiseinheit)
				.AddOutParam("Npreisrabatt1", OracleDbType.Number, out pr_Npreisrabatt1)
				.AddOutParam("Npreisrabatt2", OracleDbType.Number, out pr_Npreisrabatt2)
				.AddOutParam("Npreisrabatt3", OracleDbType.Number, out pr_Npreisrabatt3)
				.AddOutParam("Npreisrabatt4", OracleDbType.Number, out pr_Npreisrabatt4)
				.AddOutParam("Npreisrabatt5", OracleDbType.Number, out pr_Npreisrabatt5)
				.AddOutParam("Cpreisid", OracleDbType.Char, out pr_Cpreisid)
				.AddOutParam("Crabattid", OracleDbType.Char, out pr_Crabattid)
				.AddOutParam("Cpreisaktid", OracleDbType.Char, out pr_Cpreisaktid)
				.AddOutParam("Cpreisidnext", OracleDbType.Char, out pr_Cpreisidnext)
				.AddOutParam("Crabattidnext", OracleDbType.Char, out pr_Crabattidnext)
				.AddOutParam("Nherkunftpreistyp", OracleDbType.Number, out pr_Nherkunftpreistyp)
				.AddOutParam("Nherkunftrabatttyp", OracleDbType.Number, out pr_Nherkunftrabatttyp)
				.AddOutParam("Nabmengenext", OracleDbType.Number, out pr_Nabmengenext)
				.AddOutParam("Dpreisdatumvon", OracleDbType.VarChar, out pr_Dpreisdatumvon)
				.AddOutParam("Dpreisdatumbis", OracleDbType.VarChar, out pr_Dpreisdatumbis)
				.ExecuteAsync();
			
			// The tuple order must match the declared return type. Swapping two outputs of the
			// same type, such as the rabatt values or the id strings, still compiles but hands
			// callers the wrong field.
			var output = (pr_Npreisbetrag.AsNullableDecimal()
				,pr_Npreiseinheit.AsNullableInt()
				,pr_Npreisrabatt1.AsNullableDouble()
				,pr_Npreisrabatt2.AsNullableDouble()
				,pr_Npreisrabatt3.AsNullableDouble()
				,pr_Npreisrabatt4.AsNullableDouble()
				,pr_Npreisrabatt5.AsNullableDouble()
				,pr_Cpreisid.AsNullableString()
				,pr_Crabattid.AsNullableString()
				,pr_Cpreisaktid.AsNullableString()
				,pr_Cpreisidnext.AsNullableString()
				,pr_Crabattidnext.AsNullableString()
				,pr_Nherkunftpreistyp.AsNullableInt()
				,pr_Nherkunftrabatttyp.AsNullableInt()
				,pr_Nabmengenext.AsNullableDouble()
				,pr_Dpreisdatumvon.AsNullableString()
				,pr_Dpreisdatumbis.AsNullableString());
			
// Dpreisdatumvon and Dpreisdatumbis come back as VarChar strings rather than dates, so callers
// have to parse them. Dpreisdatum is also sent as a string, in whatever format the database
// function expects.
return output;
		}

		/// <summary>
		/// 
		///  Berechnets die Preise eines Artikel
		/// </summary>
		/// <param name="Cfirmaid">
		/// Firma ID</param>
		/// <param name="Cartid">
		/// Artikel ID</param>
		/// <param name="Cwaehrid">
		/// Währungs ID</param>
		/// <param name="Cpreisschlid">
		/// Preisschlüssel ID</param>
		/// <param name="Dpreisdatum">
		/// Datum</param>
		/// <param name="Ckunid">
		/// Kunden Id um ggf. den Verkaufspreis zu ermitteln</param>
		/// <param name="Nmenge">
		/// Menge um ggf. einen Staffelpreis zu identifizieren</param>
		/// <param name="Cmassid">
		/// Mengeneinheiten ID</param>
		/// <param name="Ninklmwst">
		/// Mehrwertsteuer inklusive?</param>
		/// <param name="Cmwstid">
		/// Steuerschlüssel Id um ggf. die Mehrwertsteuer mit Brutto zu berechnen</param>
		/// <param name="Nrundfakt">
		/// Rundungsfaktor zum gerundeten netto - dieser Preis ist immer Basis für die Preisfrei/Ausschluss  Prüfung</param>
		public async Task<decimal?> Getpreis3Async(DbContext context
			,string Cfirmaid
			,string Cartid
			,string Ckunid
			,string Ckzusadrid
			,string Cliefid
			,string Clzusadrid
			,string Cwaehrid
			,string Cpreislisteklaid
			,int Npreisebene
			,string Cpreisschlid
			,string Dpreisdatum
			,decimal? Nmenge
			,string Cmassid
			,bool Ninklmwst
			,string Cmwstid
			,double Nrundfakt)
		{
			OracleParameter pr_Return;
			
			// The return parameter is added before the in parameters, the same way as in
			// GetpreiseinheitAsync. Keep that order when adding or removing parameters.
			await PackageCall ("Getpreis", context)
				.AddReturnParam(OracleDbType.Number, out pr_Return)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
				.AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
				.AddInParam("Ckunid", OracleDbType.Char, 14, Ckunid)
				.AddInParam("Ckzusadrid", OracleDbType.Char, 14, Ckzusadrid)
				.AddInParam("Cliefid", OracleDbType.Char, 14, Cliefid)
				.AddInParam("Clzusadrid", OracleDbType.Char, 14, Clzusadrid)
				.AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
				.AddInParam("Cpreislisteklaid", OracleDbType.Char, 14, Cpreislisteklaid)
				.AddInParam("Npreisebene", OracleDbType.Number, Npreisebene) 
				.AddInParam("Cpreisschlid", OracleDbType.Char, 14, Cpreisschlid)
				.AddInParam("Dpreisdatum", OracleDbType.VarChar, Dpreisdatum)
				.AddInParam("Nmenge", OracleDbType.Number, Nmenge)
				.AddInParam("Cmassid", OracleDbType.Char, 14, Cmassid)
				.AddInParam("Ninklmwst", OracleDbType.Number, Ninklmwst)
				.AddInParam("Cmwstid", OracleDbType.Char, 14, Cmwstid)
				.AddInParam("Nrundfakt", OracleDbType.Number, Nrundfakt)
				.ExecuteAsync();
			
			// Null when the function returns NULL.
			var r=pr_Return.AsNullableDecimal ();
			
			return r  ;
		}

		/// <summary>
		/// 
		///  Berechnets die Preise eines Artikel, gibt String zurück
		/// </summary>
		/// <param name="p_Val">
		/// Mandanten ID</param>
		public async Task<string> Getpreis_StringAsync(DbContext context
			,string p_Val)
		{
			OracleParameter pr_Return;
			
			// Despite sharing the GetpreisAsync name, this overload calls a different database
			// function, Getpreis_String. It takes one VarChar in and returns one VarChar.
			await PackageCall ("Getpreis_String", context)
				.AddReturnParam(OracleDbType.VarChar, out pr_Return)
				.AddInParam("p_Val", OracleDbType.VarChar, p_Val)
				.ExecuteAsync();
			
			// Returns null for a database NULL result, never an empty string in that case by
			// itself.
			var r=pr_Return.AsNullableString ();
			
			return r  ;
		}

		/// <summary>
		/// 
		///  Berechnet das Datum für DB2000
		/// </summary>
		/// <param name="Cfirmaid">
		/// Mandanten ID</param>
		public async Task<DateTime?> GetpreisdatumbisunlimitedAsync(DbContext context
			,string Cfirmaid)
		{
			OracleParameter pr_Return;
			
			// Returns the open-ended "valid until" date for the given company as a DateTime.
			await PackageCall ("Getpreisdatumbisunlimited", context)
				.AddReturnParam(OracleDbType.Date, out pr_Return)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
				.ExecuteAsync();
			
			// Null when the database gives no date.
			var r=pr_Return.AsNullableDateTime ();
			
			return r  ;
		}

		/// <summary>
		/// 
		///  Berechnet das Datum für DB1901
		/// </summary>
		/// <param name="Cfirmaid">
		/// Mandanten ID</param>
		public async Task<DateTime?> GetpreisdatumvonunlimitedAsync(DbContext context
			,string Cfirmaid)
		{
			OracleParameter pr_Return;
			
			// Returns the open-ended "valid from" date for the given company as a DateTime.
			await PackageCall ("Getpreisdatumvonunlimited", context)
				.AddReturnParam(OracleDbType.Date, out pr_Return)
				.AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
				.ExecuteAsync();
			
			// Null when the database gives no date.
			var r=pr_Return.AsNullableDateTime ();
			
			return r  ;
		}				
	}
}
