/*
 * Exposes a set of Oracle package functions covering toner coverage, toner page counts, toner due
 * dates, serial-number field values, stock quantities and meter readings as async methods that run
 * on the DbContext the caller passes in. Every method follows the same chain. PackageCall names
 * the function, and AddReturnParam declares a typed return slot and hands it back through an out
 * variable. AddInParam then binds each argument by name and Oracle type, and ExecuteAsync runs the
 * call. The return slot is read only after the await, so its value is the one the database
 * produced. The methods keep no state of their own beyond that context.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackSeriennummern : IPackSeriennummern
    {
        /// <summary>
        /// Sends only the toner id to Gettonerdeckung and reads the numeric result back as a
        /// nullable decimal.
        /// </summary>
        public async Task<decimal?> Gettonerdeckung2Async(DbContext context, string Ctonerid)
        {
            OracleParameter ret;
            await PackageCall("Gettonerdeckung", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("Ctonerid", OracleDbType.VarChar, Ctonerid)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Sends the article id as the single argument to Gettonergesamtseiten.
        /// </summary>
        public async Task<decimal?> GettonergesamtseitenAsync(DbContext context, string Cartid)
        {
            OracleParameter ret;
            await PackageCall("Gettonergesamtseiten", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Binds three arguments, and the toner type goes as a Number, so any fractional part of
        /// the decimal is passed unchanged.
        /// </summary>
        public async Task<decimal?> GettonergesamtseitenmitfaktorAsync(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp)
        {
            OracleParameter ret;
            await PackageCall("Gettonergesamtseitenmitfaktor", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
                .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the same package function as the next method and FunctionGettonerseitengedruckt,
        /// so the bound argument set is what distinguishes the three calls. This method sends
        /// serial number, toner type and date.
        /// </summary>
        public async Task<decimal?> Gettonerseitengedruckt1Async(DbContext context, string p_Snid, int p_Sntonertyp, DateTime p_Datum)
        {
            OracleParameter ret;
            // The serial number is bound with size 14, and the int toner type is sent as an Oracle
            // Number.
            await PackageCall("Gettonerseitengedruckt", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Snid", OracleDbType.VarChar, 14, p_Snid)
                .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Same function name as the method above, but it binds a single toner-id argument instead
        /// of serial number, type and date.
        /// </summary>
        public async Task<decimal?> Gettonerseitengedruckt2Async(DbContext context, string Ctonerid)
        {
            OracleParameter ret;
            await PackageCall("Gettonerseitengedruckt", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("Ctonerid", OracleDbType.VarChar, Ctonerid)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Unlike its neighbours, this method declares the return slot as an Oracle Date and
        /// converts it to a nullable DateTime. The due date and remaining pages are passed in
        /// alongside serial, article and toner type.
        /// </summary>
        public async Task<DateTime?> GettonerzukfaelligkeitAsync(DbContext context, string Csnid, string Cartid, decimal Nsntonertyp, DateTime Dfaelligkeit, decimal Nrestseiten)
        {
            OracleParameter ret;
            await PackageCall("Gettonerzukfaelligkeit", context)
            .AddReturnParam(OracleDbType.Date, out ret)
            .AddInParam("Csnid", OracleDbType.VarChar, Csnid)
            .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
            .AddInParam("Nsntonertyp", OracleDbType.Number, Nsntonertyp)
            .AddInParam("Dfaelligkeit", OracleDbType.Date, Dfaelligkeit)
            .AddInParam("Nrestseiten", OracleDbType.Number, Nrestseiten)
            .ExecuteAsync();
            return ret.AsNullableDateTime();
        }

        /// <summary>
        /// Returns text rather than a number, so the return slot is declared Varchar2 and read back
        /// as a string.
        /// </summary>
        public async Task<string> GetvalueseriennummernAsync(DbContext context, string p_Snid,
            string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
        {
            OracleParameter ret;
            await PackageCall("Getvalueseriennummern", context)
            .AddReturnParam(OracleDbType.Varchar2, out ret)
            .AddInParam("p_Snid", OracleDbType.VarChar, 14, p_Snid)
            .AddInParam("p_Feld", OracleDbType.VarChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.VarChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.VarChar, p_Sprid)
            .ExecuteAsync();
            return ret.AsNullableString();
        }

        /// <summary>
        /// Binds the company id with size 3 and the serial and depot ids with size 14, which is the
        /// same sizing GetwareimlagerAsync uses for those three.
        /// </summary>
        public async Task<decimal?> GetverfuegbarAsync(DbContext context, string Cfirmaid,
            string Csnid, string Cdepotid)
        {
            OracleParameter ret;
            await PackageCall("Getverfuegbar", context)
            .AddReturnParam(OracleDbType.Number, out ret)
            .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
            .AddInParam("Csnid", OracleDbType.VarChar, 14, Csnid)
            .AddInParam("Cdepotid", OracleDbType.VarChar, 14, Cdepotid)
            .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        public async Task<decimal?> GetvorherigentonerstandAsync(DbContext context, string Csnid,
            string Csntonerid, decimal Ntonertyp, DateTime Aktuellesdatum)
        {
            OracleParameter ret;
            await PackageCall("Getvorherigentonerstand", context)
            .AddReturnParam(OracleDbType.Number, out ret)
            .AddInParam("Csnid", OracleDbType.VarChar, 14, Csnid)
            .AddInParam("Csntonerid", OracleDbType.VarChar, 14, Csntonerid)
            .AddInParam("Ntonertyp", OracleDbType.Number, Ntonertyp)
            .AddInParam("Aktuellesdatum", OracleDbType.Date, Aktuellesdatum)
            .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        public async Task<decimal?> GetwareimlagerAsync(DbContext context, string Cfirmaid,
    string Csnid, string Cdepotid, string Cstellplatz)
        {
            OracleParameter ret;
            // The storage-place argument is the one bound as Varchar2 with size 20, while the
            // other ids here use VarChar.
            await PackageCall("Getwareimlager", context)
            .AddReturnParam(OracleDbType.Number, out ret)
            .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
            .AddInParam("Csnid", OracleDbType.VarChar, 14, Csnid)
            .AddInParam("Cdepotid", OracleDbType.VarChar, 14, Cdepotid)
            .AddInParam("Cstellplatz", OracleDbType.Varchar2, 20, Cstellplatz)
            .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// Both the reference date and the first-or-last flag are nullable and are bound as given,
        /// so a null value travels to the function as the parameter value.
        /// </summary>
        public async Task<decimal?> GetzaehlerstandAsync(DbContext context,
            string p_Snid, string p_Zaehltypid, DateTime p_Datum,
            DateTime? p_Referenzdatum, decimal? p_Berechneersteletzte)
        {
            OracleParameter ret;
            await PackageCall("Getzaehlerstand", context)
            .AddReturnParam(OracleDbType.Number, out ret)
            .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
            .AddInParam("p_Zaehltypid", OracleDbType.VarChar, p_Zaehltypid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Referenzdatum", OracleDbType.Date, p_Referenzdatum)
            .AddInParam("p_Berechneersteletzte", OracleDbType.Number, p_Berechneersteletzte)
            .ExecuteAsync();
            return ret.AsNullableDecimal();
        }

        /// <summary>
        /// A third call to Gettonerseitengedruckt, this time adding a period and a colour switch to
        /// serial, type and date.
        /// </summary>
        public async Task<decimal?> FunctionGettonerseitengedruckt(DbContext context,
            string p_Snid, decimal p_Sntonertyp, DateTime p_Datum,
            decimal p_Zeitraum, bool p_Includecolor)
        {
            OracleParameter ret;
            // The bool colour switch is sent as a Byte, with true becoming 1 and false becoming 0.
            // For example, p_Includecolor = false binds 0.
            await PackageCall("Gettonerseitengedruckt", context)
                .AddReturnParam(OracleDbType.Number, out ret)
                .AddInParam("p_Snid", OracleDbType.VarChar, 14, p_Snid)
                .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInParam("p_Includecolor", OracleDbType.Byte, p_Includecolor ? 1 : 0)
                .ExecuteAsync();
            return ret.AsNullableDecimal();
        }}
}
