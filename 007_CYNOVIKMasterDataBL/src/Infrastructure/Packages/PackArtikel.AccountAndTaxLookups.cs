/*
 * Wraps calls to routines of the database package behind PackArtikel as typed async methods that
 * look up account, tax and article values and a rounding result. Each method builds a call with
 * PackageCall on the caller's DbContext, binds its inputs in declaration order, and registers
 * output or return parameters whose OracleParameter objects are handed back through out variables.
 * After ExecuteAsync completes, those parameter objects are read into a string, decimal or tuple
 * result. Several methods call the same routine name with different parameter sets and different
 * output types, so the argument list and its order are what tell them apart.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackArtikel
    {
        /// <summary>
        /// Passes firm, article, the Cstgrpid value and the numeric document kind, and gets back
        /// five identifiers. Here all outputs are bound as VarChar, while Getvaluekonto5Async and
        /// Getvaluekonto6Async bind theirs as Char; changing an output type or the parameter list
        /// here changes which routine signature is matched.
        /// </summary>
        public async Task<(string? Ckontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid, string? Czktrid)> Getvaluekonto3Async(DbContext context, string? Cfirmaid, string? Cartid, string? Cstgrpid, decimal Ndokart)
        {
            // Declared without a value because the builder assigns these through out arguments
            // while the call is being set up; they hold their results only after ExecuteAsync has
            // finished.
            OracleParameter parameterCkontoid;
            OracleParameter parameterCkoaid;
            OracleParameter parameterCkoeid;
            OracleParameter parameterCvtsid;
            OracleParameter parameterCzktrid;

            // The calls on this builder run in declaration order, with inputs first and then
            // outputs, and that order has to match the routine's parameter list.
            await PackageCall("Getvaluekonto", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Cstgrpid", OracleDbType.VarChar, Cstgrpid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddOutParam("Ckontoid", OracleDbType.VarChar, out parameterCkontoid)
                .AddOutParam("Ckoaid", OracleDbType.VarChar, out parameterCkoaid)
                .AddOutParam("Ckoeid", OracleDbType.VarChar, out parameterCkoeid)
                .AddOutParam("Cvtsid", OracleDbType.VarChar, out parameterCvtsid)
                .AddOutParam("Czktrid", OracleDbType.VarChar, out parameterCzktrid)
                .ExecuteAsync();

            // Each output is read only after the await, so the tuple reflects what the routine
            // wrote; an output the routine left empty comes back as null in the matching slot.
            return (
                Ckontoid: parameterCkontoid.AsNullableString(),
                Ckoaid: parameterCkoaid.AsNullableString(),
                Ckoeid: parameterCkoeid.AsNullableString(),
                Cvtsid: parameterCvtsid.AsNullableString(),
                Czktrid: parameterCzktrid.AsNullableString()
            );
        }

        /// <summary>
        /// Same routine name as Getvaluekonto3Async but without Cstgrpid, and the five outputs are
        /// bound as Char rather than VarChar, so callers that have no Cstgrpid value use this form.
        /// </summary>
        public async Task<(string? Ckontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid, string? Czktrid)> Getvaluekonto5Async(DbContext context, string? Cfirmaid, string? Cartid, decimal Ndokart)
        {
            OracleParameter parameterCkontoid;
            OracleParameter parameterCkoaid;
            OracleParameter parameterCkoeid;
            OracleParameter parameterCvtsid;
            OracleParameter parameterCzktrid;

            // Dropping Cstgrpid shifts Ndokart to third place; the remaining bindings keep the
            // same order as in Getvaluekonto3Async.
            await PackageCall("Getvaluekonto", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddOutParam("Ckontoid", OracleDbType.Char, out parameterCkontoid)
                .AddOutParam("Ckoaid", OracleDbType.Char, out parameterCkoaid)
                .AddOutParam("Ckoeid", OracleDbType.Char, out parameterCkoeid)
                .AddOutParam("Cvtsid", OracleDbType.Char, out parameterCvtsid)
                .AddOutParam("Czktrid", OracleDbType.Char, out parameterCzktrid)
                .ExecuteAsync();

            return (
                Ckontoid: parameterCkontoid.AsNullableString(),
                Ckoaid: parameterCkoaid.AsNullableString(),
                Ckoeid: parameterCkoeid.AsNullableString(),
                Cvtsid: parameterCvtsid.AsNullableString(),
                Czktrid: parameterCzktrid.AsNullableString()
            );
        }

        /// <summary>
        /// Like Getvaluekonto3Async, but it expects a sixth output, Csktkontoid, between Ckontoid
        /// and Ckoaid, and returns it in that same position in the tuple.
        /// </summary>
        public async Task<(string? Ckontoid, string? Csktkontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid, string? Czktrid)> Getvaluekonto4Async(DbContext context, string? Cfirmaid, string? Cartid, string? Cstgrpid, decimal Ndokart)
        {
            OracleParameter parameterCkontoid;
            OracleParameter parameterCsktkontoid;
            OracleParameter parameterCkoaid;
            OracleParameter parameterCkoeid;
            OracleParameter parameterCvtsid;
            OracleParameter parameterCzktrid;

            // Csktkontoid is registered second among the outputs; moving it would misalign the
            // outputs against the routine's parameter list.
            await PackageCall("Getvaluekonto", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Cstgrpid", OracleDbType.VarChar, Cstgrpid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddOutParam("Ckontoid", OracleDbType.VarChar, out parameterCkontoid)
                .AddOutParam("Csktkontoid", OracleDbType.VarChar, out parameterCsktkontoid)
                .AddOutParam("Ckoaid", OracleDbType.VarChar, out parameterCkoaid)
                .AddOutParam("Ckoeid", OracleDbType.VarChar, out parameterCkoeid)
                .AddOutParam("Cvtsid", OracleDbType.VarChar, out parameterCvtsid)
                .AddOutParam("Czktrid", OracleDbType.VarChar, out parameterCzktrid)
                .ExecuteAsync();

            return (
                Ckontoid: parameterCkontoid.AsNullableString(),
                Csktkontoid: parameterCsktkontoid.AsNullableString(),
                Ckoaid: parameterCkoaid.AsNullableString(),
                Ckoeid: parameterCkoeid.AsNullableString(),
                Cvtsid: parameterCvtsid.AsNullableString(),
                Czktrid: parameterCzktrid.AsNullableString()
            );
        }

        /// <summary>
        /// Calls Getvaluekontoid as a function that returns a single Char account id. Ntyp is
        /// passed as a number alongside Ndokart, with no Cmwstid value.
        /// </summary>
        public async Task<string?> Getvaluekontoid2Async(DbContext context, string? Cfirmaid, string? Cartid, string? Cstgrpid, decimal Ndokart, decimal Ntyp)
        {
            OracleParameter parameterCkontoid;

            // The return parameter is registered before any input, which is the slot a function
            // result takes ahead of the named arguments.
            await PackageCall("Getvaluekontoid", context)
                .AddReturnParam(OracleDbType.Char, out parameterCkontoid)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Cstgrpid", OracleDbType.VarChar, Cstgrpid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddInParam("Ntyp", OracleDbType.Number, Ntyp)
                .ExecuteAsync();

            // The function result is the only value read back; a null return from the routine
            // becomes null here.
            return parameterCkontoid.AsNullableString();
        }

        /// <summary>
        /// Same function as Getvaluekontoid2Async with an extra Cmwstid input placed between
        /// Cstgrpid and Ndokart, so a tax id can be passed into the account lookup.
        /// </summary>
        public async Task<string?> Getvaluekontoid1Async(DbContext context, string? Cfirmaid, string? Cartid, string? Cstgrpid, string? Cmwstid, decimal Ndokart, decimal Ntyp)
        {
            OracleParameter parameterCkontoid;

            await PackageCall("Getvaluekontoid", context)
                .AddReturnParam(OracleDbType.Char, out parameterCkontoid)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Cstgrpid", OracleDbType.VarChar, Cstgrpid)
                .AddInParam("Cmwstid", OracleDbType.VarChar, Cmwstid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddInParam("Ntyp", OracleDbType.Number, Ntyp)
                .ExecuteAsync();

            return parameterCkontoid.AsNullableString();
        }

        /// <summary>
        /// Calls Getvaluemwst with only article and Cstgrpid, returning a Char tax id; the longer
        /// overload below adds document kind and the two party ids.
        /// </summary>
        public async Task<string?> Getvaluemwst1Async(DbContext context, string? p_Artid, string? p_Stgrpid)
        {
            OracleParameter parameterMwstid;

            await PackageCall("Getvaluemwst", context)
                .AddReturnParam(OracleDbType.Char, out parameterMwstid)
                .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
                .AddInParam("p_Stgrpid", OracleDbType.VarChar, p_Stgrpid)
                .ExecuteAsync();

            return parameterMwstid.AsNullableString();
        }

        /// <summary>
        /// Unlike its neighbours this method has no Async suffix even though it is awaited the same
        /// way. It adds document kind, p_Kunid and p_Liefid to the Getvaluemwst call.
        /// </summary>
        public async Task<string?> Getvaluemwst(DbContext context, string? p_Artid, string? p_Stgrpid, decimal p_Dokart, string? p_Kunid, string? p_Liefid)
        {
            OracleParameter parameterMwstid;

            // p_Kunid and p_Liefid are bound as Char with size 14, while article and Cstgrpid stay
            // VarChar without a size, so values longer than that size do not fit these two
            // parameters.
            await PackageCall("Getvaluemwst", context)
                .AddReturnParam(OracleDbType.Char, out parameterMwstid)
                .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
                .AddInParam("p_Stgrpid", OracleDbType.VarChar, p_Stgrpid)
                .AddInParam("p_Dokart", OracleDbType.Number, p_Dokart)
                .AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
                .AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
                .ExecuteAsync();

            return parameterMwstid.AsNullableString();
        }

        /// <summary>
        /// A four-output form of Getvaluekonto that takes no Cstgrpid and no Czktrid; its outputs
        /// are bound as Char, as in Getvaluekonto5Async.
        /// </summary>
        public async Task<(string? Ckontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid)> Getvaluekonto6Async(DbContext context, string? Cfirmaid, string? Cartid, decimal Ndokart)
        {
            OracleParameter parameterCkontoid;
            OracleParameter parameterCkoaid;
            OracleParameter parameterCkoeid;
            OracleParameter parameterCvtsid;

            await PackageCall("Getvaluekonto", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, Cartid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddOutParam("Ckontoid", OracleDbType.Char, out parameterCkontoid)
                .AddOutParam("Ckoaid", OracleDbType.Char, out parameterCkoaid)
                .AddOutParam("Ckoeid", OracleDbType.Char, out parameterCkoeid)
                .AddOutParam("Cvtsid", OracleDbType.Char, out parameterCvtsid)
                .ExecuteAsync();

            return (
                Ckontoid: parameterCkontoid.AsNullableString(),
                Ckoaid: parameterCkoaid.AsNullableString(),
                Ckoeid: parameterCkoeid.AsNullableString(),
                Cvtsid: parameterCvtsid.AsNullableString()
            );
        }

        /// <summary>
        /// Calls Resetlagerartikel for one article and returns the routine's numeric return value,
        /// or null when none is set; the method itself does not interpret the number.
        /// </summary>
        public async Task<decimal?> Resetlagerartikel(DbContext context, string? p_Artid)
        {
            OracleParameter parameterRetvalbuchung;

            // The article id is bound here as Char with size 14, unlike the VarChar binding used
            // for article ids in the lookups above.
            await PackageCall("Resetlagerartikel", context)
                .AddReturnParam(OracleDbType.Number, out parameterRetvalbuchung)
                .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                .ExecuteAsync();

            return parameterRetvalbuchung.AsNullableDecimal();
        }

        /// <summary>
        /// Sends a value, a Cmassid id and an optional Art number to Rundungmasseinheit and returns
        /// its numeric result. Art is nullable, so a null is passed through to the routine rather
        /// than replaced with a default.
        /// </summary>
        public async Task<decimal?> Rundungmasseinheit(DbContext context, decimal Wert, string? Cmassid, decimal? Art)
        {
            OracleParameter parameterRetval;

            // The return slot is registered first, then Wert, Cmassid and Art in that order,
            // matching the function's argument list.
            await PackageCall("Rundungmasseinheit", context)
                .AddReturnParam(OracleDbType.Number, out parameterRetval)
                .AddInParam("Wert", OracleDbType.Number, Wert)
                .AddInParam("Cmassid", OracleDbType.VarChar, Cmassid)
                .AddInParam("Art", OracleDbType.Number, Art)
                .ExecuteAsync();

            return parameterRetval.AsNullableDecimal();
        }
    }
}
