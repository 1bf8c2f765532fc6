/*
 * Wraps routines of an Oracle package named "PackKunde" as async C# methods, each taking the
 * caller's EF Core DbContext. Every public method asks PackageCall for a fresh
 * EfCoreOraclePackageCall bound to that context and the current user ID. It adds its parameters in
 * one fluent chain, awaits ExecuteAsync, and then reads any return or in-out parameter. Methods
 * with p_Errorstring return a tuple of the return value and the final error text; the other
 * value-returning methods hand back only the return value through AsNullableString. Apart from the
 * injected user resolver service, no state is kept between calls.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Keeps no per-call state in fields; everything a call needs, including its parameter objects, is
/// built inside the method and dropped when the method returns.
/// </summary>
public class PackKunde : IPackKunde
{
    /// <summary>
    /// Protected so derived classes can build calls with the same user lookup; it is consulted
    /// again on each PackageCall rather than caching a user ID.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// Stores the service as given; it is first used when PackageCall builds a call.
    /// </summary>
    public PackKunde(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Single factory for every call in this class: the package name is fixed to "PackKunde" and
    /// name selects the routine inside it, so routine names are plain strings with no compile-time
    /// check against the database.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        // GetUserID is asked with the same context on each call, so the ID reflects what the
        // resolver reports for that context at that moment; a new call object is created every
        // time and never reused.
        return new EfCoreOraclePackageCall("PackKunde", name, context, _CurrentUserResolverService.GetUserID(context));
    }

    /// <summary>
    /// Has no return or out parameter, so the only outcome visible here is the awaited task
    /// completing or an exception coming out of ExecuteAsync; p_Text is the only argument that is
    /// non-nullable in C#.
    /// </summary>
    public async Task AddmessageAsync(DbContext context, string p_Text, string? p_Benids, string? p_Kunid, string? p_Dta, string? p_Benidsender)
    {
        // All five inputs are sent as VarChar; the nullable ones are passed through unchanged,
        // with no defaulting in this method.
        await PackageCall("Addmessage", context)
            .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
            .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
            .AddInParam("p_Kunid", OracleDbType.VarChar, p_Kunid)
            .AddInParam("p_Dta", OracleDbType.VarChar, p_Dta)
            .AddInParam("p_Benidsender", OracleDbType.VarChar, p_Benidsender)
            .ExecuteAsync();
    }

    /// <summary>
    /// Name carries the routine's return value and Result the final p_Errorstring; this method does
    /// not look at Result, so callers must check it themselves to learn whether the package
    /// reported an error.
    /// </summary>
    public async Task<(string? Name, string? Result)> Copykorradr2kundeAsync(DbContext context, string? p_Firmaid, string? p_Korradrid, string? p_Kunid, string? p_Kontoid, string? p_Benid, string? p_Errorstring)
    {
        // The return parameter is added before the inputs, the same layout used by every
        // value-returning call in this class; the inputs follow in the same order as the method's
        // arguments.
        await PackageCall("Copykorradr2kunde", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Korradrid", OracleDbType.Char, p_Korradrid)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Kontoid", OracleDbType.Char, p_Kontoid)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out OracleParameter errorString)
            .ExecuteAsync();
        // Both parameters are read only after ExecuteAsync has been awaited, because their values
        // come from the executed call; reading them earlier would give no result.
        return (Name.AsNullableString(), errorString.AsNullableString());
    }

    /// <summary>
    /// Same tuple shape as Copykorradr2kundeAsync, but p_Firmaid is non-nullable here and fewer
    /// inputs are sent.
    /// </summary>
    public async Task<(string? Name, string? Result)> CreatekontaktAsync(DbContext context, string p_Firmaid, string? p_Adrid, string? p_Bezeichnung, string? p_Benid, string? p_Errorstring)
    {
        // Only p_Firmaid is typed Char; the other inputs and p_Errorstring go as VarChar, so a
        // type change here should match the package's declaration.
        await PackageCall("Createkontakt", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Adrid", OracleDbType.VarChar, p_Adrid)
            .AddInParam("p_Bezeichnung", OracleDbType.VarChar, p_Bezeichnung)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out OracleParameter errorString)
            .ExecuteAsync();
        // Because p_Errorstring is in-out, Result may simply be the value the caller passed in
        // when the routine leaves it unchanged.
        return (Name.AsNullableString(), errorString.AsNullableString());
    }

    /// <summary>
    /// Sends the same first five inputs and in-out p_Errorstring as CreatekontaktAsync, followed by
    /// eighteen nullable Char values and a p_Commit flag at the end of the list.
    /// </summary>
    public async Task<(string? Name, string? Result)> Createkontakt2Async(DbContext context, string p_Firmaid, string? p_Adrid, string? p_Bezeichnung, string? p_Benid, string? p_Errorstring, string? p_Titel, string? p_Vorname, string? p_Nachname, string? p_Position, string? p_Abteilung, string? p_Telgesch, string? p_Telmobil, string? p_Telprivat, string? p_Telgesch2, string? p_Fax, string? p_Email, string? p_Anredeadr, string? p_Anredebrief, string? p_Korrsprid, string? p_Gebdatum, string? p_Geschlecht, string? p_Kundennummer, string? p_Liefadrsuchtxt, bool p_Commit)
    {
        // p_Gebdatum is sent as Char text rather than as a Date, so any date formatting is left to
        // the caller.
        await PackageCall("Createkontakt2", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Adrid", OracleDbType.VarChar, p_Adrid)
            .AddInParam("p_Bezeichnung", OracleDbType.VarChar, p_Bezeichnung)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out OracleParameter errorString)
            .AddInParam("p_Titel", OracleDbType.Char, p_Titel)
            .AddInParam("p_Vorname", OracleDbType.Char, p_Vorname)
            .AddInParam("p_Nachname", OracleDbType.Char, p_Nachname)
            .AddInParam("p_Position", OracleDbType.Char, p_Position)
            .AddInParam("p_Abteilung", OracleDbType.Char, p_Abteilung)
            .AddInParam("p_Telgesch", OracleDbType.Char, p_Telgesch)
            .AddInParam("p_Telmobil", OracleDbType.Char, p_Telmobil)
            .AddInParam("p_Telprivat", OracleDbType.Char, p_Telprivat)
            .AddInParam("p_Telgesch2", OracleDbType.Char, p_Telgesch2)
            .AddInParam("p_Fax", OracleDbType.Char, p_Fax)
            .AddInParam("p_Email", OracleDbType.Char, p_Email)
            .AddInParam("p_Anredeadr", OracleDbType.Char, p_Anredeadr)
            .AddInParam("p_Anredebrief", OracleDbType.Char, p_Anredebrief)
            .AddInParam("p_Korrsprid", OracleDbType.Char, p_Korrsprid)
            .AddInParam("p_Gebdatum", OracleDbType.Char, p_Gebdatum)
            .AddInParam("p_Geschlecht", OracleDbType.Char, p_Geschlecht)
            .AddInParam("p_Kundennummer", OracleDbType.Char, p_Kundennummer)
            .AddInParam("p_Liefadrsuchtxt", OracleDbType.Char, p_Liefadrsuchtxt)
            .AddInParam("p_Commit", OracleDbType.Boolean, p_Commit)
            .ExecuteAsync();
        // p_Commit is only forwarded as a Boolean; this class opens and commits no transaction of
        // its own, so the result depends on the package and on the caller's context.
        return (Name.AsNullableString(), errorString.AsNullableString());
    }

    /// <summary>
    /// p_Adrsuchtext and p_Benid are non-nullable here, while the other create calls accept a null
    /// p_Benid.
    /// </summary>
    public async Task<(string? Name, string? Result)> CreatekorradrAsync(DbContext context, string p_Firmaid, string p_Adrsuchtext, string? p_Adrbezeichnung, string? p_Sprid, string? p_Landid, string p_Benid, string? p_Errorstring)
    {
        // p_Firmaid goes as Char and the remaining inputs, including p_Adrsuchtext, as VarChar.
        await PackageCall("Createkorradr", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Adrsuchtext", OracleDbType.VarChar, p_Adrsuchtext)
            .AddInParam("p_Adrbezeichnung", OracleDbType.VarChar, p_Adrbezeichnung)
            .AddInParam("p_Sprid", OracleDbType.VarChar, p_Sprid)
            .AddInParam("p_Landid", OracleDbType.VarChar, p_Landid)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out OracleParameter errorString)
            .ExecuteAsync();
        // Returns the return value and error text together, read after the call as in the other
        // create methods.
        return (Name.AsNullableString(), errorString.AsNullableString());
    }

    /// <summary>
    /// Has no error string, so a problem can surface only through the returned value or as an
    /// exception from ExecuteAsync; all four inputs are required and sent as Char.
    /// </summary>
    public async Task<string?> CreatekundenklassifizierungAsync(DbContext context, string p_Kunid, string p_Kladefkode, string p_Firmaid, string p_Klakode1)
    {
        // Inputs are added in argument order after the return parameter; p_Klakode1 comes last.
        await PackageCall("Createkundenklassifizierung", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Kladefkode", OracleDbType.Char, p_Kladefkode)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Klakode1", OracleDbType.Char, p_Klakode1)
            .ExecuteAsync();
        // Returns only the routine's return value as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Mixes three Oracle types: the two int codes go as Number, p_Wert as VarChar, and the ids as
    /// Char; p_Zusfelddefid is the only nullable argument.
    /// </summary>
    public async Task<string?> CreatekundenzusatzfeldstrAsync(DbContext context, string p_Kunid, string? p_Zusfelddefid, string p_Wert, int p_Zusfelddeftyp, int p_Zusfelddeffeldtyp)
    {
        // p_Zusfelddeftyp and p_Zusfelddeffeldtyp are plain ints, so a value is always sent for
        // them.
        await PackageCall("Createkundenzusatzfeldstr", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Zusfelddefid", OracleDbType.Char, p_Zusfelddefid)
            .AddInParam("p_Wert", OracleDbType.VarChar, p_Wert)
            .AddInParam("p_Zusfelddeftyp", OracleDbType.Number, p_Zusfelddeftyp)
            .AddInParam("p_Zusfelddeffeldtyp", OracleDbType.Number, p_Zusfelddeffeldtyp)
            .ExecuteAsync();
        // No error string here either; the caller gets only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Apart from p_Firmaid and the decimal p_Liefadrorprojekt, every argument is a nullable
    /// string. p_Userid is an explicit input of its own and is separate from the user ID that
    /// PackageCall attaches through the resolver service.
    /// </summary>
    public async Task<(string? Name, string? Result)> CreatekunzusliefadrAsync(DbContext context, string p_Firmaid, string? p_Kunnummer, string? p_Adranrede, string? p_Adrbezeichnung, string? p_Adrzusatz, string? p_Adrstrasse, string? p_Adrhausnummer, string? p_Adrort, string? p_Adrplz, string? p_Landid, string? p_Sprache, string? p_Tel1, string? p_Tel2, string? p_Tel3, string? p_Adrfax, string? p_Adremail, string? p_Anredebrief, string? p_Liefadrid, string? p_Adradresse, string? p_Errorstring, string? p_Userid, string? p_Verkaufchance, string? p_Kostenstelle, decimal p_Liefadrorprojekt)
    {
        // p_Errorstring sits in the middle of the chain, after p_Adradresse and before p_Userid,
        // matching its place in the argument list; keep both lists aligned when adding or moving a
        // parameter.
        await PackageCall("Createkunzusliefadr", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Kunnummer", OracleDbType.Char, p_Kunnummer)
            .AddInParam("p_Adranrede", OracleDbType.Char, p_Adranrede)
            .AddInParam("p_Adrbezeichnung", OracleDbType.Char, p_Adrbezeichnung)
            .AddInParam("p_Adrzusatz", OracleDbType.Char, p_Adrzusatz)
            .AddInParam("p_Adrstrasse", OracleDbType.Char, p_Adrstrasse)
            .AddInParam("p_Adrhausnummer", OracleDbType.Char, p_Adrhausnummer)
            .AddInParam("p_Adrort", OracleDbType.Char, p_Adrort)
            .AddInParam("p_Adrplz", OracleDbType.Char, p_Adrplz)
            .AddInParam("p_Landid", OracleDbType.Char, p_Landid)
            .AddInParam("p_Sprache", OracleDbType.Char, p_Sprache)
            .AddInParam("p_Tel1", OracleDbType.Char, p_Tel1)
            .AddInParam("p_Tel2", OracleDbType.Char, p_Tel2)
            .AddInParam("p_Tel3", OracleDbType.Char, p_Tel3)
            .AddInParam("p_Adrfax", OracleDbType.Char, p_Adrfax)
            .AddInParam("p_Adremail", OracleDbType.Char, p_Adremail)
            .AddInParam("p_Anredebrief", OracleDbType.Char, p_Anredebrief)
            .AddInParam("p_Liefadrid", OracleDbType.Char, p_Liefadrid)
            .AddInParam("p_Adradresse", OracleDbType.Char, p_Adradresse)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out OracleParameter errorString)
            .AddInParam("p_Userid", OracleDbType.Char, p_Userid)
            .AddInParam("p_Verkaufchance", OracleDbType.Char, p_Verkaufchance)
            .AddInParam("p_Kostenstelle", OracleDbType.Char, p_Kostenstelle)
            .AddInParam("p_Liefadrorprojekt", OracleDbType.Number, p_Liefadrorprojekt)
            .ExecuteAsync();
        // Name and the final error text are returned together, both read after execution.
        return (Name.AsNullableString(), errorString.AsNullableString());
    }

    /// <summary>
    /// The widest wrapper in the class: it forwards more than a hundred arguments to
    /// Createupdatekunde and returns only the return value, with no error string. Unlike
    /// Createkontakt2, p_Commit comes first here rather than last.
    /// </summary>
    public async Task<string?> CreateupdatekundeAsync(DbContext context, bool p_Commit, string p_Firmaid, string? p_Kunid, string? p_Adrkorrsprid, string? p_Adrbezeichnung, string? p_Adrzusatz, string? p_Adrstrasse, string? p_Landid, string? p_Adrplz, string? p_Adrort, string? p_Adrprovinz, string? p_Adrisonr, string? p_Adrmwstnr, string? p_Adrsteuernr, string? p_Adrtelefon, string? p_Adrtelefax, string? p_Adremail, string? p_Adrurl, string? p_Waehrid, decimal p_Preisrabatt1, string? p_Mwstid, string? p_Zartid, string? p_Bankid, string? p_Kontoid, string? p_Erloeskontoid, int p_Kunrechtsform, int p_Kunherkunft, int p_Kunmwstberechnung, string? p_Kunkontonummer, string? p_Kunkontonummercin, string? p_Kuniban, int p_Kunsammelrechn, int p_Kunevrechnung, string? p_Kunevrechnungemail, int p_Kunevmahnung, string? p_Kunevmahnungemail, int p_Kunevzahlungsdok, string? p_Kunevzahlungsdokemail, int p_Kunevstatus, string? p_Kunbemerkung, DateTime p_Kungesperrt, int p_Kuninaktiv, string? p_Vertr, string? p_Anrede, string? p_Anredebr, string? p_Hausnummer, string? p_Preisschluessel, decimal p_Kreditlimit, string? p_Versandartkode, string? p_Verpackungsart, string? p_Versandmittelkode, int p_Spesenberechnen, string? p_Vorname, string? p_Nachname, string? p_Verwadranrede, string? p_Verwadrbezeichnung, string? p_Verwadrzusatz, string? p_Verwadrstrasse, string? p_Verwadrhausnummer, string? p_Verwadrort, string? p_Verwadrplz, string? p_Verwadrlandid, string? p_Verwadrsprache, string? p_Verwadrtel, string? p_Verwadrfax, string? p_Verwadrmail, string? p_Verwadranredebr, string? p_Geburtsdatum, int p_Kundemahnen, string? p_Mahngruppenkode, DateTime p_Kundeseit, string? p_Kundennummer, string? p_Rkkrz, string? p_Rmatch, string? p_Mitarbeitervkinn, string? p_Mitarbeitervkaus, string? p_Kurznum, decimal p_Bestlimit, decimal p_Bruch, string? p_Marhy, string? p_Matol, string? p_Matex, string? p_Matolbetr, string? p_Preislistekunde, string? p_Mandant, string? p_Kundentyp, string? p_Kkrs, string? p_Ksta, string? p_Ktyp, string? p_Filnr, string? p_Kost, int p_Sonex, string? p_Kunadradresse, string? p_Verwadradresse, decimal p_Kunrechnungskopien, string? p_Ftyp, string? p_Verwprovinz, int? p_Preisinklmwst, string? p_Liefbedid, string? p_Adrzusatz2, string? p_Verwadrzusatz2, string? p_Filiale_Primaer, string? p_Stgrpid)
    {
        // Type mapping follows the C# type: ints go as Number, the decimals p_Kreditlimit,
        // p_Bestlimit, p_Bruch and p_Kunrechnungskopien as Number but p_Preisrabatt1 as Float, the
        // two DateTime values as Date, and p_Geburtsdatum as Char text. Because p_Kungesperrt and
        // p_Kundeseit are non-nullable DateTime, a date is always sent, for example
        // default(DateTime) when the caller has none; p_Preisinklmwst is the only nullable int and
        // can reach the package as null.
        await PackageCall("Createupdatekunde", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Commit", OracleDbType.Boolean, p_Commit)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Adrkorrsprid", OracleDbType.Char, p_Adrkorrsprid)
            .AddInParam("p_Adrbezeichnung", OracleDbType.Char, p_Adrbezeichnung)
            .AddInParam("p_Adrzusatz", OracleDbType.Char, p_Adrzusatz)
            .AddInParam("p_Adrstrasse", OracleDbType.Char, p_Adrstrasse)
            .AddInParam("p_Landid", OracleDbType.Char, p_Landid)
            .AddInParam("p_Adrplz", OracleDbType.Char, p_Adrplz)
            .AddInParam("p_Adrort", OracleDbType.Char, p_Adrort)
            .AddInParam("p_Adrprovinz", OracleDbType.Char, p_Adrprovinz)
            .AddInParam("p_Adrisonr", OracleDbType.Char, p_Adrisonr)
            .AddInParam("p_Adrmwstnr", OracleDbType.Char, p_Adrmwstnr)
            .AddInParam("p_Adrsteuernr", OracleDbType.Char, p_Adrsteuernr)
            .AddInParam("p_Adrtelefon", OracleDbType.Char, p_Adrtelefon)
            .AddInParam("p_Adrtelefax", OracleDbType.Char, p_Adrtelefax)
            .AddInParam("p_Adremail", OracleDbType.Char, p_Adremail)
            .AddInParam("p_Adrurl", OracleDbType.Char, p_Adrurl)
            .AddInParam("p_Waehrid", OracleDbType.Char, p_Waehrid)
            .AddInParam("p_Preisrabatt1", OracleDbType.Float, p_Preisrabatt1)
            .AddInParam("p_Mwstid", OracleDbType.Char, p_Mwstid)
            .AddInParam("p_Zartid", OracleDbType.Char, p_Zartid)
            .AddInParam("p_Bankid", OracleDbType.Char, p_Bankid)
            .AddInParam("p_Kontoid", OracleDbType.Char, p_Kontoid)
            .AddInParam("p_Erloeskontoid", OracleDbType.Char, p_Erloeskontoid)
            .AddInParam("p_Kunrechtsform", OracleDbType.Number, p_Kunrechtsform)
            .AddInParam("p_Kunherkunft", OracleDbType.Number, p_Kunherkunft)
            .AddInParam("p_Kunmwstberechnung", OracleDbType.Number, p_Kunmwstberechnung)
            .AddInParam("p_Kunkontonummer", OracleDbType.Char, p_Kunkontonummer)
            .AddInParam("p_Kunkontonummercin", OracleDbType.Char, p_Kunkontonummercin)
            .AddInParam("p_Kuniban", OracleDbType.Char, p_Kuniban)
            .AddInParam("p_Kunsammelrechn", OracleDbType.Number, p_Kunsammelrechn)
            .AddInParam("p_Kunevrechnung", OracleDbType.Number, p_Kunevrechnung)
            .AddInParam("p_Kunevrechnungemail", OracleDbType.Char, p_Kunevrechnungemail)
            .AddInParam("p_Kunevmahnung", OracleDbType.Number, p_Kunevmahnung)
            .AddInParam("p_Kunevmahnungemail", OracleDbType.Char, p_Kunevmahnungemail)
            .AddInParam("p_Kunevzahlungsdok", OracleDbType.Number, p_Kunevzahlungsdok)
            .AddInParam("p_Kunevzahlungsdokemail", OracleDbType.Char, p_Kunevzahlungsdokemail)
            .AddInParam("p_Kunevstatus", OracleDbType.Number, p_Kunevstatus)
            .AddInParam("p_Kunbemerkung", OracleDbType.Char, p_Kunbemerkung)
            .AddInParam("p_Kungesperrt", OracleDbType.Date, p_Kungesperrt)
            .AddInParam("p_Kuninaktiv", OracleDbType.Number, p_Kuninaktiv)
            .AddInParam("p_Vertr", OracleDbType.Char, p_Vertr)
            .AddInParam("p_Anrede", OracleDbType.Char, p_Anrede)
            .AddInParam("p_Anredebr", OracleDbType.Char, p_Anredebr)
            .AddInParam("p_Hausnummer", OracleDbType.Char, p_Hausnummer)
            .AddInParam("p_Preisschluessel", OracleDbType.Char, p_Preisschluessel)
            .AddInParam("p_Kreditlimit", OracleDbType.Number, p_Kreditlimit)
            .AddInParam("p_Versandartkode", OracleDbType.Char, p_Versandartkode)
            .AddInParam("p_Verpackungsart", OracleDbType.Char, p_Verpackungsart)
            .AddInParam("p_Versandmittelkode", OracleDbType.Char, p_Versandmittelkode)
            .AddInParam("p_Spesenberechnen", OracleDbType.Number, p_Spesenberechnen)
            .AddInParam("p_Vorname", OracleDbType.Char, p_Vorname)
            .AddInParam("p_Nachname", OracleDbType.Char, p_Nachname)
            .AddInParam("p_Verwadranrede", OracleDbType.Char, p_Verwadranrede)
            .AddInParam("p_Verwadrbezeichnung", OracleDbType.Char, p_Verwadrbezeichnung)
            .AddInParam("p_Verwadrzusatz", OracleDbType.Char, p_Verwadrzusatz)
            .AddInParam("p_Verwadrstrasse", OracleDbType.Char, p_Verwadrstrasse)
            .AddInParam("p_Verwadrhausnummer", OracleDbType.Char, p_Verwadrhausnummer)
            .AddInParam("p_Verwadrort", OracleDbType.Char, p_Verwadrort)
            .AddInParam("p_Verwadrplz", OracleDbType.Char, p_Verwadrplz)
            .AddInParam("p_Verwadrlandid", OracleDbType.Char, p_Verwadrlandid)
            .AddInParam("p_Verwadrsprache", OracleDbType.Char, p_Verwadrsprache)
            .AddInParam("p_Verwadrtel", OracleDbType.Char, p_Verwadrtel)
            .AddInParam("p_Verwadrfax", OracleDbType.Char, p_Verwadrfax)
            .AddInParam("p_Verwadrmail", OracleDbType.Char, p_Verwadrmail)
            .AddInParam("p_Verwadranredebr", OracleDbType.Char, p_Verwadranredebr)
            .AddInParam("p_Geburtsdatum", OracleDbType.Char, p_Geburtsdatum)
            .AddInParam("p_Kundemahnen", OracleDbType.Number, p_Kundemahnen)
            .AddInParam("p_Mahngruppenkode", OracleDbType.Char, p_Mahngruppenkode)
            .AddInParam("p_Kundeseit", OracleDbType.Date, p_Kundeseit)
            .AddInParam("p_Kundennummer", OracleDbType.Char, p_Kundennummer)
            .AddInParam("p_Rkkrz", OracleDbType.Char, p_Rkkrz)
            .AddInParam("p_Rmatch", OracleDbType.Char, p_Rmatch)
            .AddInParam("p_Mitarbeitervkinn", OracleDbType.Char, p_Mitarbeitervkinn)
            .AddInParam("p_Mitarbeitervkaus", OracleDbType.Char, p_Mitarbeitervkaus)
            .AddInParam("p_Kurznum", OracleDbType.Char, p_Kurznum)
            .AddInParam("p_Bestlimit", OracleDbType.Number, p_Bestlimit)
            .AddInParam("p_Bruch", OracleDbType.Number, p_Bruch)
            .AddInParam("p_Marhy", OracleDbType.Char, p_Marhy)
            .AddInParam("p_Matol", OracleDbType.Char, p_Matol)
            .AddInParam("p_Matex", OracleDbType.Char, p_Matex)
            .AddInParam("p_Matolbetr", OracleDbType.Char, p_Matolbetr)
            .AddInParam("p_Preislistekunde", OracleDbType.Char, p_Preislistekunde)
            .AddInParam("p_Mandant", OracleDbType.Char, p_Mandant)
            .AddInParam("p_Kundentyp", OracleDbType.Char, p_Kundentyp)
            .AddInParam("p_Kkrs", OracleDbType.Char, p_Kkrs)
            .AddInParam("p_Ksta", OracleDbType.Char, p_Ksta)
            .AddInParam("p_Ktyp", OracleDbType.Char, p_Ktyp)
            .AddInParam("p_Filnr", OracleDbType.Char, p_Filnr)
            .AddInParam("p_Kost", OracleDbType.Char, p_Kost)
            .AddInParam("p_Sonex", OracleDbType.Number, p_Sonex)
            .AddInParam("p_Kunadradresse", OracleDbType.Char, p_Kunadradresse)
            .AddInParam("p_Verwadradresse", OracleDbType.Char, p_Verwadradresse)
            .AddInParam("p_Kunrechnungskopien", OracleDbType.Number, p_Kunrechnungskopien)
            .AddInParam("p_Ftyp", OracleDbType.Char, p_Ftyp)
            .AddInParam("p_Verwprovinz", OracleDbType.Char, p_Verwprovinz)
            .AddInParam("p_Preisinklmwst", OracleDbType.Number, p_Preisinklmwst)
            .AddInParam("p_Liefbedid", OracleDbType.Char, p_Liefbedid)
            .AddInParam("p_Adrzusatz2", OracleDbType.Char, p_Adrzusatz2)
            .AddInParam("p_Verwadrzusatz2", OracleDbType.Char, p_Verwadrzusatz2)
            .AddInParam("p_Filiale_Primaer", OracleDbType.Char, p_Filiale_Primaer)
            .AddInParam("p_Stgrpid", OracleDbType.Char, p_Stgrpid)
            .ExecuteAsync();
        // With no error string, the returned value and any exception from ExecuteAsync are the
        // only outcomes a caller can see.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Runs the routine for one required p_Firmaid and returns nothing; the awaited task completing
    /// is the only signal.
    /// </summary>
    public async Task ExeclieferfortschrittzahlenAsync(DbContext context, string p_Firmaid)
    {
        await PackageCall("Execlieferfortschrittzahlen", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
    }

    /// <summary>
    /// Returns VarChar text, unlike the Char results of the create and id lookup calls; p_Sprid and
    /// p_Zeilenumbruch may be null and are forwarded as given.
    /// </summary>
    public async Task<string?> GetadresseAsync(DbContext context, string p_Adrid, decimal p_Format, string? p_Sprid, decimal? p_Zeilenumbruch)
    {
        // p_Adrid and p_Sprid use the AddInParam overload with an extra number, 14 and 3, which
        // the create calls never use; leave these numbers as they are unless the package's
        // parameters change.
        await PackageCall("Getadresse", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Adrid", OracleDbType.Char, 14, p_Adrid)
            .AddInParam("p_Format", OracleDbType.Number, p_Format)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .AddInParam("p_Zeilenumbruch", OracleDbType.Number, p_Zeilenumbruch)
            .ExecuteAsync();
        // Returns the routine's text as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Two required Char inputs and one Char return value.
    /// </summary>
    public async Task<string?> GetadridfromkunnummerAsync(DbContext context, string p_Kunnummer, string p_Firmaid)
    {
        await PackageCall("Getadridfromkunnummer", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Kunnummer", OracleDbType.Char, p_Kunnummer)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
        // Returns the looked-up value as a nullable string, read after execution.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Same shape as GetadridfromkunnummerAsync, with p_Kode in place of p_Kunnummer.
    /// </summary>
    public async Task<string?> GetkostenbeneidfromkodeAsync(DbContext context, string p_Kode, string p_Firmaid)
    {
        await PackageCall("Getkostenbeneidfromkode", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Kode", OracleDbType.Char, p_Kode)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// All seven inputs are required; p_Ebene and p_Modus are decimals sent as Number, and
    /// p_Default is typed Char here but VarChar in GetkzusadrzoneAsync.
    /// </summary>
    public async Task<string?> GetkundenzusadrzoneAsync(DbContext context, string p_Kunid, string p_Kzusadrid, decimal p_Ebene, decimal p_Modus, string p_Default, string p_Sprid, string p_Firmaid)
    {
        // Four Char inputs go through the overload with an extra number: 14 for p_Kunid and
        // p_Kzusadrid, 3 for p_Sprid and p_Firmaid.
        await PackageCall("Getkundenzusadrzone", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
            .AddInParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .ExecuteAsync();
        // Returns the VarChar result as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// p_Adrsuchbegriff goes as VarChar while p_Firmaid stays Char; in the number-based lookups
    /// both inputs are Char.
    /// </summary>
    public async Task<string?> GetkunidfromadrsuchbegriffAsync(DbContext context, string p_Firmaid, string p_Adrsuchbegriff)
    {
        await PackageCall("Getkunidfromadrsuchbegriff", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Adrsuchbegriff", OracleDbType.VarChar, p_Adrsuchbegriff)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Same argument names, types and order as GetadridfromkunnummerAsync; only the routine name
    /// differs, so the compiler will not catch one being called in place of the other.
    /// </summary>
    public async Task<string?> GetkunidfromnumberAsync(DbContext context, string p_Kunnummer, string p_Firmaid)
    {
        await PackageCall("Getkunidfromnumber", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter Name)
            .AddInParam("p_Kunnummer", OracleDbType.Char, p_Kunnummer)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Close to GetkundenzusadrzoneAsync but takes p_Kladefid instead of p_Kunid, has no p_Firmaid,
    /// and sends p_Default as VarChar.
    /// </summary>
    public async Task<string?> GetkzusadrzoneAsync(DbContext context, string p_Kladefid, string p_Kzusadrid, decimal p_Ebene, decimal p_Modus, string p_Default, string p_Sprid)
    {
        await PackageCall("Getkzusadrzone", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Kladefid", OracleDbType.Char, 14, p_Kladefid)
            .AddInParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.VarChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();
        // Returns the VarChar result as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// p_Firmengrpid gets the extra number 14 and p_Firmaid 3, while p_Sprid is sent without one,
    /// unlike in GetvaluekundenAsync.
    /// </summary>
    public async Task<string?> GetvaluefirmengruppenAsync(DbContext context, string p_Firmengrpid, string p_Firmaid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
    {
        await PackageCall("Getvaluefirmengruppen", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Firmengrpid", OracleDbType.Char, 14, p_Firmengrpid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// p_Format and p_Datum are nullable, so the Number and Date inputs may reach the package as
    /// null; the other five inputs are required.
    /// </summary>
    public async Task<string?> GetvaluekundenAsync(DbContext context, string p_Kunid, string p_Feld, decimal p_Modus, string p_Default, decimal? p_Format, string p_Sprid, DateTime? p_Datum)
    {
        // p_Kunid uses the extra number 14 and p_Sprid uses 3, the same values the zone lookups
        // use for these names.
        await PackageCall("Getvaluekunden", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Format", OracleDbType.Number, p_Format)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .ExecuteAsync();
        // Returns the VarChar result as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Sends both inputs as VarChar without extra numbers and takes no p_Modus or p_Default, unlike
    /// the other Getvalue calls.
    /// </summary>
    public async Task<string?> GetvaluekundenadressenAsync(DbContext context, string p_Adrid, string p_Feld)
    {
        await PackageCall("Getvaluekundenadressen", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Adrid", OracleDbType.VarChar, p_Adrid)
            .AddInParam("p_Feld", OracleDbType.VarChar, p_Feld)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// The last argument is named Csprid, without the p_ prefix, and is sent under exactly that
    /// name; it is the only nullable input here.
    /// </summary>
    public async Task<string?> GetvaluekundenzusatzadressenAsync(DbContext context, string p_Kzusadrid, string p_Feld, decimal p_Modus, string p_Default, string p_Kunid, string? Csprid)
    {
        // Only p_Kzusadrid uses the overload with the extra number 14; p_Kunid and Csprid do not.
        await PackageCall("Getvaluekundenzusatzadressen", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("Csprid", OracleDbType.Char, Csprid)
            .ExecuteAsync();
        // Returns the VarChar result as a nullable string.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Four required inputs; p_Vertrid uses the extra number 14 and p_Modus goes as Number.
    /// </summary>
    public async Task<string?> GetvaluevertreterAsync(DbContext context, string p_Vertrid, string p_Feld, decimal p_Modus, string p_Default)
    {
        await PackageCall("Getvaluevertreter", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter Name)
            .AddInParam("p_Vertrid", OracleDbType.Char, 14, p_Vertrid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .ExecuteAsync();
        // Returns only the return value.
        return Name.AsNullableString();
    }

    /// <summary>
    /// Same layout as ExeclieferfortschrittzahlenAsync but calls Joblieferfortschrittzahlen and
    /// accepts a null p_Firmaid, which is forwarded unchanged.
    /// </summary>
    public async Task JoblieferfortschrittzahlenAsync(DbContext context, string? p_Firmaid)
    {
        await PackageCall("Joblieferfortschrittzahlen", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
    }

    /// <summary>
    /// Adds p_Commit after p_Firmaid; as elsewhere the flag is only forwarded, and nothing is
    /// returned.
    /// </summary>
    public async Task UpdlieferfortschrittzahlenAsync(DbContext context, string p_Firmaid, bool p_Commit)
    {
        await PackageCall("Updlieferfortschrittzahlen", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Commit", OracleDbType.Boolean, p_Commit)
            .ExecuteAsync();
    }
}
