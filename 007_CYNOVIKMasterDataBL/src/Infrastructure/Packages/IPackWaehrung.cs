/*
 * Declares asynchronous operations that run against a DbContext supplied by the caller.
 * ChangehauptwaehrungAsync, DetectbadhauptwaehrungAsync and Job_DetectbadhauptwaehrungAsync
 * complete with no value. Every other method completes with either a nullable decimal or a string,
 * so callers must handle a null decimal result.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackWaehrung
{
    public Task ChangehauptwaehrungAsync(DbContext context, string Cwaehrid, string Cfirmaid);

    public Task<decimal?> ConvertbetragAsync(DbContext context, string p_Firmaid, string p_Waehridfrom, string p_Waehridto, decimal p_Betrag);

    /// <summary>
    /// Unlike ConvertbetragAsync, this takes no p_Firmaid but takes a date, and the rates are
    /// double while the amount stays decimal.
    /// </summary>
    public Task<decimal?> ConvertbetragmitvalutaAsync(DbContext context, decimal p_Betrag, string p_Waehridfrom, double p_Kursfrom, string p_Waehridto, double p_Kursto, DateTime p_Datum);

    public Task DetectbadhauptwaehrungAsync(DbContext context, string p_Ckunnummer);

    public Task<string> GethauptwaehridAsync(DbContext context, string C_Firmaid, string C_Kjahr);

    public Task<decimal?> Getstatistikfaktor1Async(DbContext context, string C_Waehrid, string p_Firmaid, string p_Kjahr);

    public Task<decimal?> Getstatistikfaktor2Async(DbContext context, string C_Firmaid, double N_Kursdivi);

    public Task<string> GetvaluewaehrungenAsync(DbContext context, string p_Waehrid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    public Task<decimal?> GetwaehrkursAsync(DbContext context, string p_Waehrid, DateTime p_Datum);

    public Task Job_DetectbadhauptwaehrungAsync(DbContext context, string p_Ckunnummer);

    /// <summary>
    /// Each rounding method takes a non-nullable decimal value and nullable decimal options. Of
    /// these, only RundungwaehrAsync also takes Dezart, which the two Einzel variants lack.
    /// </summary>
    public Task<decimal?> RundungAsync(DbContext context, decimal Inwert, decimal? Inrundfakt, decimal? Art);

    public Task<decimal?> RundungdezAsync(DbContext context, decimal Wert, decimal? Inrundfakt, decimal? Art);

    public Task<decimal?> RundungwaehrAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid, decimal? Dezart);

    public Task<decimal?> RundungwaehreinzelekAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid);

    public Task<decimal?> RundungwaehreinzelvkAsync(DbContext context, decimal Wert, string Cwaehrid, decimal? Art, string Cfirmaid);

}
