using IM.BL.Base.Errors;
using IM.BL.Base.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Base.Interfaces.Packages;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackSeriennummern : IPackSeriennummern
{
    /// <summary>
    /// Each method wraps one database package routine. The string names passed to PackageCall and
    /// AddInParam must stay in step with the routine and its parameter names.
    /// </summary>
    public async Task<decimal?>Gettonerdeckung2Async(Microsoft.EntityFrameworkCore.DbContext context, string Ctonerid)
    {
            
        return await PackageCall("Gettonerdeckung2", context)
                                .AddInParam("Ctonerid", Devart.Data.Oracle.OracleDbType.Varchar2, Ctonerid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Only Cartid is sent; the numeric result may be null.
    /// </summary>
    public async Task<decimal?>GettonergesamtseitenAsync(Microsoft.EntityFrameworkCore.DbContext context, string Cartid)
    {
            
        return await PackageCall("Gettonergesamtseiten", context)
                                .AddInParam("Cartid", Devart.Data.Oracle.OracleDbType.Varchar2, Cartid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Sntonertyp is a decimal bound as Double.
    /// </summary>
    public async Task<decimal?>GettonergesamtseitenmitfaktorAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp)
    {
            
        return await PackageCall("Gettonergesamtseitenmitfaktor", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Sntonertyp is an int here, while the other methods take a decimal. It is still bound as
    /// Double, so the routine sees the same kind of value either way.
    /// </summary>
    public async Task<decimal?>Gettonerseitengedruckt1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Snid, int p_Sntonertyp, DateTime p_Datum)
    {
            
        return await PackageCall("Gettonerseitengedruckt1", context)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Like GettonerdeckungAsync's variant 2, this is keyed by Ctonerid only.
    /// </summary>
    public async Task<decimal?>Gettonerseitengedruckt2Async(Microsoft.EntityFrameworkCore.DbContext context, string Ctonerid)
    {
            
        return await PackageCall("Gettonerseitengedruckt2", context)
                                .AddInParam("Ctonerid", Devart.Data.Oracle.OracleDbType.Varchar2, Ctonerid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Dfaelligkeit and Nrestseiten are non-nullable here, so a value is always sent. The routine's
    /// date result may be null.
    /// </summary>
    public async Task<DateTime?>GettonerzukfaelligkeitAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, string Cartid, decimal Nsntonertyp, DateTime Dfaelligkeit, decimal Nrestseiten)
    {
            
        return await PackageCall("Gettonerzukfaelligkeit", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Cartid", Devart.Data.Oracle.OracleDbType.Varchar2, Cartid)
                                .AddInParam("Nsntonertyp", Devart.Data.Oracle.OracleDbType.Double, Nsntonertyp)
                                .AddInParam("Dfaelligkeit", Devart.Data.Oracle.OracleDbType.Date, Dfaelligkeit)
                                .AddInParam("Nrestseiten", Devart.Data.Oracle.OracleDbType.Double, Nrestseiten)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This is the only reader that returns a string. p_Default is handed to the routine unchanged.
    /// </summary>
    public async Task<string> GetvalueseriennummernAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Snid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
    {
            
        return await PackageCall("Getvalueseriennummern", context)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Feld", Devart.Data.Oracle.OracleDbType.Varchar2, p_Feld)
                                .AddInParam("p_Modus", Devart.Data.Oracle.OracleDbType.Double, p_Modus)
                                .AddInParam("p_Default", Devart.Data.Oracle.OracleDbType.Varchar2, p_Default)
                                .AddInParam("p_Sprid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Sprid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Cfirmaid, Csnid and Cdepotid are all passed as Varchar2 without a fixed size.
    /// </summary>
    public async Task<decimal?>GetverfuegbarAsync(Microsoft.EntityFrameworkCore.DbContext context, string Cfirmaid, string Csnid, string Cdepotid)
    {
            
        return await PackageCall("Getverfuegbar", context)
                                .AddInParam("Cfirmaid", Devart.Data.Oracle.OracleDbType.Varchar2, Cfirmaid)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Cdepotid", Devart.Data.Oracle.OracleDbType.Varchar2, Cdepotid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Aktuellesdatum is sent as an Oracle Date, together with the toner ID and toner type.
    /// </summary>
    public async Task<decimal?>GetvorherigentonerstandAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, string Csntonerid, decimal Ntonertyp, DateTime Aktuellesdatum)
    {
            
        return await PackageCall("Getvorherigentonerstand", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Csntonerid", Devart.Data.Oracle.OracleDbType.Varchar2, Csntonerid)
                                .AddInParam("Ntonertyp", Devart.Data.Oracle.OracleDbType.Double, Ntonertyp)
                                .AddInParam("Aktuellesdatum", Devart.Data.Oracle.OracleDbType.Date, Aktuellesdatum)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This takes the same arguments as GetverfuegbarAsync plus Cstellplatz.
    /// </summary>
    public async Task<decimal?>GetwareimlagerAsync(Microsoft.EntityFrameworkCore.DbContext context, string Cfirmaid, string Csnid, string Cdepotid, string Cstellplatz)
    {
            
        return await PackageCall("Getwareimlager", context)
                                .AddInParam("Cfirmaid", Devart.Data.Oracle.OracleDbType.Varchar2, Cfirmaid)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Cdepotid", Devart.Data.Oracle.OracleDbType.Varchar2, Cdepotid)
                                .AddInParam("Cstellplatz", Devart.Data.Oracle.OracleDbType.Varchar2, Cstellplatz)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Referenzdatum and p_Berechneersteletzte may be null and are passed on as they are. The
    /// other arguments are non-nullable and always carry a value.
    /// </summary>
    public async Task<decimal?>GetzaehlerstandAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Snid, string p_Zaehltypid, DateTime p_Datum, DateTime? p_Referenzdatum, decimal? p_Berechneersteletzte)
    {
            
        return await PackageCall("Getzaehlerstand", context)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Zaehltypid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Zaehltypid)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Referenzdatum", Devart.Data.Oracle.OracleDbType.Date, p_Referenzdatum)
                                .AddInParam("p_Berechneersteletzte", Devart.Data.Oracle.OracleDbType.Double, p_Berechneersteletzte)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Sntonertyp and p_Zeitraum are decimals bound as Double, like the other numeric parameters
    /// in this class.
    /// </summary>
    public async Task<decimal?>GetzaehlertypenzaehlerstandAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime p_Datum, decimal p_Zeitraum, bool p_Includecolor)
    {
            
        // p_Includecolor is a bool in C#. It is bound as a Number through OracleBooleanParameter
        // rather than as a boolean type, so any change here must keep that conversion.
        return await PackageCall("Getzaehlertypenzaehlerstand", context)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Zeitraum", Devart.Data.Oracle.OracleDbType.Double, p_Zeitraum)
                                .AddInParam("p_Includecolor", Devart.Data.Oracle.OracleDbType.Number, OracleBooleanParameter(p_Includecolor))
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Both this method and Calctonerdaten2Async call the same routine, "Calctonerdaten". This
    /// variant also sends p_Berechnetonerstand and p_Datum, so the two must keep separate parameter
    /// lists that match the routine's two signatures.
    /// </summary>
    public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten)
    {
        // These handles are filled by AddInOutParam. They hold the routine's returned values only
        // after ExecuteAsync has completed.
        Devart.Data.Oracle.OracleParameter p_GesamtseitenParam;
        Devart.Data.Oracle.OracleParameter p_TonerstandParam;
        Devart.Data.Oracle.OracleParameter p_RestseitenParam;
            
        // The three in-out parameters go in as the caller's starting values and come back changed
        // by the routine. The results are therefore read from the parameter handles and not from
        // the call's return value.
        await PackageCall("Calctonerdaten", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Berechnetonerstand)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInOutParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtseiten, out p_GesamtseitenParam)
                                .AddInOutParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand, out p_TonerstandParam)
                                .AddInOutParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Double, p_Restseiten, out p_RestseitenParam)
                                .ExecuteAsync();
            
        // Each value is read after the await, so it reflects what the routine wrote. A null from
        // the database comes back as null rather than zero.
        return (p_GesamtseitenParam.AsNullableDecimal(), p_TonerstandParam.AsNullableDecimal(), p_RestseitenParam.AsNullableDecimal());
    }

    /// <summary>
    /// This is the shorter form of "Calctonerdaten", without p_Berechnetonerstand and p_Datum. It
    /// is a separate method because the routine is selected by the set of parameters sent.
    /// </summary>
    public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten2Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten)
    {
        Devart.Data.Oracle.OracleParameter p_GesamtseitenParam;
        Devart.Data.Oracle.OracleParameter p_TonerstandParam;
        Devart.Data.Oracle.OracleParameter p_RestseitenParam;
            
        // The in-out order and names here match Calctonerdaten1Async. Only the in-parameters
        // before them differ.
        await PackageCall("Calctonerdaten", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInOutParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtseiten, out p_GesamtseitenParam)
                                .AddInOutParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand, out p_TonerstandParam)
                                .AddInOutParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Double, p_Restseiten, out p_RestseitenParam)
                                .ExecuteAsync();
            
        // Results are taken from the in-out handles after execution, the same way as in
        // Calctonerdaten1Async.
        return (p_GesamtseitenParam.AsNullableDecimal(), p_TonerstandParam.AsNullableDecimal(), p_RestseitenParam.AsNullableDecimal());
    }

    /// <summary>
    /// This takes p_Firmaid alone and returns a nullable number.
    /// </summary>
    public async Task<decimal?>Get_AcvlaufzeitverbrAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid)
    {
            
        return await PackageCall("Get_Acvlaufzeitverbr", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// The routine's result is returned as a nullable bool, so callers must handle null as well as
    /// true and false.
    /// </summary>
    public async Task<bool?>Istodo88392aktivAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid)
    {
            
        return await PackageCall("Istodo88392aktiv", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// The result is a nullable bool, so null is a possible outcome besides true and false.
    /// </summary>
    public async Task<bool?>IsverwaltungsninbestellungAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid)
    {
            
        return await PackageCall("Isverwaltungsninbestellung", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Ncommit is nullable and is passed through unchanged as a Double.
    /// </summary>
    public async Task RecalctonerzukfaelligkeitAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit)
    {
            
        await PackageCall("Recalctonerzukfaelligkeit", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This is the same as RecalctonerzukfaelligkeitAsync plus p_Setupdatecnt, but it goes to the
    /// separate routine "Recalctonerzukfaelligkeitupcnt".
    /// </summary>
    public async Task RecalctonerzukfaelligkeitupcntAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit, decimal? p_Setupdatecnt)
    {
            
        await PackageCall("Recalctonerzukfaelligkeitupcnt", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .AddInParam("p_Setupdatecnt", Devart.Data.Oracle.OracleDbType.Double, p_Setupdatecnt)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Commit is an int? in C# but is bound as Double, like the decimal commit flags elsewhere in
    /// this class.
    /// </summary>
    public async Task Sync_Snauf_SnbestAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, int? p_Commit)
    {
            
        await PackageCall("Sync_Snauf_Snbest", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// The result is a pair of strings, p_Fehler and p_Errorcode, produced by the routine. The call
    /// itself returns no other status.
    /// </summary>
    public async Task<(string p_Fehler, string p_Errorcode)>Tonerwechselautomatisch1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, decimal p_Tonerstand, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit)
    {
            
        return await PackageCall("Tonerwechselautomatisch1", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Berechnetonerstand)
                                .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                                .AddInParam("p_Info", Devart.Data.Oracle.OracleDbType.Varchar2, p_Info)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This differs from Tonerwechselautomatisch1Async by not sending p_Berechnetonerstand. It
    /// calls its own routine name, "Tonerwechselautomatisch2".
    /// </summary>
    public async Task<(string p_Fehler, string p_Errorcode)>Tonerwechselautomatisch2Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Tonerstand, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit)
    {
            
        return await PackageCall("Tonerwechselautomatisch2", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                                .AddInParam("p_Info", Devart.Data.Oracle.OracleDbType.Varchar2, p_Info)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This is the manual counterpart of the automatic toner change and does not send a toner
    /// level. It returns the same p_Fehler and p_Errorcode pair.
    /// </summary>
    public async Task<(string p_Fehler, string p_Errorcode)>Tonerwechselmanuell1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit)
    {
            
        return await PackageCall("Tonerwechselmanuell1", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                                .AddInParam("p_Info", Devart.Data.Oracle.OracleDbType.Varchar2, p_Info)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Unlike Tonerwechselmanuell1Async, this sends no p_Firmaid and adds p_Changesn. It targets
    /// the separate routine "Tonerwechselmanuell2".
    /// </summary>
    public async Task<(string p_Fehler, string p_Errorcode)>Tonerwechselmanuell2Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Changesn, decimal? p_Commit)
    {
            
        return await PackageCall("Tonerwechselmanuell2", context)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                                .AddInParam("p_Info", Devart.Data.Oracle.OracleDbType.Varchar2, p_Info)
                                .AddInParam("p_Changesn", Devart.Data.Oracle.OracleDbType.Double, p_Changesn)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This sends no parameters; its only effect is the routine's own work in the database.
    /// Triggerzaehler_EnableAsync below calls the matching "Enable" routine.
    /// </summary>
    public async Task Triggerzaehler_DisableAsync(Microsoft.EntityFrameworkCore.DbContext context)
    {
            
        await PackageCall("Triggerzaehler_Disable", context)
                                
                            .ExecuteAsync();
            
    }

    /// <summary>
    /// This is the counterpart to Triggerzaehler_DisableAsync, and it also takes no parameters.
    /// </summary>
    public async Task Triggerzaehler_EnableAsync(Microsoft.EntityFrameworkCore.DbContext context)
    {
            
        await PackageCall("Triggerzaehler_Enable", context)
                                
                            .ExecuteAsync();
            
    }

    /// <summary>
    /// Csnid is bound with a size of 14 here, the same as in the Updatetonerwechselwerte calls.
    /// </summary>
    public async Task UpdateakttonerwechselwerteAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit)
    {
            
        await PackageCall("Updateakttonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This returns the routine's numeric result for the given p_Firmaid, and that result may be
    /// null.
    /// </summary>
    public async Task<decimal?>UpdateseriennummernsummenAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid)
    {
            
        return await PackageCall("Updateseriennummernsummen", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// All seven arguments are required. The decimals are each bound as Double in the same order as
    /// the routine's parameter names.
    /// </summary>
    public async Task UpdatesnbewpreiseAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Snbewid, decimal p_Snmenge, decimal p_Menge, decimal p_Preiseinheit, decimal p_Preisistgesamtpreis, decimal p_Gesamtvkpreishw, decimal p_Ekpreishw)
    {
            
        await PackageCall("Updatesnbewpreise", context)
                                .AddInParam("p_Snbewid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snbewid)
                                .AddInParam("p_Snmenge", Devart.Data.Oracle.OracleDbType.Double, p_Snmenge)
                                .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Double, p_Menge)
                                .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Double, p_Preiseinheit)
                                .AddInParam("p_Preisistgesamtpreis", Devart.Data.Oracle.OracleDbType.Double, p_Preisistgesamtpreis)
                                .AddInParam("p_Gesamtvkpreishw", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtvkpreishw)
                                .AddInParam("p_Ekpreishw", Devart.Data.Oracle.OracleDbType.Double, p_Ekpreishw)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This is the per-article variant, limited by p_Artid in addition to p_Firmaid.
    /// </summary>
    public async Task<decimal?>Updatesnsummen_ArtikelAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Artid)
    {
            
        return await PackageCall("Updatesnsummen_Artikel", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Artid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Updatetonerwechselwerte1Async and Updatetonerwechselwerte2Async both call
    /// "Updatetonerwechselwerte". The only difference is whether p_Sntonerid is sent.
    /// </summary>
    public async Task Updatetonerwechselwerte1Async(Microsoft.EntityFrameworkCore.DbContext context, string Csnid)
    {
            
        // Csnid is bound with an explicit size of 14. Here and in Updateakttonerwechselwerte the
        // size is fixed, while other Csnid bindings leave it open.
        await PackageCall("Updatetonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This form also passes p_Sntonerid, also sized 14, so it should be used when the routine is
    /// to work on one toner record of the serial number.
    /// </summary>
    public async Task Updatetonerwechselwerte2Async(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, string p_Sntonerid)
    {
            
        await PackageCall("Updatetonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .AddInParam("p_Sntonerid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, p_Sntonerid)
                                .ExecuteAsync();
            
    }
}
