/*
 * Exposes Oracle package functions about serial numbers and toner as async methods on this partial
 * class. Every method follows the same pattern. It creates a call through PackageCall with a
 * routine name and the caller's DbContext, then registers the return parameter. It binds the
 * inputs and awaits ExecuteAsync, then converts the return parameter to decimal? or string. The
 * methods share no state; each receives its context from the caller and holds its return parameter
 * only for the duration of one call.
 */
using System;
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackSeriennummern : IPackSeriennummern
    {
        /// <summary>
        /// Getseitengedruckt Ruft die Package stp_seitengedruckt._getseitengedruckt auf.
        /// </summary>
        /// <remarks>_getseitengedruckt                                      Kostenst?tze pro seite</remarks>
        public async Task<decimal?> Getseitengedruckt1Async(DbContext context, string Csntonerid, decimal Ntonertyp)
        {
            OracleParameter nkosten;
            // Both Getseitengedruckt methods call the same routine name; this one sends the toner
            // type along with the toner id, which is bound as Char with a length of 14.
            await PackageCall("Getseitengedruckt", context)
                .AddReturnParam(OracleDbType.Number, out nkosten)
                .AddInParam("Csntonerid", OracleDbType.Char, 14, Csntonerid)
                .AddInParam("Ntonertyp", OracleDbType.Number, Ntonertyp)
                .ExecuteAsync();
            // The return parameter receives its value from the executed call, so it is read only
            // here, after the await, and converted to a nullable decimal cost.
            return nkosten.AsNullableDecimal();
        }

        /// <summary>
        /// Getseitengedruckt Ruft die Package stp_seitengedruckt._getseitengedruckt auf.
        /// </summary>
        /// <remarks>_getseitengedruckt                                      Kostenst?tze pro seite</remarks>
        public async Task<decimal?> Getseitengedruckt2Async(DbContext context, string Csntonerid)
        {
            OracleParameter nkosten;
            // Same routine as the method above but without Ntonertyp, so the database receives a
            // one-argument call. The package must therefore accept the toner id on its own.
            await PackageCall("Getseitengedruckt", context)
                .AddReturnParam(OracleDbType.Number, out nkosten)
                .AddInParam("Csntonerid", OracleDbType.Char, 14, Csntonerid)
                .ExecuteAsync();
            return nkosten.AsNullableDecimal();
        }
        /// <summary>
        /// Getstandardtonerartid Ruft die Package stp_sn._Getstandardtonerartid auf.
        /// </summary>
        /// <remarks>_getstandardtonerartid</remarks>
        public async Task<string> GetstandardtonerartidAsync(DbContext context, string p_Snid, decimal p_Sntonertyp)
        {
            OracleParameter result;
            // The result is bound as Char. Unlike the 14-character bindings elsewhere, the serial
            // id here is passed without an explicit length.
            await PackageCall("Getstandardtonerartid", context)
                .AddReturnParam(OracleDbType.Char, out result)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
                .ExecuteAsync();
            // The Char return value is turned into the string handed back to the caller.
            return result.AsNullableString();
        }

        /// <summary>
        /// Gettoneracv Ruft die Package stp_sn._gettoneracv auf.
        /// </summary>
        /// <remarks>Drucker: _gettoneracv</remarks>
        public async Task<decimal?> GettoneracvAsync(DbContext context, string Csnid, decimal Nsntonertyp)
        {
            OracleParameter result;
            // Gettoneracv and Gettoneracvwith0 take identical inputs, a serial id and a toner
            // type, and differ only in the routine they call. Per its remark, the with0 variant
            // allows a toner amount of zero.
            await PackageCall("Gettoneracv", context)
                .AddReturnParam(OracleDbType.Number, out result)
                .AddInParam("Csnid", OracleDbType.Char, Csnid)
                .AddInParam("Nsntonertyp", OracleDbType.Number, Nsntonertyp)
                .ExecuteAsync();
            // The toner amount comes back as a nullable decimal, read after execution completes.
            return result.AsNullableDecimal();
        }

        /// <summary>
        /// Gettoneracvwith0 Ruft die Package stp_sn._gettoneracvwith0 auf.
        /// </summary>
        /// <remarks>Tonermenge zu 0 setzbar</remarks>
        public async Task<decimal?> Gettoneracvwith0Async(DbContext context, string Csnid, decimal Nsntonertyp)
        {
            OracleParameter nresult;
            await PackageCall("Gettoneracvwith0", context)
                .AddReturnParam(OracleDbType.Number, out nresult)
                .AddInParam("Csnid", OracleDbType.Char, Csnid)
                .AddInParam("Nsntonertyp", OracleDbType.Number, Nsntonertyp)
                .ExecuteAsync();
            return nresult.AsNullableDecimal();
        }

        /// <summary>
        /// Gettonerdeckung Ruft die Package stp_sn._gettonerdeckung auf.
        /// </summary>
        /// <remarks>_gettoneberuecksichtigung</remarks>
        public async Task<decimal?> Gettonerdeckung1Async(DbContext context, string Ctonerid, decimal Ngedruckteseiten)
        {
            OracleParameter nDeckung;

            // The number of printed pages is sent with the toner id, and the coverage figure
            // computed by the routine is read from nDeckung.
            await PackageCall("Gettonerdeckung", context)
                .AddReturnParam(OracleDbType.Number, out nDeckung)
                .AddInParam("Ctonerid", OracleDbType.Char, Ctonerid)
                .AddInParam("Ngedruckteseiten", OracleDbType.Number, Ngedruckteseiten)
                .ExecuteAsync();
            return nDeckung.AsNullableDecimal();
        }

        /// <summary>
        /// Gettonerberuecksichtigung Ruft die Package stp_sn._gettonerberuecksichtigung auf.
        /// </summary>
        public async Task<decimal?> GettonerberuecksichtigungAsync(DbContext context, string Ctonerid)
        {
            OracleParameter nYesNo;
            // Only the toner id is sent. The Number result, which the variable name treats as a
            // yes/no flag, is passed on as a decimal rather than a bool, so callers must compare
            // the value themselves.
            await PackageCall("Gettonerberuecksichtigung", context)
                .AddReturnParam(OracleDbType.Number, out nYesNo)
                .AddInParam("Ctonerid", OracleDbType.Char, Ctonerid)
                .ExecuteAsync();
            return nYesNo.AsNullableDecimal();
        }

        /// <summary>
        /// Getsnzaehltypid_Zaehltypart Ruft die Package stp_sn._getsnzaehltypid_zaehltypart auf.
        /// </summary>
        /// <remarks>gibt den Zaehltyp einer Seriennummer zurück</remarks>
        public async Task<string> Getsnzaehltypid_ZaehltypartAsync(DbContext context, string p_Snid, int p_Zaehltypart, decimal? p_Mode)
        {
            OracleParameter sZaehltyp;
            // p_Zaehltypart arrives as an int but is bound as Number. p_Mode is nullable and is
            // bound even when it is null, so the routine always receives three arguments.
            await PackageCall("Getsnzaehltypid_Zaehltypart", context)
                .AddReturnParam(OracleDbType.Char, out sZaehltyp)
                .AddInParam("p_Snid", OracleDbType.Char, 14, p_Snid)
                .AddInParam("p_Zaehltypart", OracleDbType.Number, p_Zaehltypart)
                .AddInParam("p_Mode", OracleDbType.Number, p_Mode)
                .ExecuteAsync();
            return sZaehltyp.AsNullableString();
        }

        /// <summary>
        /// Getsntonerartid Ruft die Package stp_sn._getsntonerartid auf.
        /// </summary>
        /// <remarks>_getsntonerartid gibt zur Kopier-/Druckmaschine die Tonerart (1 schw, 2 Farbe) zurück</remarks>
        public async Task<string> GetsntonerartidAsync(DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum)
        {
            OracleParameter result;

            // p_Datum is a nullable DateTime bound as Date and, like p_Mode above, is never
            // omitted. Per the remark, the returned id names the toner kind for the copier or
            // printer (1 black, 2 colour).
            await PackageCall("Getsntonerartid", context)
                .AddReturnParam(OracleDbType.Char, out result)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            // The toner kind id is returned as a string, so callers compare it against text values
            // rather than numbers.
            return result.AsNullableString();
        }

        /// <summary>
        /// Getsnbewartikeltyp Ruft die Package stp_sn._getsnbewartikeltyp auf.
        /// </summary>
        /// <remarks>_getsnbewart_artikeltyp</remarks>
        public async Task<decimal?> GetsnbewartikeltypAsync(DbContext context, string p_Snid)
        {
            OracleParameter nArttyp;
            // Only the serial id is sent; the article type of the serial number's item comes back
            // as a Number.
            await PackageCall("Getsnbewartikeltyp", context)
                .AddReturnParam(OracleDbType.Number, out nArttyp)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .ExecuteAsync();
            return nArttyp.AsNullableDecimal();
        }

        /// <summary>
        /// Getsnaufreserviertemenge Ruft die Package stp_sn._getsnaufreserviertemenge auf.
        /// </summary>
        /// <remarks>_getsnaufreserviertemengeVariante der expliziteren Reservierungsverwaltung f?r SNK</remarks>
        public async Task<decimal?> GetsnaufreserviertemengeAsync(DbContext context, string Cfirmaid, string Csnid, string Caufbewid, string Caufstuid, string Cdepotid)
        {
            OracleParameter Mengen;
            // Five Char inputs are bound. The firm id gets a length of 3 and the serial and depot
            // ids a length of 14, while the order and stage ids are bound without a length.
            await PackageCall("Getsnaufreserviertemenge", context)
                .AddReturnParam(OracleDbType.Number, out Mengen)
                .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                .AddInParam("Csnid", OracleDbType.Char, 14, Csnid)
                .AddInParam("Caufbewid", OracleDbType.Char, Caufbewid)
                .AddInParam("Caufstuid", OracleDbType.Char, Caufstuid)
                .AddInParam("Cdepotid", OracleDbType.Char, 14, Cdepotid)
                .ExecuteAsync();
            // The reserved quantity for the given firm, serial, order, stage and depot comes back
            // as a nullable decimal.
            return Mengen.AsNullableDecimal();
        }

        /// <summary>
        /// Gettempsnbestand Ruft die Package stp_sn_load._gettempsnbestand auf.
        /// </summary>
        /// <remarks>_gettempsnbestand</remarks>
        public async Task<decimal?> GettempsnbestandAsync(DbContext context, string p_Snid, string? p_Tmpsnsumkode, string? p_Depotid)
        {
            OracleParameter nBestand;
            // The serial id is fixed-width Char while the sum code and depot id go as Varchar2.
            // Both of those are nullable here, so the package has to cope with a missing sum code
            // or depot.
            await PackageCall("Gettempsnbestand", context)
                .AddReturnParam(OracleDbType.Number, out nBestand)
                .AddInParam("p_Snid", OracleDbType.Char, 14, p_Snid)
                .AddInParam("p_Tmpsnsumkode", OracleDbType.Varchar2, p_Tmpsnsumkode)
                .AddInParam("p_Depotid", OracleDbType.Varchar2, p_Depotid)
                .ExecuteAsync();
            // The stock figure is read from nBestand only after ExecuteAsync finishes, in the same
            // way as every other method here.
            return nBestand.AsNullableDecimal();
        }
    }
}
