/*
 * Declares asynchronous queries and time-tracking operations, each taking a caller-supplied
 * DbContext as its first argument. Members fall into three groups: working-day and working-time
 * calculations, overlap checks and lookups, and start, stop and update operations on activity
 * times. Times of day go in as decimals or as int values named p_Sfrom and p_Suntil. Most results
 * are nullable (DateTime?, int?, decimal?, bool?), so callers must handle null.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackService2
{
	Task<DateTime?> Add_Working_DaysAsync(DbContext context, DateTime p_Datefrom, decimal p_Daystoadd, string p_Firmaid);

	Task Calculate_IndicatorsAsync(DbContext context, string p_Tckid, decimal p_Maxabweichung, string p_Benids);

	/// <summary>
	/// Has the same signature as CheckueberschneidungenAsync, so only the method name tells the two
	/// apart at a call site.
	/// </summary>
	Task<decimal?> CheckmitarbzeitueberschnAsync(DbContext context, string p_Mitarb, DateTime p_Datum, decimal p_Startzeit, decimal p_Endzeit);

	Task<decimal?> CheckueberschneidungenAsync(DbContext context, string p_Mitarb, DateTime p_Datum, decimal p_Startzeit, decimal p_Endzeit);

	Task Clear_IndicatorsAsync(DbContext context, string p_Tckid);

	Task<int?> Count_Working_Days_BetweenAsync(DbContext context, DateTime p_Datefrom, DateTime p_Dateuntil, string p_Firmaid);

	Task<decimal?> CreateaktivitaetmessageAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Benid, string p_Bengrpid);

	Task<decimal?> CreateticketmessageAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Benid, string p_Bengrpid);

	Task<decimal?> GetaktmitarbzeitenueberschnAsync(DbContext context, string p_Mitarb, DateTime p_Datum, string p_Aktid);

	Task<string> GetaktzeitAsync(DbContext context, string p_Mitarbid, DateTime p_Datum, string p_Smfakartid);

	Task<decimal?> GetaktzeitueberschnAsync(DbContext context, string p_Aktid);

	/// <summary>
	/// Getdauer, Getstartzeit and Getstopzeit all take (string p_Aktzeitzeitraum, int p_Zeitraum)
	/// and return int?; GetstartposAsync instead takes a decimal p_Pos.
	/// </summary>
	Task<int?> GetdauerAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum);

	Task<decimal?> GetdauerroundedAsync(DbContext context, string p_Smfakartid, decimal p_Dauer, int p_Include_Tolerenz);

	Task<string> GetsmfakartidAsync(DbContext context, string p_Aktid, string p_Smfakartid);

	Task<int?> GetstartposAsync(DbContext context, string p_Zeitraum, decimal p_Pos);
	
	Task<int?> GetstartzeitAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum);
	
	Task<int?> GetstopzeitAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum);
	
	Task<decimal?> Get_Tck_CrtAsync(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit);
	
	/// <summary>
	/// The non-Sla working-time members take p_Firmaid last, whereas the Sla variants take it first
	/// and add p_Tckid. Positional arguments must follow each signature's own order.
	/// </summary>
	Task<int?> Get_Working_SecondsAsync(DbContext context, DateTime p_Date, int p_Sfrom, int p_Suntil, string p_Firmaid);

	Task<int?> Get_Working_Seconds_BetweenAsync(DbContext context, DateTime p_Dfrom, DateTime p_Duntil, int p_Sfrom, int p_Suntil, string p_Firmaid);

	Task<int?> Get_Working_Sec_Between_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Dfrom, DateTime p_Duntil, int p_Sfrom, int p_Suntil);

	/// <summary>
	/// The only working-time member with no date parameter; it takes just the range, p_Period and
	/// p_Firmaid.
	/// </summary>
	Task<int?> Get_Working_Sec_In_PeriodAsync(DbContext context, int p_Sfrom, int p_Suntil, int p_Period, string p_Firmaid);

	Task<int?> Get_Working_Sec_In_Period_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Date, int p_Sfrom, int p_Suntil, int p_Period);

	Task<int?> Get_Working_Sec_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Date, int p_Sfrom, int p_Suntil);

	Task<bool?> Is_Working_DayAsync(DbContext context, DateTime p_Date, string p_Firmaid);

	Task<bool?> Kennzahlenberechnen_McbcAsync(DbContext context, string p_Tckid, string p_Dokid);

	Task<bool?> Kennzahlenberechnen_MdbcAsync(DbContext context, string p_Tckid, string p_Dokid);

	/// <summary>
	/// Startaktzeit11Async has exactly this signature, and Startaktzeit12Async adds a trailing
	/// p_Smfakartid. All three return a (druck, info) tuple next to the incoming p_Info.
	/// </summary>
	Task<(decimal? druck, string info)> StartaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit);

	Task<(decimal? druck, string info)> Startaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit);

	Task<(decimal? druck, string info)> Startaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit, string p_Smfakartid);

	/// <summary>
	/// The stop variants identify the time record by p_Aktzeitid only. As with the start variants,
	/// the 12 form adds p_Smfakartid at the end.
	/// </summary>
	Task<(decimal? druck, string info)> StopaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit);

	Task<(decimal? druck, string info)> Stopaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit);

	Task<(decimal? druck, string info)> Stopaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit, string p_Smfakartid);

	Task<(decimal? druck, string info)> UpdateaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, string p_Info, int? p_Commit);

	/// <summary>
	/// Adds a decimal p_Zeitraum before p_Info, which UpdateaktzeitAsync lacks;
	/// Updateaktzeit12Async further appends p_Smfakartid.
	/// </summary>
	Task<(decimal? druck, string info)> Updateaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Zeitraum, string p_Info, int? p_Commit);

	Task<(decimal? druck, string info)> Updateaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Zeitraum, string p_Info, int? p_Commit, string p_Smfakartid);
	
	/// <summary>
	/// Takes only a ticket id and returns no result.
	/// </summary>
	Task UpdatetckletzteaktionAsync(DbContext context, string p_Tckid);
}
