using System;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Each public method makes one package call on the caller's DbContext. Anything transactional,
/// such as open transactions or connection state, comes from that context and is not managed here.
/// </summary>
public class PackLager : IPackLager
{
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackLager(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Every call targets the PackLager package and carries the user ID resolved from the same
    /// context. The ID is looked up again on each call, so a context switched to another user takes
    /// effect on the next call.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        // The routine name is passed exactly as written by each caller. Two wrappers that pass the
        // same name reach the same routine and differ only in the parameters they bind.
        return new EfCoreOraclePackageCall(
            "PackLager",
            name,
            context,
            _CurrentUserResolverService.GetUserID(context));
    }




    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.artikelanfangsbestandbuchen<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> ArtikelanfangsbestandbuchenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Artlagerstellplatz, string p_Stplid, string p_Akt_Artlagerbjahr, string p_Vor_Artlagerbjahr, string p_Buchungsdatum, string p_Ansichtkuneinlsid, string p_Ansichtliefeinlsid, string p_Ansichtkunwliefeinlsid, string p_Bearbeitungkuneinlsid, string p_Bearbeitungliefeinlsid, string p_Reparaturkuneinlsid, string p_Reparaturliefeinlsid, string p_Reparaturlagereinlsid, string p_Konsigkuneinlsid, string p_Konsigliefeinlsid, string p_Verleiheinlsid, string p_Ansichtkunauslsid, string p_Ansichtliefauslsid, string p_Ansichtkunwliefauslsid, string p_Bearbeitungkunauslsid, string p_Bearbeitungliefauslsid, string p_Reparaturkunauslsid, string p_Reparaturliefauslsid, string p_Reparaturlagerauslsid, string p_Konsigkunauslsid, string p_Konsigliefauslsid, string p_Verleihauslsid, string p_Tmprepdatkode, string p_Tmprepcreatedate)
    {
        OracleParameter outParam;

        // The return slot is registered before the inputs, as in every function wrapper in this
        // class. All 33 inputs, dates included, are bound as VARCHAR, so their text format is up
        // to the routine.
        await PackageCall("Artikelanfangsbestandbuchen", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Artlagerstellplatz", OracleDbType.VarChar, p_Artlagerstellplatz)
        .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
        .AddInParam("p_Akt_Artlagerbjahr", OracleDbType.VarChar, p_Akt_Artlagerbjahr)
        .AddInParam("p_Vor_Artlagerbjahr", OracleDbType.VarChar, p_Vor_Artlagerbjahr)
        .AddInParam("p_Buchungsdatum", OracleDbType.VarChar, p_Buchungsdatum)
        .AddInParam("p_Ansichtkuneinlsid", OracleDbType.VarChar, p_Ansichtkuneinlsid)
        .AddInParam("p_Ansichtliefeinlsid", OracleDbType.VarChar, p_Ansichtliefeinlsid)
        .AddInParam("p_Ansichtkunwliefeinlsid", OracleDbType.VarChar, p_Ansichtkunwliefeinlsid)
        .AddInParam("p_Bearbeitungkuneinlsid", OracleDbType.VarChar, p_Bearbeitungkuneinlsid)
        .AddInParam("p_Bearbeitungliefeinlsid", OracleDbType.VarChar, p_Bearbeitungliefeinlsid)
        .AddInParam("p_Reparaturkuneinlsid", OracleDbType.VarChar, p_Reparaturkuneinlsid)
        .AddInParam("p_Reparaturliefeinlsid", OracleDbType.VarChar, p_Reparaturliefeinlsid)
        .AddInParam("p_Reparaturlagereinlsid", OracleDbType.VarChar, p_Reparaturlagereinlsid)
        .AddInParam("p_Konsigkuneinlsid", OracleDbType.VarChar, p_Konsigkuneinlsid)
        .AddInParam("p_Konsigliefeinlsid", OracleDbType.VarChar, p_Konsigliefeinlsid)
        .AddInParam("p_Verleiheinlsid", OracleDbType.VarChar, p_Verleiheinlsid)
        .AddInParam("p_Ansichtkunauslsid", OracleDbType.VarChar, p_Ansichtkunauslsid)
        .AddInParam("p_Ansichtliefauslsid", OracleDbType.VarChar, p_Ansichtliefauslsid)
        .AddInParam("p_Ansichtkunwliefauslsid", OracleDbType.VarChar, p_Ansichtkunwliefauslsid)
        .AddInParam("p_Bearbeitungkunauslsid", OracleDbType.VarChar, p_Bearbeitungkunauslsid)
        .AddInParam("p_Bearbeitungliefauslsid", OracleDbType.VarChar, p_Bearbeitungliefauslsid)
        .AddInParam("p_Reparaturkunauslsid", OracleDbType.VarChar, p_Reparaturkunauslsid)
        .AddInParam("p_Reparaturliefauslsid", OracleDbType.VarChar, p_Reparaturliefauslsid)
        .AddInParam("p_Reparaturlagerauslsid", OracleDbType.VarChar, p_Reparaturlagerauslsid)
        .AddInParam("p_Konsigkunauslsid", OracleDbType.VarChar, p_Konsigkunauslsid)
        .AddInParam("p_Konsigliefauslsid", OracleDbType.VarChar, p_Konsigliefauslsid)
        .AddInParam("p_Verleihauslsid", OracleDbType.VarChar, p_Verleihauslsid)
        .AddInParam("p_Tmprepdatkode", OracleDbType.VarChar, p_Tmprepdatkode)
        .AddInParam("p_Tmprepcreatedate", OracleDbType.VarChar, p_Tmprepcreatedate)
        .ExecuteAsync();

        // A NULL function result becomes a null string rather than an exception.
        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.Bestellvorschlagfilter<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> BestellvorschlagfilterAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Saisonid, decimal p_Auswahl, string p_Depotfilter, decimal p_Negativebestaende, decimal p_Histausgaenge, decimal p_Bestvortageverbrauchhist, decimal p_Bestellungartberechnungtage, decimal? p_Keineblockerteausgaenge, DateTime? p_Ausgaengebis, DateTime? p_Eingaengebis)
    {
        OracleParameter outParam;

        // Flag-like values such as p_Auswahl and p_Negativebestaende are bound as NUMBER. The
        // three trailing nullable arguments go over as NULL when not supplied.
        await PackageCall("Bestellvorschlagfilter", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Saisonid", OracleDbType.VarChar, p_Saisonid)
        .AddInParam("p_Auswahl", OracleDbType.Number, p_Auswahl)
        .AddInParam("p_Depotfilter", OracleDbType.VarChar, p_Depotfilter)
        .AddInParam("p_Negativebestaende", OracleDbType.Number, p_Negativebestaende)
        .AddInParam("p_Histausgaenge", OracleDbType.Number, p_Histausgaenge)
        .AddInParam("p_Bestvortageverbrauchhist", OracleDbType.Number, p_Bestvortageverbrauchhist)
        .AddInParam("p_Bestellungartberechnungtage", OracleDbType.Number, p_Bestellungartberechnungtage)
        .AddInParam("p_Keineblockerteausgaenge", OracleDbType.Number, p_Keineblockerteausgaenge)
        .AddInParam("p_Ausgaengebis", OracleDbType.Date, p_Ausgaengebis)
        .AddInParam("p_Eingaengebis", OracleDbType.Date, p_Eingaengebis)
        .ExecuteAsync();

        // A NULL result comes back as null rather than 0.
        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.calloraclefunction<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> CalloraclefunctionAsync(DbContext context, string p_Firmaid, string p_Artid, DateTime p_Datum)
    {
        OracleParameter outParam;

        await PackageCall("Calloraclefunction", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
        .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.checkbuchdatum<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<bool?> CheckbuchdatumAsync(DbContext context)
    {
        OracleParameter outParam;

        // The result is a PL/SQL BOOLEAN and maps to bool?, which is null when the function
        // returns NULL.
        await PackageCall("Checkbuchdatum", context)
        .AddReturnParam(OracleDbType.Boolean, out outParam)
        .ExecuteAsync();

        return outParam.AsNullableBool();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.checklagerstatus<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> ChecklagerstatusAsync(DbContext context, string p_Dokid)
    {
        OracleParameter outParam;

        await PackageCall("Checklagerstatus", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.export_vertikallager<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Export_VertikallagerAsync(DbContext context, string p_Firmaid, string p_Lagerid)
    {
        OracleParameter outParam;

        await PackageCall("Export_Vertikallager", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Lagerid", OracleDbType.VarChar, p_Lagerid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_artetik_sn<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_Artetik_SnAsync(DbContext context, string p_Firmaid, string p_Depotid, string p_Artid, string p_Snid, string p_Massid, decimal p_Menge)
    {
        // This procedure returns nothing; p_Menge is a non-nullable NUMBER.
        await PackageCall("Generate_Artetik_Sn", context)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_artikeletiketten<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_Artikeletiketten1Async(DbContext context, string p_Firmaid, string p_Dokid, string p_Lagerbewid)
    {
        // This wrapper and Generate_Artikeletiketten2Async call the same routine name. This one
        // also binds p_Lagerbewid, so the database picks the routine variant by its parameter
        // list.
        await PackageCall("Generate_Artikeletiketten", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
        .AddInParam("p_Lagerbewid", OracleDbType.Char, 14, p_Lagerbewid)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_artikeletiketten<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_Artikeletiketten2Async(DbContext context, string p_Firmaid, string p_Dokid)
    {
        // This is the two-parameter variant of the same routine, with no p_Lagerbewid bound.
        await PackageCall("Generate_Artikeletiketten", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_beuteletik_sn<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_Beuteletik_SnAsync(DbContext context, string p_Firmaid, string p_Depotid, string p_Artid, string p_Snid, string p_Massid, decimal p_Menge, decimal p_Artmengevpk, decimal p_Artbeutelvpk, decimal? p_Artpalettevpk, string p_Sprid, string p_Kunid)
    {
        // Only p_Artpalettevpk may be null. The other quantities are always sent as numbers.
        await PackageCall("Generate_Beuteletik_Sn", context)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
        .AddInParam("p_Artmengevpk", OracleDbType.Number, p_Artmengevpk)
        .AddInParam("p_Artbeutelvpk", OracleDbType.Number, p_Artbeutelvpk)
        .AddInParam("p_Artpalettevpk", OracleDbType.Number, p_Artpalettevpk)
        .AddInParam("p_Sprid", OracleDbType.VarChar, p_Sprid)
        .AddInParam("p_Kunid", OracleDbType.VarChar, p_Kunid)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_tempartlagersummen<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_TempartlagersummenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Datumbis, string p_Lagerschabid, string p_Tmpartlagerkode, string p_Tmpartlagercreatedate, string p_Artlagerbjahr, decimal? p_Berechnegleitender, decimal? p_Nurfiskalischedepots)
    {
        // Firma, article and matrix IDs are fixed-length CHAR(3) and CHAR(14), while the depot and
        // the date limit are free VARCHAR. The routine is a procedure, so nothing is returned; its
        // effect stays in the database.
        await PackageCall("Generate_Tempartlagersummen", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Tmpartlagercreatedate", OracleDbType.VarChar, p_Tmpartlagercreatedate)
        .AddInParam("p_Artlagerbjahr", OracleDbType.VarChar, p_Artlagerbjahr)
        .AddInParam("p_Berechnegleitender", OracleDbType.Number, p_Berechnegleitender)
        .AddInParam("p_Nurfiskalischedepots", OracleDbType.Number, p_Nurfiskalischedepots)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.generate_tempartlagersummen4<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Generate_Tempartlagersummen4Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Datumbis, string p_Datumvkbis, string p_Lagerschabid, string p_Tmpartlagerkode, string p_Tmpartlagercreatedate, string p_Artlagerbjahr, decimal? p_Berechnegleitender, decimal? p_Nurfiskalischedepots)
    {
        // Same parameters as Generate_TempartlagersummenAsync, plus p_Datumvkbis, passed as text.
        await PackageCall("Generate_Tempartlagersummen4", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Datumvkbis", OracleDbType.VarChar, p_Datumvkbis)
        .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Tmpartlagercreatedate", OracleDbType.VarChar, p_Tmpartlagercreatedate)
        .AddInParam("p_Artlagerbjahr", OracleDbType.VarChar, p_Artlagerbjahr)
        .AddInParam("p_Berechnegleitender", OracleDbType.Number, p_Berechnegleitender)
        .AddInParam("p_Nurfiskalischedepots", OracleDbType.Number, p_Nurfiskalischedepots)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.gen_tempartlagersummenalle<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Gen_TempartlagersummenalleAsync(DbContext context, string p_Firmaid, string p_Datumbis, string p_Lagerschabid, string p_Tmpartlagerkode, string p_Tmpartlagercreatedate, decimal? p_Berechnegleitender, string p_Depotid, decimal? p_Werteliste)
    {
        // There is no article filter here, only firma, date limit and depot. The two nullable
        // flags are sent as NULL when omitted.
        await PackageCall("Gen_Tempartlagersummenalle", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Tmpartlagercreatedate", OracleDbType.VarChar, p_Tmpartlagercreatedate)
        .AddInParam("p_Berechnegleitender", OracleDbType.Number, p_Berechnegleitender)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Werteliste", OracleDbType.Number, p_Werteliste)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getanfangsbestanddepotfilter<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetanfangsbestanddepotfilterAsync(DbContext context, string p_Lagerschabid, string p_Depotid, string p_Gegendepotid, string p_Depotidfilter, string p_Stellplatz, string p_Gegenstellplatz, string p_Stellplatzfilter, string p_Stplid, string p_Gegenstplid, string p_Stplidfilter)
    {
        OracleParameter outParam;

        // All ten inputs are VARCHAR and the result is a nullable NUMBER.
        await PackageCall("Getanfangsbestanddepotfilter", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Gegendepotid", OracleDbType.VarChar, p_Gegendepotid)
        .AddInParam("p_Depotidfilter", OracleDbType.VarChar, p_Depotidfilter)
        .AddInParam("p_Stellplatz", OracleDbType.VarChar, p_Stellplatz)
        .AddInParam("p_Gegenstellplatz", OracleDbType.VarChar, p_Gegenstellplatz)
        .AddInParam("p_Stellplatzfilter", OracleDbType.VarChar, p_Stellplatzfilter)
        .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
        .AddInParam("p_Gegenstplid", OracleDbType.VarChar, p_Gegenstplid)
        .AddInParam("p_Stplidfilter", OracleDbType.VarChar, p_Stplidfilter)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartid4tc<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> Getartid4tcAsync(DbContext context, string p_Firmaid, string p_Originalartid, decimal p_Aufruf)
    {
        OracleParameter outParam;

        // The result is declared CHAR, so a returned value may carry padding to the declared
        // length.
        await PackageCall("Getartid4tc", context)
        .AddReturnParam(OracleDbType.Char, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
        .AddInParam("p_Originalartid", OracleDbType.Char, p_Originalartid)
        .AddInParam("p_Aufruf", OracleDbType.Number, p_Aufruf)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartikelwert<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getartikelwert1Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, decimal p_Typ, string p_Datumbis, string p_Tmpartlagerkode, string p_Preisschlid, string p_Massid, string p_Depotid)
    {
        OracleParameter outParam;

        // Same routine as Getartikelwert2Async, but p_Datumbis is bound as VARCHAR here. The
        // database must convert the text itself, so the caller's date format has to match what the
        // routine expects.
        await PackageCall("Getartikelwert", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartikelwert<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getartikelwert2Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, decimal p_Typ, DateTime p_Datumbis, string p_Tmpartlagerkode, string p_Preisschlid, string p_Massid, string p_Depotid)
    {
        OracleParameter outParam;

        // Same routine as Getartikelwert1Async, with p_Datumbis bound as a DATE rather than as
        // text.
        await PackageCall("Getartikelwert", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartikelwert4<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getartikelwert41Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, decimal p_Typ, string p_Datumbis, string p_Datumvkbis, string p_Tmpartlagerkode, string p_Preisschlid, string p_Massid, string p_Depotid)
    {
        OracleParameter outParam;

        // Text-date variant: both p_Datumbis and p_Datumvkbis go over as VARCHAR.
        await PackageCall("Getartikelwert4", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Datumvkbis", OracleDbType.VarChar, p_Datumvkbis)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartikelwert4<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getartikelwert42Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, decimal p_Typ, DateTime p_Datumbis, DateTime p_Datumvkbis, string p_Tmpartlagerkode, string p_Preisschlid, string p_Massid, string p_Depotid)
    {
        OracleParameter outParam;

        // Date variant of Getartikelwert4, with both date limits bound as DATE.
        await PackageCall("Getartikelwert4", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .AddInParam("p_Datumvkbis", OracleDbType.Date, p_Datumvkbis)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getartresmenge<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetartresmengeAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Datumbis, decimal p_Typ, decimal? p_Keineblockausgaenge)
    {
        OracleParameter outParam;

        // p_Keineblockausgaenge is optional and is sent as NULL when the caller passes null.
        await PackageCall("Getartresmenge", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Keineblockausgaenge", OracleDbType.Number, p_Keineblockausgaenge)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getjahrdatumende_abgeschljahr<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<DateTime?> Getjahrdatumende_AbgeschljahrAsync(DbContext context, string p_Firmaid)
    {
        OracleParameter outParam;

        // A DATE result maps to DateTime?, which is null when the function returns NULL.
        await PackageCall("Getjahrdatumende_Abgeschljahr", context)
        .AddReturnParam(OracleDbType.Date, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .ExecuteAsync();

        return outParam.AsNullableDateTime();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getkontrollereservierung<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetkontrollereservierungAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Lagerschabid)
    {
        OracleParameter outParam;

        await PackageCall("Getkontrollereservierung", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
        .AddInParam("p_Lagerschabid", OracleDbType.Char, p_Lagerschabid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getkontrolleverfuegbarkeit<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetkontrolleverfuegbarkeitAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Lagerschabid)
    {
        OracleParameter outParam;

        await PackageCall("Getkontrolleverfuegbarkeit", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
        .AddInParam("p_Lagerschabid", OracleDbType.Char, p_Lagerschabid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getlastlagerbjahrabgeschlossen<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> GetlastlagerbjahrabgeschlossenAsync(DbContext context, string p_Firmaid)
    {
        OracleParameter outParam;

        await PackageCall("Getlastlagerbjahrabgeschlossen", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getmaxminbestand<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetmaxminbestandAsync(DbContext context, string p_Artid, string p_Saisonid, string p_Depotid, decimal p_Typ)
    {
        OracleParameter outParam;

        await PackageCall("Getmaxminbestand", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Saisonid", OracleDbType.VarChar, p_Saisonid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodaktuellmenge<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getprodaktuellmenge1Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid)
    {
        OracleParameter outParam;

        // This variant binds no p_Datumbis and leaves the routine to use its own default when none
        // is given.
        await PackageCall("Getprodaktuellmenge", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodaktuellmenge<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getprodaktuellmenge2Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Datumbis)
    {
        OracleParameter outParam;

        // This variant adds p_Datumbis as a DATE to the same routine name as
        // Getprodaktuellmenge1Async.
        await PackageCall("Getprodaktuellmenge", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodaktuellmenge2<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getprodaktuellmenge21Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid)
    {
        OracleParameter outParam;

        // Same pattern as Getprodaktuellmenge: there is no date limit in this variant.
        await PackageCall("Getprodaktuellmenge2", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodaktuellmenge2<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getprodaktuellmenge22Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Datumbis)
    {
        OracleParameter outParam;

        // This variant adds the DATE limit for Getprodaktuellmenge2.
        await PackageCall("Getprodaktuellmenge2", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodstumenge<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetprodstumengeAsync(DbContext context, string p_Prodid)
    {
        OracleParameter outParam;

        await PackageCall("Getprodstumenge", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getprodstumenge2<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> Getprodstumenge2Async(DbContext context, string p_Prodid)
    {
        OracleParameter outParam;

        await PackageCall("Getprodstumenge2", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getstellplaetzeart<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetstellplaetzeartAsync(DbContext context, string p_Firmaid)
    {
        OracleParameter outParam;

        await PackageCall("Getstellplaetzeart", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getstuekkosten<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> GetstuekkostenAsync(DbContext context, string p_Bewid, decimal p_Doktyp, decimal p_Bewertung, decimal p_Umrechnung, string p_Bezugsmassid, string p_Datumbis, string p_Tempkode, decimal p_Defaultekpreis, string p_Preisschlid)
    {
        OracleParameter outParam;

        // p_Datumbis is bound as VARCHAR, while the price and conversion inputs are NUMBER.
        await PackageCall("Getstuekkosten", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Bewid", OracleDbType.VarChar, p_Bewid)
        .AddInParam("p_Doktyp", OracleDbType.Number, p_Doktyp)
        .AddInParam("p_Bewertung", OracleDbType.Number, p_Bewertung)
        .AddInParam("p_Umrechnung", OracleDbType.Number, p_Umrechnung)
        .AddInParam("p_Bezugsmassid", OracleDbType.Char, p_Bezugsmassid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Tempkode", OracleDbType.Char, p_Tempkode)
        .AddInParam("p_Defaultekpreis", OracleDbType.Number, p_Defaultekpreis)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getvaluedepots<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> GetvaluedepotsAsync(DbContext context, string p_Depotid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
    {
        OracleParameter outParam;

        await PackageCall("Getvaluedepots", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
        .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
        .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
        .AddInParam("p_Default", OracleDbType.Char, p_Default)
        .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.getvaluelagerschablonen<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> GetvaluelagerschablonenAsync(DbContext context, string p_Lagerschabid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
    {
        OracleParameter outParam;

        await PackageCall("Getvaluelagerschablonen", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("p_Lagerschabid", OracleDbType.Char, 14, p_Lagerschabid)
        .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
        .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
        .AddInParam("p_Default", OracleDbType.Char, p_Default)
        .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.isinternelieferung<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<bool?> IsinternelieferungAsync(DbContext context, string p_Lagerid)
    {
        OracleParameter outParam;

        // The boolean result is null when the function returns NULL.
        await PackageCall("Isinternelieferung", context)
        .AddReturnParam(OracleDbType.Boolean, out outParam)
        .AddInParam("p_Lagerid", OracleDbType.Char, p_Lagerid)
        .ExecuteAsync();

        return outParam.AsNullableBool();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.ismodultcaktiv<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<bool?> IsmodultcaktivAsync(DbContext context)
    {
        OracleParameter outParam;

        // This takes no inputs apart from the call context and user ID added by PackageCall.
        await PackageCall("Ismodultcaktiv", context)
        .AddReturnParam(OracleDbType.Boolean, out outParam)
        .ExecuteAsync();

        return outParam.AsNullableBool();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.konvertseq2str<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<string> Konvertseq2strAsync(DbContext context, decimal Nsequenz, decimal Nbasis, decimal Nlenght)
    {
        OracleParameter outParam;

        // The parameter names lack the p_ prefix and must match the routine's parameter names
        // exactly as spelled, including Nlenght.
        await PackageCall("Konvertseq2str", context)
        .AddReturnParam(OracleDbType.VarChar, out outParam)
        .AddInParam("Nsequenz", OracleDbType.Number, Nsequenz)
        .AddInParam("Nbasis", OracleDbType.Number, Nbasis)
        .AddInParam("Nlenght", OracleDbType.Number, Nlenght)
        .ExecuteAsync();

        return outParam.AsNullableString();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.lock_lagersatz<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<(string Clockhandle, string Clagerregid, string Cregnumid, string Cregnumnummer)> Lock_LagersatzAsync(DbContext context, string Cdokid, string Cfirmaid, string Clagerschabid, string Clagerdatum)
    {
        // The four OUT values come back as strings and are read only after ExecuteAsync completes.
        // Reading them earlier would see unset parameters.
        OracleParameter outParam1, outParam2, outParam3, outParam4;

        // The lock handle and the three register values returned here have the same names as the
        // parameters Unlock_LagersatzAsync takes. Keep them and pass them back unchanged when
        // unlocking.
        await PackageCall("Lock_Lagersatz", context)
        .AddInParam("Cdokid", OracleDbType.Char, 14, Cdokid)
        .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
        .AddInParam("Clagerschabid", OracleDbType.Char, 14, Clagerschabid)
        .AddInParam("Clagerdatum", OracleDbType.VarChar, Clagerdatum)
        .AddOutParam("Clockhandle", OracleDbType.VarChar, out outParam1)
        .AddOutParam("Clagerregid", OracleDbType.Char, out outParam2)
        .AddOutParam("Cregnumid", OracleDbType.Char, out outParam3)
        .AddOutParam("Cregnumnummer", OracleDbType.VarChar, out outParam4)
        .ExecuteAsync();

        string Clockhandle = outParam1.AsNullableString();
        string Clagerregid = outParam2.AsNullableString();
        string Cregnumid = outParam3.AsNullableString();
        string Cregnumnummer = outParam4.AsNullableString();
        return (Clockhandle, Clagerregid, Cregnumid, Cregnumnummer);
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.matrixsuche<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> MatrixsucheAsync(DbContext context, string p_Firmaid)
    {
        OracleParameter outParam;

        await PackageCall("Matrixsuche", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.nulljahrdatumendeabgeschljahr<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> NulljahrdatumendeabgeschljahrAsync(DbContext context, string p_Firmaid)
    {
        OracleParameter outParam;

        await PackageCall("Nulljahrdatumendeabgeschljahr", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.setcheckbuchdatum<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task SetcheckbuchdatumAsync(DbContext context, bool V_Value)
    {
        // This binds a PL/SQL BOOLEAN. It has the same routine-name stem as CheckbuchdatumAsync,
        // which reads a boolean back.
        await PackageCall("Setcheckbuchdatum", context)
        .AddInParam("V_Value", OracleDbType.Boolean, V_Value)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.startartikellagerreorg<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task StartartikellagerreorgAsync(DbContext context, string p_Firmaid)
    {
        // This is a procedure with only the firma as CHAR(3), so its whole effect is on database
        // state.
        await PackageCall("Startartikellagerreorg", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.unlock_lagersatz<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task Unlock_LagersatzAsync(DbContext context, string p_Dokid, string p_Lockhandle, string p_Lagerregid, string p_Regnumid, string p_Regnumnummer)
    {
        // These arguments mirror the tuple returned by Lock_LagersatzAsync: handle, register ID,
        // register number ID and register number.
        await PackageCall("Unlock_Lagersatz", context)
        .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
        .AddInParam("p_Lockhandle", OracleDbType.VarChar, p_Lockhandle)
        .AddInParam("p_Lagerregid", OracleDbType.Char, 14, p_Lagerregid)
        .AddInParam("p_Regnumid", OracleDbType.Char, 14, p_Regnumid)
        .AddInParam("p_Regnumnummer", OracleDbType.Char, p_Regnumnummer)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.updatedatefields<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task UpdatedatefieldsAsync(DbContext context)
    {
        // Only the context and user ID from PackageCall go with this call.
        await PackageCall("Updatedatefields", context)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.updatelagerbew<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task UpdatelagerbewAsync(DbContext context, string p_Lagerbewid, decimal p_Preis, decimal p_Preiseinheit)
    {
        // The stock movement ID is bound as unsized CHAR.
        await PackageCall("Updatelagerbew", context)
        .AddInParam("p_Lagerbewid", OracleDbType.Char, p_Lagerbewid)
        .AddInParam("p_Preis", OracleDbType.Number, p_Preis)
        .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.updatestellplaetzesummen<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task UpdatestellplaetzesummenAsync(DbContext context, string p_Firmaid, string p_Artid)
    {
        // The firma is bound as CHAR(3) and the article as CHAR(14).
        await PackageCall("Updatestellplaetzesummen", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.wareneinsatz<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task<decimal?> WareneinsatzAsync(DbContext context, string p_Firmaid, string p_Bewid, decimal p_Bewtyp, string p_Artid, DateTime p_Datumbis, string p_Tmpartlagerkode, decimal p_Typ, string p_Preisschlid, string p_Depotid)
    {
        OracleParameter outParam;

        // Here p_Datumbis is a DATE, unlike the text date used by the Writeartikellifofifo
        // wrappers.
        await PackageCall("Wareneinsatz", context)
        .AddReturnParam(OracleDbType.Number, out outParam)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Bewid", OracleDbType.VarChar, p_Bewid)
        .AddInParam("p_Bewtyp", OracleDbType.Number, p_Bewtyp)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
        .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar, p_Tmpartlagerkode)
        .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, p_Preisschlid)
        .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
        .ExecuteAsync();

        return outParam.AsNullableDecimal();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.writeartikellifofifo<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task WriteartikellifofifoAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Datumbis, decimal p_Lifofifo, string p_Tmpartwertekode, string p_Tmpartwertecreatedate)
    {
        // The date limit and the temp code and creation date are passed as text. p_Lifofifo is a
        // NUMBER selector.
        await PackageCall("Writeartikellifofifo", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Lifofifo", OracleDbType.Number, p_Lifofifo)
        .AddInParam("p_Tmpartwertekode", OracleDbType.VarChar, p_Tmpartwertekode)
        .AddInParam("p_Tmpartwertecreatedate", OracleDbType.VarChar, p_Tmpartwertecreatedate)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.writeartikellifofifoalle<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task WriteartikellifofifoalleAsync(DbContext context, string p_Firmaid, string p_Datumbis, decimal p_Lifofifo, string p_Tmpartwertekode, string p_Tmpartwertecreatedate)
    {
        // This is the all-articles variant and has no article or matrix filter.
        await PackageCall("Writeartikellifofifoalle", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Lifofifo", OracleDbType.Number, p_Lifofifo)
        .AddInParam("p_Tmpartwertekode", OracleDbType.VarChar, p_Tmpartwertekode)
        .AddInParam("p_Tmpartwertecreatedate", OracleDbType.VarChar, p_Tmpartwertecreatedate)
        .ExecuteAsync();
    }


    ///<summary>
    ///PL/SQL Prozedur PACKLAGER.writeartikellifofifogrpartid<br />
    ///Warning: This procedure may not complete successfully depending on other tables or data in the database.
    ///</summary>
    public async Task WriteartikellifofifogrpartidAsync(DbContext context, string p_Firmaid, string p_Datumbis, decimal p_Lifofifo, string p_Tmpartwertekode, string p_Tmpartwertecreatedate, string p_Artid)
    {
        // Here p_Artid is bound as VARCHAR, while WriteartikellifofifoAsync binds it as CHAR(14).
        await PackageCall("Writeartikellifofifogrpartid", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Datumbis", OracleDbType.VarChar, p_Datumbis)
        .AddInParam("p_Lifofifo", OracleDbType.Number, p_Lifofifo)
        .AddInParam("p_Tmpartwertekode", OracleDbType.VarChar, p_Tmpartwertekode)
        .AddInParam("p_Tmpartwertecreatedate", OracleDbType.VarChar, p_Tmpartwertecreatedate)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .ExecuteAsync();
    }
}
