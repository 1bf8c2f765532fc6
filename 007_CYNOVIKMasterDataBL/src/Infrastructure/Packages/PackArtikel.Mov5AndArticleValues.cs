/*
 * Exposes Oracle package routines that look up article data as async C# methods on the partial
 * PackArtikel class. Each method starts a call with PackageCall and the DbContext it is given,
 * binds the input values with Oracle types (fixed-length Char with sizes 3 or 14 for ids), and
 * registers output or return parameters. It then awaits ExecuteAsync and converts the captured
 * parameter handles into nullable CLR values. Two methods read a single string from a function
 * return value. The other three unpack several procedure output parameters into positional tuples.
 * Apart from the context passed into each call, the methods share no state.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using MediatR;
using System;
using System.Threading.Tasks;

#region OpenART
namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackArtikel : IPackArtikel
    {
        /// <summary>
        /// Returns the widest set of article values in this file: the in-out text field, codes,
        /// descriptions, unit, tax, account and group ids, plus the same ten packaging, weight and
        /// volume values that Getvalueartikelmasseinheit1Async returns, with matching element
        /// types. The tuple is positional and its order follows the order in which the outputs are
        /// bound. Reordering elements here or in the binding chain silently changes what callers
        /// receive in each slot.
        /// </summary>
        public async Task<(string? Carttxtnumfeld, string? Cartkode, string? Cartbezeichnung, string? Cbeschreibung, string? Cmassid, string? Cmwstid,
            string? Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string? Cmassidexakt, string? Cmassidvpk1,
            string? Cmassidvpk2, int? Ngewichteinheit, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen,
            decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string? Ckoaid, string? Ckoeid, string? Cvtsid, string?
            Czktrid, string? Ckundegargrpid, string? Cherstellergargrpid, string? Clieferantgargrpid, string? Cartnumnummer)> Getvalueartikel4mov5Async(DbContext context, string Cfirmaid, string Cartid,
            string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart, string Cdokdatum, string Csprid, string Ckorrsprid,
            string Carttxtnumfeld)
        {
            // The database routine called here is Getvalueartikel4mov, whatever the method name
            // says. Cfirmaid is bound as Char 3 and the party and currency ids as Char 14. The
            // document date is bound as VarChar text, not as an Oracle date, so its format is left
            // to the caller and the routine. Carttxtnumfeld goes in with the caller's value and
            // comes back as the first tuple element.
            await PackageCall("Getvalueartikel4mov", context)
                                 .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                                 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
                                 .AddInParam("Ckunid", OracleDbType.Char, 14, Ckunid)
                                 .AddInParam("Cliefid", OracleDbType.Char, 14, Cliefid)
                                 .AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
                                 .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                                 .AddInParam("Cdokdatum", OracleDbType.VarChar, Cdokdatum)
                                 .AddInParam("Csprid", OracleDbType.VarChar, Csprid)
                                 .AddInParam("Ckorrsprid", OracleDbType.VarChar, Ckorrsprid)
                                 .AddInOutParam("Carttxtnumfeld", OracleDbType.VarChar, Carttxtnumfeld, out var prm_Carttxtnumfeld)
                                 .AddOutParam("Cartkode", OracleDbType.Char, out var prm_Cartkode)
                                 .AddOutParam("Cartbezeichnung", OracleDbType.VarChar, out var prm_Cartbezeichnung)
                                 .AddOutParam("Cbeschreibung", OracleDbType.VarChar, out var prm_Cbeschreibung)
                                 .AddOutParam("Cmassid", OracleDbType.Char, out var prm_Cmassid)
                                 .AddOutParam("Cmwstid", OracleDbType.Char, out var prm_Cmwstid)
                                 .AddOutParam("Ckontoid", OracleDbType.Char, out var prm_Ckontoid)
                                 .AddOutParam("Nartsummenfeld", OracleDbType.Number, out var prm_Nartsummenfeld)
                                 .AddOutParam("Nlizenz", OracleDbType.Number, out var prm_Nlizenz)
                                 .AddOutParam("Cmassidexakt", OracleDbType.Char, out var prm_Cmassidexakt)
                                 .AddOutParam("Cmassidvpk1", OracleDbType.Char, out var prm_Cmassidvpk1)
                                 .AddOutParam("Cmassidvpk2", OracleDbType.Char, out var prm_Cmassidvpk2)
                                 .AddOutParam("Ngewichteinheit", OracleDbType.Number, out var prm_Ngewichteinheit)
                                 .AddOutParam("Ngewichttara", OracleDbType.Number, out var prm_Ngewichttara)
                                 .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out var prm_Ngewichtbrutto)
                                 .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out var prm_Nvolumeneinheit)
                                 .AddOutParam("Nvolumen", OracleDbType.Number, out var prm_Nvolumen)
                                 .AddOutParam("Numrechnung", OracleDbType.Number, out var prm_Numrechnung)
                                 .AddOutParam("Numrechnung2", OracleDbType.Number, out var prm_Numrechnung2)
                                 .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out var prm_Neinheitenverpackung)
                                 .AddOutParam("Ckoaid", OracleDbType.Char, out var prm_Ckoaid)
                                 .AddOutParam("Ckoeid", OracleDbType.Char, out var prm_Ckoeid)
                                 .AddOutParam("Cvtsid", OracleDbType.Char, out var prm_Cvtsid)
                                 .AddOutParam("Czktrid", OracleDbType.Char, out var prm_Czktrid)
                                 .AddOutParam("Ckundegargrpid", OracleDbType.Char, out var prm_Ckundegargrpid)
                                 .AddOutParam("Cherstellergargrpid", OracleDbType.Char, out var prm_Cherstellergargrpid)
                                 .AddOutParam("Clieferantgargrpid", OracleDbType.Char, out var prm_Clieferantgargrpid)
                                 .AddOutParam("Cartnumnummer", OracleDbType.Char, out var prm_Cartnumnummer)
                                 .ExecuteAsync();
            // The out handles are read only here, after ExecuteAsync has been awaited. A Number
            // output becomes int?, decimal? or double? depending on the helper chosen for its
            // slot. For example, Ngewichteinheit uses AsNullableInt while Ngewichttara uses
            // AsNullableDouble, so changing a tuple element's type means changing its helper as
            // well.
            return (
                    prm_Carttxtnumfeld.AsNullableString(),
                    prm_Cartkode.AsNullableString(),
                    prm_Cartbezeichnung.AsNullableString(),
                    prm_Cbeschreibung.AsNullableString(),
                    prm_Cmassid.AsNullableString(),
                    prm_Cmwstid.AsNullableString(),
                    prm_Ckontoid.AsNullableString(),
                    prm_Nartsummenfeld.AsNullableInt(),
                    prm_Nlizenz.AsNullableDecimal(),
                    prm_Cmassidexakt.AsNullableString(),
                    prm_Cmassidvpk1.AsNullableString(),
                    prm_Cmassidvpk2.AsNullableString(),
                    prm_Ngewichteinheit.AsNullableInt(),
                    prm_Ngewichttara.AsNullableDouble(),
                    prm_Ngewichtbrutto.AsNullableDouble(),
                    prm_Nvolumeneinheit.AsNullableInt(),
                    prm_Nvolumen.AsNullableDecimal(),
                    prm_Numrechnung.AsNullableDecimal(),
                    prm_Numrechnung2.AsNullableDecimal(),
                    prm_Neinheitenverpackung.AsNullableDouble(),
                    prm_Ckoaid.AsNullableString(),
                    prm_Ckoeid.AsNullableString(),
                    prm_Cvtsid.AsNullableString(),
                    prm_Czktrid.AsNullableString(),
                    prm_Ckundegargrpid.AsNullableString(),
                    prm_Cherstellergargrpid.AsNullableString(),
                    prm_Clieferantgargrpid.AsNullableString(),
                    prm_Cartnumnummer.AsNullableString()
                   );

        }


        /// <summary>
        /// Returns one article field as text from the Getvalueartikel function, selected by p_Feld
        /// and p_Modus. p_Default is handed to the function alongside them. This method has the
        /// same parameter shape as GetvalueartikeleigenschaftenAsync and differs only in which
        /// routine it calls.
        /// </summary>
        public async Task<string?> GetvalueartikelAsync(DbContext context, string p_Artid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
        {
            // The function result is captured through a return parameter registered before the
            // named inputs. Only p_Artid (Char 14) and p_Sprid (Char 3) get explicit sizes; p_Feld
            // and p_Default are Char without a length.
            await PackageCall("Getvalueartikel", context)
                                 .AddReturnParam(OracleDbType.VarChar, out var _retval)
                                 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                                 .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
                                 .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                                 .AddInParam("p_Default", OracleDbType.Char, p_Default)
                                 .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                                 .ExecuteAsync();
            // The VarChar function result is passed back through AsNullableString, matching the
            // string? return type.
            return _retval.AsNullableString();

        }

        /// <summary>
        /// Fetches only the article name and description pair. It takes the same company, article,
        /// customer, supplier and document-type inputs as Getvalueartikel4mov5Async, but no
        /// currency or date.
        /// </summary>
        public async Task<(string Cartbezeichnung, string Cbeschreibung)> GetvalueartikelbeschrAsync(DbContext context, string Cfirmaid, string Cartid,
            string Ckunid, string Cliefid, decimal Ndokart, string Carttxtnumfeld, string Csprid, string Ckorrsprid)
        {
            // Only Carttxtnumfeld (in-out), Cartbezeichnung and Cbeschreibung are read back from
            // the procedure. No other output parameter is bound.
            await PackageCall("Getvalueartikelbeschr", context)
                                 .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                                 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
                                 .AddInParam("Ckunid", OracleDbType.Char, 14, Ckunid)
                                 .AddInParam("Cliefid", OracleDbType.Char, 14, Cliefid)
                                 .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                                 .AddInOutParam("Carttxtnumfeld", OracleDbType.VarChar, Carttxtnumfeld, out var prm_Carttxtnumfeld)
                                 .AddInParam("Csprid", OracleDbType.VarChar, Csprid)
                                 .AddInParam("Ckorrsprid", OracleDbType.VarChar, Ckorrsprid)
                                 .AddOutParam("Cartbezeichnung", OracleDbType.VarChar, out var prm_Cartbezeichnung)
                                 .AddOutParam("Cbeschreibung", OracleDbType.VarChar, out var prm_Cbeschreibung)
                                 .ExecuteAsync();
            // The tuple is declared with non-nullable string elements, but the values come through
            // AsNullableString, so callers get whatever that helper produces for an empty output.
            return (prm_Cartbezeichnung.AsNullableString(), prm_Cbeschreibung.AsNullableString());

        }

        /// <summary>
        /// Calls Getvalueartikeleigenschaften with the same inputs and the same return-parameter
        /// pattern as GetvalueartikelAsync. It reads one field as a string, chosen by p_Feld and
        /// p_Modus for the article and language given.
        /// </summary>
        public async Task<string?> GetvalueartikeleigenschaftenAsync(DbContext context, string p_Artid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
        {
            // The return parameter is registered first, then the five inputs in the same order and
            // with the same Oracle types as in GetvalueartikelAsync.
            await PackageCall("Getvalueartikeleigenschaften", context)
                                 .AddReturnParam(OracleDbType.VarChar, out var _retval)
                                 .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                                 .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
                                 .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                                 .AddInParam("p_Default", OracleDbType.Char, p_Default)
                                 .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                                 .ExecuteAsync();
            // The single VarChar result is passed back through AsNullableString, matching the
            // string? return type.
            return _retval.AsNullableString();

        }

        /// <summary>
        /// Returns the packaging units, weights, volume and conversion values of an article for a
        /// given unit id, company, document type and language. This is a subset of
        /// Getvalueartikel4mov5Async's result, with the same names and element types.
        /// </summary>
        public async Task<(string? Cmassidvpk1, string? Cmassidvpk2, int? Ngewichteinheit, double? Ngewichttara, double? Ngewichtbrutto,
            int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung)> Getvalueartikelmasseinheit1Async(
            DbContext context, string Cfirmaid, string Cartid, string Cmassid, decimal Ndokart, string Csprid)
        {
            // The routine called is Getvalueartikelmasseinheit, without the trailing 1 of the
            // method name. Cmassid is sent as Char 14 like the other ids. No in-out parameter is
            // bound, so all ten results are pure outputs.
            await PackageCall("Getvalueartikelmasseinheit", context)
                                 .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                                 .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
                                 .AddInParam("Cmassid", OracleDbType.Char, 14, Cmassid)
                                 .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                                 .AddInParam("Csprid", OracleDbType.VarChar, Csprid)
                                 .AddOutParam("Cmassidvpk1", OracleDbType.Char, out var prm_Cmassidvpk1)
                                 .AddOutParam("Cmassidvpk2", OracleDbType.Char, out var prm_Cmassidvpk2)
                                 .AddOutParam("Ngewichteinheit", OracleDbType.Number, out var prm_Ngewichteinheit)
                                 .AddOutParam("Ngewichttara", OracleDbType.Number, out var prm_Ngewichttara)
                                 .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out var prm_Ngewichtbrutto)
                                 .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out var prm_Nvolumeneinheit)
                                 .AddOutParam("Nvolumen", OracleDbType.Number, out var prm_Nvolumen)
                                 .AddOutParam("Numrechnung", OracleDbType.Number, out var prm_Numrechnung)
                                 .AddOutParam("Numrechnung2", OracleDbType.Number, out var prm_Numrechnung2)
                                 .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out var prm_Neinheitenverpackung)
                                 .ExecuteAsync();
            // Each value is converted after execution in the order it was bound. Nvolumen,
            // Numrechnung and Numrechnung2 go through AsNullableDecimal; the two weights and
            // Neinheitenverpackung go through AsNullableDouble; the two unit-code numbers go
            // through AsNullableInt.
            return (
                    prm_Cmassidvpk1.AsNullableString(),
                    prm_Cmassidvpk2.AsNullableString(),
                    prm_Ngewichteinheit.AsNullableInt(),
                    prm_Ngewichttara.AsNullableDouble(),
                    prm_Ngewichtbrutto.AsNullableDouble(),
                    prm_Nvolumeneinheit.AsNullableInt(),
                    prm_Nvolumen.AsNullableDecimal(),
                    prm_Numrechnung.AsNullableDecimal(),
                    prm_Numrechnung2.AsNullableDecimal(),
                    prm_Neinheitenverpackung.AsNullableDouble()
                   );

        }
    }
}
#endregion
