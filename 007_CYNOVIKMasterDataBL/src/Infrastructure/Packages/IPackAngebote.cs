/*
 * Declares asynchronous methods that each take a caller-supplied
 * Microsoft.EntityFrameworkCore.DbContext as their first argument, so the caller decides which
 * context every call runs against. Several methods come in pairs that differ only in extra error
 * and warning string parameters and a wider returned value. Every tuple result here is unnamed
 * (output1, output2, …), so callers must read it by position. Nullable results such as DateTime?
 * and decimal? must be checked for null before use, and the interface itself holds no state and
 * fixes no call order.
 */
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	public interface IPackAngebote
	{
		/// <summary>
		/// Takes the same inputs as Createangebot1Async plus p_Kunrechntraegerid, and returns six
		/// strings instead of five. p_Errorstring and p_Warningstring are plain by-value strings,
		/// so any text an implementation adds can reach the caller only through the returned tuple.
		/// </summary>
		Task<(string output1, string output2, string output3, string output4, string output5, string output6)> CreateangebotmitrechntraegerAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angregid,
			string p_Angkjahr,
			DateTime p_Datum,
			string p_Angbetreff,
			string p_Kunid,
			string p_Kzusadrid,
			string p_Kunrechntraegerid,
			string p_Errorstring,
			string p_Warningstring);

		Task<(string output1, string output2, string output3, string output4, string output5)> Createangebot1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angregid,
			string p_Angkjahr,
			DateTime p_Datum,
			string p_Angbetreff,
			string p_Kunid,
			string p_Kzusadrid,
			string p_Errorstring,
			string p_Warningstring);

		/// <summary>
		/// Createangebot22Async takes the same inputs without p_Errorstring and returns one string
		/// instead of a two-string tuple.
		/// </summary>
		Task<(string output1, string output2)> Createangebot2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angregid,
			string p_Angkjahr,
			DateTime p_Datum,
			string p_Korradrid,
			string p_Errorstring);

		/// <summary>
		/// Has the same leading parameters as Createangebot1Async without the error and warning
		/// strings, and returns a single string rather than a tuple.
		/// </summary>
		Task<string> Createangebot21Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angregid,
			string p_Angkjahr,
			DateTime p_Datum,
			string p_Angbetreff,
			string p_Kunid,
			string p_Kzusadrid);

		Task<string> Createangebot22Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angregid,
			string p_Angkjahr,
			DateTime p_Datum,
			string p_Korradrid);

		Task<(string output1, string output2, string output3)> CreateangstuAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angbewid,
			string p_Artid,
			string p_Massid,
			decimal p_Menge,
			int p_Mengeart,
			decimal p_Preis,
			decimal p_Zeilenrabatt1,
			decimal p_Zeilenrabatt2,
			decimal p_Zeilenrabatt3,
			decimal p_Zeilenrabatt4,
			decimal p_Zeilenrabatt5,
			string p_Benid,
			string p_Errorstring,
			string p_Warningstring);

		/// <summary>
		/// Takes nothing besides the context; SetangbewangidAsync takes one string and returns no
		/// value.
		/// </summary>
		Task<string> GetangbewangidAsync(
			Microsoft.EntityFrameworkCore.DbContext context);

		/// <summary>
		/// p_Angwunschterminkwjahr is declared decimal while every other …kwjahr parameter is int;
		/// an int argument converts to it implicitly. p_Dokdatum is the only date without int
		/// companions.
		/// </summary>
		Task<DateTime?> GetangebotbewsortierdatumAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			DateTime p_Angbewtermindatum,
			int p_Angbewterminkw,
			int p_Angbewterminkwjahr,
			DateTime p_Angtermindatum,
			int p_Angterminkw,
			int p_Angterminkwjahr,
			DateTime p_Angbewwunschtermindatum,
			int p_Angbewwunschterminkw,
			int p_Angbewwunschterminkwjahr,
			DateTime p_Angwunschtermindatum,
			int p_Angwunschterminkw,
			decimal p_Angwunschterminkwjahr,
			DateTime p_Dokdatum);

		/// <summary>
		/// Takes the p_Ang… date groups of GetangebotbewsortierdatumAsync, without the p_Angbew…
		/// groups, plus p_Angid. It keeps the same decimal p_Angwunschterminkwjahr.
		/// </summary>
		Task<DateTime?> UpdateangebotsortierdatumAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angid,
			DateTime p_Angtermindatum,
			int p_Angterminkw,
			int p_Angterminkwjahr,
			DateTime p_Angwunschtermindatum,
			int p_Angwunschterminkw,
			decimal p_Angwunschterminkwjahr,
			DateTime p_Dokdatum);

		Task<(string output1, string output2, string output3)> SetdokumentstatusAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angid,
			string p_Dokzustandid,
			string p_Errorstring,
			string p_Warningstring);

		Task<string> GetlagerschabidAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Stuid,
			string p_Lagerschabid);

		/// <summary>
		/// Returns decimal? rather than bool, so a caller testing the result must handle null as
		/// well as numeric values.
		/// </summary>
		Task<decimal?> CheckflaglagerbuchungAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Lagerschabid);

		/// <summary>
		/// Reorgangebotssummen2Async adds p_Angid to this parameter list; both return a decimal?
		/// that may be null.
		/// </summary>
		Task<decimal?> Reorgangebotssummen1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid);

		Task<decimal?> Reorgangebotssummen2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string p_Angid);

		Task SetangbewangidAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Pangid);

		/// <summary>
		/// p_Komplettlieferung is a required decimal and p_Stuecklisteexplosion a nullable one.
		/// Both come after the error and warning strings, so positional callers must keep that
		/// order.
		/// </summary>
		Task<(string output1, string output2, string output3)> Addangbewegung1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angid,
			string p_Artid,
			string p_Artmatrixid,
			decimal p_Menge,
			string p_Errorstring,
			string p_Warningstring,
			decimal p_Komplettlieferung,
			decimal? p_Stuecklisteexplosion);

		/// <summary>
		/// This method is overloaded with the next declaration. Passing the error and warning
		/// strings selects this three-string-tuple form, and leaving them off selects the
		/// single-string form.
		/// </summary>
		Task<(string output1, string output2, string output3)> Addangbewegung2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angid,
			string p_Artid,
			string p_Artmatrixid,
			decimal p_Menge,
			string p_Errorstring,
			string p_Warningstring);

		Task<string> Addangbewegung2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Angid,
			string p_Artid,
			string p_Artmatrixid,
			decimal p_Menge);

		/// <summary>
		/// AddmessageangebotAsync and BewegungensortierenAsync each take only p_Angid and return a
		/// bare Task, so completion is the only result a caller can await.
		/// </summary>
		Task AddmessageangebotAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Angid);

		Task BewegungensortierenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Angid);
	}
}
