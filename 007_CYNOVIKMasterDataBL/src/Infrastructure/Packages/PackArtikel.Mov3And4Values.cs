/*
 * Calls the Oracle package procedure Getvalueartikel4mov through the class's PackageCall builder
 * and unpacks its output parameters into a tuple of nullable values. Both methods send the same
 * nine in-only values plus Carttxtnumfeld as an in-out value, await ExecuteAsync, and only then
 * read the output handles. Each handle is converted to a nullable string, int, decimal or double
 * to match its tuple slot, and the converted locals are returned by position. The mov3 variant
 * also registers and returns Czktrid; the mov4 variant leaves it out, so its tuple is one element
 * shorter.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackArtikel : IPackArtikel
    {
        /// <summary>
        /// Returns the procedure's outputs in the order of the return statement below. The
        /// Carttxtnumfeld slot holds the value the procedure wrote back to the in-out parameter,
        /// not the argument the caller passed in. Every slot is nullable, so a caller has to
        /// null-check each field it uses. Callers that need Czktrid must use this variant, because
        /// Getvalueartikel4mov4Async does not request it.
        /// </summary>
        public async Task<(string? Carttxtnumfeld, string? Cartkode, string? Cartbezeichnung, string? Cbeschreibung, string? Cmassid, string? Cmwstid, string? Ckontoid,
            int? Nartsummenfeld,
            decimal? Nlizenz,
            string? Cmassidexakt,
            string? Cmassidvpk1,
            string? Cmassidvpk2,
            int? Ngewichteinheit,
            double? Ngewichtnetto,
            double? Ngewichttara,
            double? Ngewichtbrutto,
            int? Nvolumeneinheit,
            decimal? Nvolumen,
            decimal? Numrechnung,
            decimal? Numrechnung2,
            double? Neinheitenverpackung,
            string? Ckoaid,
            string? Ckoeid,
            string? Cvtsid,
            string? Czktrid,
            string? Ckundegargrpid,
            string? Cherstellergargrpid,
            string? Clieferantgargrpid,
            string? Cartnumnummer)> Getvalueartikel4mov3Async(DbContext context,
             string Cfirmaid,
             string Cartid,
             string Ckunid,
             string Cliefid,
             string Cwaehrid,
             decimal Ndokart,
             string Cdokdatum,
             string Csprid,
             string Ckorrsprid,
             string Carttxtnumfeld)

        {
            // Each AddInParam, AddInOutParam and AddOutParam call returns the builder, so the
            // whole parameter list is attached to this one call before ExecuteAsync runs. The out
            // var handles are declared inside the chain and are read only after the await, once
            // the procedure has run. The five Char inputs carry explicit sizes (3 for Cfirmaid, 14
            // for Cartid, Ckunid, Cliefid and Cwaehrid). The VarChar inputs and all outputs give
            // no size. Ndokart goes in as a decimal bound to Number, and Cdokdatum is sent as text
            // rather than as a date type.
            await PackageCall("Getvalueartikel4mov", context)
                .AddInParam("Cfirmaid", Devart.Data.Oracle.OracleDbType.Char, size: 3, value: Cfirmaid)
                .AddInParam("Cartid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cartid)
                .AddInParam("Ckunid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Ckunid)
                .AddInParam("Cliefid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cliefid)
                .AddInParam("Cwaehrid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cwaehrid)
                .AddInParam("Ndokart", Devart.Data.Oracle.OracleDbType.Number, value: Ndokart)
                .AddInParam("Cdokdatum", Devart.Data.Oracle.OracleDbType.VarChar, value: Cdokdatum)
                .AddInParam("Csprid", Devart.Data.Oracle.OracleDbType.VarChar, value: Csprid)
                .AddInParam("Ckorrsprid", Devart.Data.Oracle.OracleDbType.VarChar, value: Ckorrsprid)
                .AddInOutParam("Carttxtnumfeld", Devart.Data.Oracle.OracleDbType.VarChar, value: Carttxtnumfeld, out var outCarttxtnumfeld)
                .AddOutParam("Cartkode", Devart.Data.Oracle.OracleDbType.Char, out var outCartkode)
                .AddOutParam("Cartbezeichnung", Devart.Data.Oracle.OracleDbType.VarChar, out var outCartbezeichnung)
                .AddOutParam("Cbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, out var outCbeschreibung)
                .AddOutParam("Cmassid", Devart.Data.Oracle.OracleDbType.Char, out var outCmassid)
                .AddOutParam("Cmwstid", Devart.Data.Oracle.OracleDbType.Char, out var outCmwstid)
                .AddOutParam("Ckontoid", Devart.Data.Oracle.OracleDbType.Char, out var outCkontoid)
                .AddOutParam("Nartsummenfeld", Devart.Data.Oracle.OracleDbType.Number, out var outNartsummenfeld)
                .AddOutParam("Nlizenz", Devart.Data.Oracle.OracleDbType.Number, out var outNlizenz)
                .AddOutParam("Cmassidexakt", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidexakt)
                .AddOutParam("Cmassidvpk1", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidvpk1)
                .AddOutParam("Cmassidvpk2", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidvpk2)
                .AddOutParam("Ngewichteinheit", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichteinheit)
                .AddOutParam("Ngewichtnetto", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichtnetto)
                .AddOutParam("Ngewichttara", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichttara)
                .AddOutParam("Ngewichtbrutto", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichtbrutto)
                .AddOutParam("Nvolumeneinheit", Devart.Data.Oracle.OracleDbType.Number, out var outNvolumeneinheit)
                .AddOutParam("Nvolumen", Devart.Data.Oracle.OracleDbType.Number, out var outNvolumen)
                .AddOutParam("Numrechnung", Devart.Data.Oracle.OracleDbType.Number, out var outNumrechnung)
                .AddOutParam("Numrechnung2", Devart.Data.Oracle.OracleDbType.Number, out var outNumrechnung2)
                .AddOutParam("Neinheitenverpackung", Devart.Data.Oracle.OracleDbType.Number, out var outNeinheitenverpackung)
                .AddOutParam("Ckoaid", Devart.Data.Oracle.OracleDbType.Char, out var outCkoaid)
                .AddOutParam("Ckoeid", Devart.Data.Oracle.OracleDbType.Char, out var outCkoeid)
                .AddOutParam("Cvtsid", Devart.Data.Oracle.OracleDbType.Char, out var outCvtsid)
                .AddOutParam("Czktrid", Devart.Data.Oracle.OracleDbType.Char, out var outCzktrid)
                .AddOutParam("Ckundegargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outCkundegargrpid)
                .AddOutParam("Cherstellergargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outCherstellergargrpid)
                .AddOutParam("Clieferantgargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outClieferantgargrpid)
                .AddOutParam("Cartnumnummer", Devart.Data.Oracle.OracleDbType.Char, out var outCartnumnummer)
                .ExecuteAsync();
            // Every Char or VarChar output is read through AsNullableString. Each Number output is
            // read through the converter that matches its tuple slot type. If a slot's type in the
            // signature changes, the converter on its line here has to change with it, or the
            // assignment will not compile.
            String? Cartkode = outCartkode.AsNullableString();
            String? Cartbezeichnung = outCartbezeichnung.AsNullableString();
            String? Cbeschreibung = outCbeschreibung.AsNullableString();
            String? Cmassid = outCmassid.AsNullableString();
            String? Cmwstid = outCmwstid.AsNullableString();
            String? Ckontoid = outCkontoid.AsNullableString();
            // Nartsummenfeld, Ngewichteinheit and Nvolumeneinheit are the Number outputs converted
            // with AsNullableInt; they are the only int slots in the tuple.
            Int32? Nartsummenfeld = outNartsummenfeld.AsNullableInt();
            // Nlizenz, Nvolumen, Numrechnung and Numrechnung2 keep decimal precision through
            // AsNullableDecimal.
            Decimal? Nlizenz = outNlizenz.AsNullableDecimal();
            String? Cmassidexakt = outCmassidexakt.AsNullableString();
            String? Cmassidvpk1 = outCmassidvpk1.AsNullableString();
            String? Cmassidvpk2 = outCmassidvpk2.AsNullableString();
            Int32? Ngewichteinheit = outNgewichteinheit.AsNullableInt();
            // The three weight outputs and Neinheitenverpackung are read as double, while Nvolumen
            // is read as decimal. Arithmetic that mixes these values needs an explicit cast
            // between double and decimal.
            Double? Ngewichtnetto = outNgewichtnetto.AsNullableDouble();
            Double? Ngewichttara = outNgewichttara.AsNullableDouble();
            Double? Ngewichtbrutto = outNgewichtbrutto.AsNullableDouble();
            Int32? Nvolumeneinheit = outNvolumeneinheit.AsNullableInt();
            Decimal? Nvolumen = outNvolumen.AsNullableDecimal();
            Decimal? Numrechnung = outNumrechnung.AsNullableDecimal();
            Decimal? Numrechnung2 = outNumrechnung2.AsNullableDecimal();
            Double? Neinheitenverpackung = outNeinheitenverpackung.AsNullableDouble();
            String? Ckoaid = outCkoaid.AsNullableString();
            String? Ckoeid = outCkoeid.AsNullableString();
            String? Cvtsid = outCvtsid.AsNullableString();
            // Czktrid is registered and converted only in this variant; the mov4 call never asks
            // the procedure for it.
            String? Czktrid = outCzktrid.AsNullableString();
            String? Ckundegargrpid = outCkundegargrpid.AsNullableString();
            String? Cherstellergargrpid = outCherstellergargrpid.AsNullableString();
            String? Clieferantgargrpid = outClieferantgargrpid.AsNullableString();
            String? Cartnumnummer = outCartnumnummer.AsNullableString();
            // The local is named CarttxtnumfeldOut because C# does not allow a local to reuse the
            // parameter name Carttxtnumfeld. It holds the value read back from the in-out
            // parameter after the call.
            String? CarttxtnumfeldOut = outCarttxtnumfeld.AsNullableString();
            // The tuple is filled by position, not by local name. CarttxtnumfeldOut goes first to
            // fill the Carttxtnumfeld slot. Neighbours of the same type, such as Cmassidvpk1 and
            // Cmassidvpk2 or Ngewichtnetto and Ngewichttara, could be swapped and still compile
            // while putting the wrong value into each slot.
            return (CarttxtnumfeldOut, Cartkode,
                Cartbezeichnung, Cbeschreibung, Cmassid,
               Cmwstid,
               Ckontoid,
               Nartsummenfeld,
               Nlizenz,
               Cmassidexakt,
               Cmassidvpk1,
               Cmassidvpk2,
               Ngewichteinheit,
               Ngewichtnetto,
               Ngewichttara,
               Ngewichtbrutto,
               Nvolumeneinheit,
               Nvolumen,
               Numrechnung,
               Numrechnung2,
               Neinheitenverpackung,
               Ckoaid,
               Ckoeid,
               Cvtsid,
               Czktrid,
               Ckundegargrpid,
               Cherstellergargrpid,
               Clieferantgargrpid,
               Cartnumnummer
                );
        }
        /// <summary>
        /// Sends the same procedure name and inputs as Getvalueartikel4mov3Async but returns no
        /// Czktrid. Because the tuple is one element shorter, every element from Ckundegargrpid
        /// onward sits one position earlier than in the mov3 result. Shared code that handles both
        /// results should read them by element name, not by position.
        /// </summary>
        public async Task<(string? Carttxtnumfeld, string? Cartkode, string? Cartbezeichnung, string? Cbeschreibung, string? Cmassid, string? Cmwstid, string? Ckontoid,
            int? Nartsummenfeld,
            decimal? Nlizenz,
            string? Cmassidexakt,
            string? Cmassidvpk1,
            string? Cmassidvpk2,
            int? Ngewichteinheit,
            double? Ngewichtnetto,
            double? Ngewichttara,
            double? Ngewichtbrutto,
            int? Nvolumeneinheit,
            decimal? Nvolumen,
            decimal? Numrechnung,
            decimal? Numrechnung2,
            double? Neinheitenverpackung,
            string? Ckoaid,
            string? Ckoeid,
            string? Cvtsid,
            string? Ckundegargrpid,
            string? Cherstellergargrpid,
            string? Clieferantgargrpid,
            string? Cartnumnummer)> Getvalueartikel4mov4Async(DbContext context,
             string Cfirmaid,
             string Cartid,
             string Ckunid,
             string Cliefid,
             string Cwaehrid,
             decimal Ndokart,
             string Cdokdatum,
             string Csprid,
             string Ckorrsprid,
             string Carttxtnumfeld)
        {
            // This parameter chain matches the mov3 call line for line, except that no Czktrid
            // output is registered between Cvtsid and Ckundegargrpid. Each method builds its own
            // list, so a change to an input's type or size has to be made in both calls to keep
            // them in step.
            await PackageCall("Getvalueartikel4mov", context)
                .AddInParam("Cfirmaid", Devart.Data.Oracle.OracleDbType.Char, size: 3, value: Cfirmaid)
                .AddInParam("Cartid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cartid)
                .AddInParam("Ckunid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Ckunid)
                .AddInParam("Cliefid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cliefid)
                .AddInParam("Cwaehrid", Devart.Data.Oracle.OracleDbType.Char, size: 14, value: Cwaehrid)
                .AddInParam("Ndokart", Devart.Data.Oracle.OracleDbType.Number, value: Ndokart)
                .AddInParam("Cdokdatum", Devart.Data.Oracle.OracleDbType.VarChar, value: Cdokdatum)
                .AddInParam("Csprid", Devart.Data.Oracle.OracleDbType.VarChar, value: Csprid)
                .AddInParam("Ckorrsprid", Devart.Data.Oracle.OracleDbType.VarChar, value: Ckorrsprid)
                .AddInOutParam("Carttxtnumfeld", Devart.Data.Oracle.OracleDbType.VarChar, value: Carttxtnumfeld, out var outCarttxtnumfeld)
                .AddOutParam("Cartkode", Devart.Data.Oracle.OracleDbType.Char, out var outCartkode)
                .AddOutParam("Cartbezeichnung", Devart.Data.Oracle.OracleDbType.VarChar, out var outCartbezeichnung)
                .AddOutParam("Cbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, out var outCbeschreibung)
                .AddOutParam("Cmassid", Devart.Data.Oracle.OracleDbType.Char, out var outCmassid)
                .AddOutParam("Cmwstid", Devart.Data.Oracle.OracleDbType.Char, out var outCmwstid)
                .AddOutParam("Ckontoid", Devart.Data.Oracle.OracleDbType.Char, out var outCkontoid)
                .AddOutParam("Nartsummenfeld", Devart.Data.Oracle.OracleDbType.Number, out var outNartsummenfeld)
                .AddOutParam("Nlizenz", Devart.Data.Oracle.OracleDbType.Number, out var outNlizenz)
                .AddOutParam("Cmassidexakt", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidexakt)
                .AddOutParam("Cmassidvpk1", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidvpk1)
                .AddOutParam("Cmassidvpk2", Devart.Data.Oracle.OracleDbType.Char, out var outCmassidvpk2)
                .AddOutParam("Ngewichteinheit", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichteinheit)
                .AddOutParam("Ngewichtnetto", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichtnetto)
                .AddOutParam("Ngewichttara", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichttara)
                .AddOutParam("Ngewichtbrutto", Devart.Data.Oracle.OracleDbType.Number, out var outNgewichtbrutto)
                .AddOutParam("Nvolumeneinheit", Devart.Data.Oracle.OracleDbType.Number, out var outNvolumeneinheit)
                .AddOutParam("Nvolumen", Devart.Data.Oracle.OracleDbType.Number, out var outNvolumen)
                .AddOutParam("Numrechnung", Devart.Data.Oracle.OracleDbType.Number, out var outNumrechnung)
                .AddOutParam("Numrechnung2", Devart.Data.Oracle.OracleDbType.Number, out var outNumrechnung2)
                .AddOutParam("Neinheitenverpackung", Devart.Data.Oracle.OracleDbType.Number, out var outNeinheitenverpackung)
                .AddOutParam("Ckoaid", Devart.Data.Oracle.OracleDbType.Char, out var outCkoaid)
                .AddOutParam("Ckoeid", Devart.Data.Oracle.OracleDbType.Char, out var outCkoeid)
                .AddOutParam("Cvtsid", Devart.Data.Oracle.OracleDbType.Char, out var outCvtsid)
                .AddOutParam("Ckundegargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outCkundegargrpid)
                .AddOutParam("Cherstellergargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outCherstellergargrpid)
                .AddOutParam("Clieferantgargrpid", Devart.Data.Oracle.OracleDbType.Char, out var outClieferantgargrpid)
                .AddOutParam("Cartnumnummer", Devart.Data.Oracle.OracleDbType.Char, out var outCartnumnummer)
                .ExecuteAsync();
            // The converters mirror the mov3 method one for one. Int, decimal and double choices
            // for each Number output are the same, so both results carry matching types for every
            // field they share.
            String? Cartkode = outCartkode.AsNullableString();
            String? Cartbezeichnung = outCartbezeichnung.AsNullableString();
            String? Cbeschreibung = outCbeschreibung.AsNullableString();
            String? Cmassid = outCmassid.AsNullableString();
            String? Cmwstid = outCmwstid.AsNullableString();
            String? Ckontoid = outCkontoid.AsNullableString();
            Int32? Nartsummenfeld = outNartsummenfeld.AsNullableInt();
            Decimal? Nlizenz = outNlizenz.AsNullableDecimal();
            String? Cmassidexakt = outCmassidexakt.AsNullableString();
            String? Cmassidvpk1 = outCmassidvpk1.AsNullableString();
            String? Cmassidvpk2 = outCmassidvpk2.AsNullableString();
            Int32? Ngewichteinheit = outNgewichteinheit.AsNullableInt();
            Double? Ngewichtnetto = outNgewichtnetto.AsNullableDouble();
            Double? Ngewichttara = outNgewichttara.AsNullableDouble();
            Double? Ngewichtbrutto = outNgewichtbrutto.AsNullableDouble();
            Int32? Nvolumeneinheit = outNvolumeneinheit.AsNullableInt();
            Decimal? Nvolumen = outNvolumen.AsNullableDecimal();
            Decimal? Numrechnung = outNumrechnung.AsNullableDecimal();
            Decimal? Numrechnung2 = outNumrechnung2.AsNullableDecimal();
            Double? Neinheitenverpackung = outNeinheitenverpackung.AsNullableDouble();
            String? Ckoaid = outCkoaid.AsNullableString();
            String? Ckoeid = outCkoeid.AsNullableString();
            // Here Cvtsid is followed directly by Ckundegargrpid, with no Czktrid in between.
            String? Cvtsid = outCvtsid.AsNullableString();
            String? Ckundegargrpid = outCkundegargrpid.AsNullableString();
            String? Cherstellergargrpid = outCherstellergargrpid.AsNullableString();
            String? Clieferantgargrpid = outClieferantgargrpid.AsNullableString();
            String? Cartnumnummer = outCartnumnummer.AsNullableString();
            // As in the mov3 variant, the in-out value is read under a separate local name because
            // the parameter Carttxtnumfeld already holds the caller's input.
            String? CarttxtnumfeldOut = outCarttxtnumfeld.AsNullableString();
            // The order of the locals must follow this method's own signature, which has no
            // Czktrid. Copying the mov3 return list here would not compile, because the tuple
            // arity differs.
            return (CarttxtnumfeldOut, Cartkode,
                Cartbezeichnung, Cbeschreibung, Cmassid,
               Cmwstid,
               Ckontoid,
               Nartsummenfeld,
               Nlizenz,
               Cmassidexakt,
               Cmassidvpk1,
               Cmassidvpk2,
               Ngewichteinheit,
               Ngewichtnetto,
               Ngewichttara,
               Ngewichtbrutto,
               Nvolumeneinheit,
               Nvolumen,
               Numrechnung,
               Numrechnung2,
               Neinheitenverpackung,
               Ckoaid,
               Ckoeid,
               Cvtsid,
               Ckundegargrpid,
               Cherstellergargrpid,
               Clieferantgargrpid,
               Cartnumnummer
                );
        }
    }
}
