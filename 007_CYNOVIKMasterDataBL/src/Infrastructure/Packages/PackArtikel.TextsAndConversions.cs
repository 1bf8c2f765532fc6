/*
 * Wraps database package functions and procedures for articles as async C# methods that take the
 * caller's DbContext. Every method follows the same order: start a PackageCall with the routine
 * name, register any result parameter, add the inputs with Oracle types and fixed char widths, and
 * await ExecuteAsync. Where there is a result, it is read from that parameter only after the await
 * and converted to a nullable string, int or decimal. No state is kept between calls; each call
 * builds and runs its own parameter list.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackArtikel
{
    /// <summary>
    /// Returns the text result of Getvaluemwst2 for an article, group, document kind, customer and
    /// supplier. Each input name comes from nameof, so renaming a C# parameter changes the name
    /// passed to the call builder.
    /// </summary>
    public async Task<string?> Getvaluemwst2Async (DbContext context, string p_Artid, string p_Stgrpid, decimal p_Dokart, string p_Kunid, string p_Liefid)
    {
        // AddReturnParam reassigns this variable through its out argument, so the parameter that
        // gets read later is the one registered with the call.
        var Nmwstsatz = new OracleParameter();
        await PackageCall("Getvaluemwst2", context)
            .AddReturnParam(OracleDbType.VarChar,out Nmwstsatz)
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Stgrpid), OracleDbType.Char,3,p_Stgrpid)
            .AddInParam(nameof(p_Dokart), OracleDbType.Number,p_Dokart)
            .AddInParam(nameof(p_Kunid), OracleDbType.Char,14,p_Kunid)
            .AddInParam(nameof(p_Liefid), OracleDbType.Char,14,p_Liefid)
            .ExecuteAsync();        
        // AsNullableString turns the VarChar result into a string, and the method's string? return
        // type allows null.
        return Nmwstsatz.AsNullableString();
    }
    /// <summary>
    /// Calls Artikeltexte_Gettext with article, text number, language, default language and
    /// company. Lnohtml is a nullable bool passed as an Oracle Boolean, so a null flag is handed on
    /// unchanged.
    /// </summary>
    public async Task<string?> gettextAsync (DbContext context, string Cartid, int Narttxtnummer, string Csprid, string Cspriddef, string Cfirmaid, bool? Lnohtml)
    {
        var returnparam = new OracleParameter();
        await PackageCall("Artikeltexte_Gettext", context)
            .AddReturnParam(OracleDbType.VarChar,out returnparam)
            .AddInParam(nameof(Cartid), OracleDbType.Char,14,Cartid)
            .AddInParam(nameof(Narttxtnummer), OracleDbType.Number,Narttxtnummer)
            .AddInParam(nameof(Csprid), OracleDbType.Char,3,Csprid)
            .AddInParam(nameof(Cspriddef), OracleDbType.Char,3,Cspriddef)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Char,3,Cfirmaid)
            .AddInParam(nameof(Lnohtml), OracleDbType.Boolean,Lnohtml)
            .ExecuteAsync();        
        // The text is read only after ExecuteAsync has completed, because the return parameter is
        // filled by the execution.
        return returnparam.AsNullableString();
    }
    /// <summary>
    /// Takes the same inputs as gettextAsync but without the HTML flag, and calls the separate
    /// routine Artikeltexte_Gettext_Nohtml.
    /// </summary>
    public async Task<string?> gettextNohtmlAsync (DbContext context, string Cartid, int Narttxtnummer, string Csprid, string Cspriddef, string Cfirmaid)
    {
        var returnparam = new OracleParameter();
        await PackageCall("Artikeltexte_Gettext_Nohtml", context)
            .AddReturnParam(OracleDbType.VarChar,out returnparam)
            .AddInParam(nameof(Cartid), OracleDbType.Char,14,Cartid)
            .AddInParam(nameof(Narttxtnummer), OracleDbType.Number,Narttxtnummer)
            .AddInParam(nameof(Csprid), OracleDbType.Char,3,Csprid)
            .AddInParam(nameof(Cspriddef), OracleDbType.Char,3,Cspriddef)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Char,3,Cfirmaid)
            .ExecuteAsync();        
        return returnparam.AsNullableString();
    }
    /// <summary>
    /// Sends ten price filters to Checkpreis: a price-level range from Npreisebenefrom to
    /// Npreisebeneto, a reference date bound as an Oracle Date, and two int switches (Nmitstaffel,
    /// Nallepreise) sent as Numbers. It returns the numeric result as a nullable int.
    /// </summary>
    public async Task<int?> CheckpreisAsync (DbContext context, string Cartid, string Cwaehrid, string Cpreisschlid, int Npreisebenefrom, int Npreisebeneto, string Cpreisid, DateTime Dbezugdatum, string Cfirmaid, int Nmitstaffel, int Nallepreise)
    {
        var Nanzpreise = new OracleParameter();
        await PackageCall("Checkpreis", context)
            .AddReturnParam(OracleDbType.Number,out Nanzpreise)
            .AddInParam(nameof(Cartid), OracleDbType.Char,14,Cartid)
            .AddInParam(nameof(Cwaehrid), OracleDbType.Char,14,Cwaehrid)
            .AddInParam(nameof(Cpreisschlid), OracleDbType.Char,14,Cpreisschlid)
            .AddInParam(nameof(Npreisebenefrom), OracleDbType.Number,Npreisebenefrom)
            .AddInParam(nameof(Npreisebeneto), OracleDbType.Number,Npreisebeneto)
            .AddInParam(nameof(Cpreisid), OracleDbType.Char,14,Cpreisid)
            .AddInParam(nameof(Dbezugdatum), OracleDbType.Date,Dbezugdatum)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Char,3,Cfirmaid)
            .AddInParam(nameof(Nmitstaffel), OracleDbType.Number,Nmitstaffel)
            .AddInParam(nameof(Nallepreise), OracleDbType.Number,Nallepreise)
            .ExecuteAsync();        
        // AsNullableInt converts the Number result, so callers must handle a null count.
        return Nanzpreise.AsNullableInt();
    }

    /// <summary>
    /// Passes only a 14-char article id to Resetlagerartikel and returns its numeric result as a
    /// nullable decimal.
    /// </summary>
    public async Task<decimal?> ResetlagerartikelAsync (DbContext context, string p_Artid)
    {
        var p_Erg = new OracleParameter();
        await PackageCall("Resetlagerartikel", context)
            .AddReturnParam(OracleDbType.Number,out p_Erg)
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .ExecuteAsync();        
        return p_Erg.AsNullableDecimal();
    }
    /// <summary>
    /// Converts an amount between two units for a company and article. Unlike most methods here,
    /// the ids are bound as VarChar with no size, so no fixed width is given for them.
    /// </summary>
    public async Task<decimal?> ConvertbetragAsync (DbContext context, string p_Firmaid, string p_Artid, string p_Massidfrom, string p_Massidto, decimal p_Betrag)
    {
        var p_Erg = new OracleParameter();
        await PackageCall("Convertbetrag", context)
            .AddReturnParam(OracleDbType.Number,out p_Erg)
            .AddInParam(nameof(p_Firmaid), OracleDbType.VarChar,p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.VarChar,p_Artid)
            .AddInParam(nameof(p_Massidfrom), OracleDbType.VarChar,p_Massidfrom)
            .AddInParam(nameof(p_Massidto), OracleDbType.VarChar,p_Massidto)
            .AddInParam(nameof(p_Betrag), OracleDbType.Number,p_Betrag)
            .ExecuteAsync();        
        return p_Erg.AsNullableDecimal();
    }
    /// <summary>
    /// Uses the same parameter layout as ConvertbetragAsync but calls Convertmenge with a quantity
    /// instead of an amount. The two methods differ only in the routine name and the last input
    /// name.
    /// </summary>
    public async Task<decimal?> ConvertmengeAsync (DbContext context, string p_Firmaid, string p_Artid, string p_Massidfrom, string p_Massidto, decimal p_Menge)
    {
        var p_Erg = new OracleParameter();
        await PackageCall("Convertmenge", context)
            .AddReturnParam(OracleDbType.Number,out p_Erg)
            .AddInParam(nameof(p_Firmaid), OracleDbType.VarChar,p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.VarChar,p_Artid)
            .AddInParam(nameof(p_Massidfrom), OracleDbType.VarChar,p_Massidfrom)
            .AddInParam(nameof(p_Massidto), OracleDbType.VarChar,p_Massidto)
            .AddInParam(nameof(p_Menge), OracleDbType.Number,p_Menge)
            .ExecuteAsync();        
        return p_Erg.AsNullableDecimal();
    }
    
    /// <summary>
    /// Calls Rundungmasseinheit with a value, a unit id and the optional Art. Art is a nullable
    /// decimal, so null is passed to the routine as given rather than replaced with a default.
    /// </summary>
    public async Task<decimal?> RundungmasseinheitAsync (DbContext context, decimal Wert, string Cmassid, decimal? Art)
    {
        var Ergebnis = new OracleParameter();
        await PackageCall("Rundungmasseinheit", context)
            .AddReturnParam(OracleDbType.Number,out Ergebnis)
            .AddInParam(nameof(Wert), OracleDbType.Number,Wert)
            .AddInParam(nameof(Cmassid), OracleDbType.Char,14,Cmassid)
            .AddInParam(nameof(Art), OracleDbType.Number,Art)
            .ExecuteAsync();        
        return Ergebnis.AsNullableDecimal();
    }
    /// <summary>
    /// Returns the result of Getartikelmassgewichtnetto for an article in a given unit, as a
    /// nullable decimal.
    /// </summary>
    public async Task<decimal?> GetartikelmassgewichtnettoAsync (DbContext context, string Cartid, string Cmassid)
    {
        var Ngewichtnetto = new OracleParameter();
        await PackageCall("Getartikelmassgewichtnetto", context)
            .AddReturnParam(OracleDbType.Number,out Ngewichtnetto)
            .AddInParam(nameof(Cartid), OracleDbType.Char,14,Cartid)
            .AddInParam(nameof(Cmassid), OracleDbType.Char,14,Cmassid)
            .ExecuteAsync();        
        return Ngewichtnetto.AsNullableDecimal();
    }
    /// <summary>
    /// Has no return parameter, so the Task completes with no result. The double weight is bound as
    /// an Oracle Number.
    /// </summary>
    public async Task UpdateartikelgewichtAsync (DbContext context, string p_Artid, string p_Massid, double p_Gewicht)
    {
        await PackageCall("Updateartikelgewicht", context)        
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char,14,p_Massid)
            .AddInParam(nameof(p_Gewicht), OracleDbType.Number,p_Gewicht)

            .ExecuteAsync();        
    }

    /// <summary>
    /// Extends the gettext inputs with customer and supplier ids (14 chars each) and calls
    /// Getartikeltext. The language ids and the company id stay at 3 chars.
    /// </summary>
    public async Task<string?> GetartikeltextAsync (DbContext context, string p_Artid, int p_Arttxtnummer, string p_Sprid, string p_Defaultsprid, string p_Firmaid, string p_Kunid, string p_Liefid)
    {
        var p_Text = new OracleParameter();
        await PackageCall("Getartikeltext", context)
            .AddReturnParam(OracleDbType.VarChar,out p_Text)
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Arttxtnummer), OracleDbType.Number,p_Arttxtnummer)
            .AddInParam(nameof(p_Sprid), OracleDbType.Char,3,p_Sprid)
            .AddInParam(nameof(p_Defaultsprid), OracleDbType.Char,3,p_Defaultsprid)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char,3,p_Firmaid)
            .AddInParam(nameof(p_Kunid), OracleDbType.Char,14,p_Kunid)
            .AddInParam(nameof(p_Liefid), OracleDbType.Char,14,p_Liefid)
            .ExecuteAsync();        
        return p_Text.AsNullableString();
    }
    /// <summary>
    /// Reads a numeric value from Getartikelzusatzfeldnum for an article and a field definition id,
    /// both sent as 14-char values.
    /// </summary>
    public async Task<decimal?> GetartikelzusatzfeldnumAsync (DbContext context, string p_Artid, string p_Zusfelddefid)
    {
        var p_Znum = new OracleParameter();
        await PackageCall("Getartikelzusatzfeldnum", context)
            .AddReturnParam(OracleDbType.Number,out p_Znum)
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Zusfelddefid), OracleDbType.Char,14,p_Zusfelddefid)
            .ExecuteAsync();        
        return p_Znum.AsNullableDecimal();
    }
    /// <summary>
    /// Passes seven inputs to Updateartlagersummenresmenge and returns nothing. p_Artlagerbjahr is
    /// the only 8-char input in this file, and the reserved quantity is a double bound as a Number.
    /// </summary>
    public async Task UpdateartlagersummenresmengeAsync (DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Artlagerbjahr, double p_Artlagerreserviertemenge, decimal p_Type)
    {
        await PackageCall("Updateartlagersummenresmenge", context)        
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char,3,p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Artmatrixid), OracleDbType.Char,14,p_Artmatrixid)
            .AddInParam(nameof(p_Depotid), OracleDbType.Char,14,p_Depotid)
            .AddInParam(nameof(p_Artlagerbjahr), OracleDbType.Char,8,p_Artlagerbjahr)
            .AddInParam(nameof(p_Artlagerreserviertemenge), OracleDbType.Number,p_Artlagerreserviertemenge)
            .AddInParam(nameof(p_Type), OracleDbType.Number,p_Type)

            .ExecuteAsync();        
    }
    /// <summary>
    /// Gets its result from an out parameter added after the inputs, not from a return parameter
    /// added first. AddOutParam takes the C# name p_Klacolor through nameof, the same way the
    /// inputs are named.
    /// </summary>
    public async Task<int?> GetartklacolorAsync (DbContext context, string p_Artid, string p_Kladefid)
    {
        var p_Klacolor = new OracleParameter();
        await PackageCall("Getartklacolor", context)
        
            .AddInParam(nameof(p_Artid), OracleDbType.Char,14,p_Artid)
            .AddInParam(nameof(p_Kladefid), OracleDbType.Char,14,p_Kladefid)
            .AddOutParam(nameof(p_Klacolor), OracleDbType.Number,out p_Klacolor)
            .ExecuteAsync();        
        // The out parameter holds its value only after ExecuteAsync has been awaited. It is then
        // converted to a nullable int.
        return p_Klacolor.AsNullableInt();
    }
}
