/*
 * Calls two database package procedures through the JalraRo package helpers and returns thirty of
 * their output values as one tuple. Each overload builds a parameter list with PackageCall on the
 * given DbContext, awaits ExecuteAsync, and then converts each output parameter to a nullable
 * string, int, decimal or double. The out parameters are read only after the await because their
 * values come back from that call. The two overloads differ only in the procedure they name and in
 * the extra Ndokwiederverkaeufer number that the second one passes. Their result tuples have the
 * same layout.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages {
    public partial class PackArtikel : IPackArtikel {
        /// <summary>
        /// The result is positional. Element 1 is the in/out Carttxtnumfeld value as it comes back,
        /// 2 to 8 are the text outputs from Cartkode to Csktkontoid, 9 and 10 are Nartsummenfeld
        /// and Nlizenz, and 11 to 13 are the three Cmassid variants. Elements 14 to 22 are the
        /// Number outputs, 23 to 29 are the ids from Ckoaid to Clieferantgargrpid, and 30 is
        /// Cartnumnummer. Callers only see the names output1 to output30, so reordering anything
        /// here or in the return statement shifts the meaning of every later element.
        /// </summary>
        public async Task<(string output1, string output2, string output3, string output4, string output5, string output6, string output7, string output8, int? output9, decimal? output10, string output11, string output12, string output13, int? output14, double? output15, double? output16, double? output17, int? output18, decimal? output19, decimal? output20, decimal? output21, double? output22, string output23, string output24, string output25, string output26, string output27, string output28, string output29, string output30)>
            Getvalueartikel4mov2Async(
                DbContext context,
                string Cfirmaid,
                string Cartid,
                string Ckunid,
                string Cliefid,
                string Cwaehrid,
                decimal Ndokart,
                string Cdokdatum,
                string Csprid,
                string Ckorrsprid,
                string Cstgrpid,
                string Carttxtnumfeld
            ) {
           // Targets the procedure Getvalueartikel4mov, which takes no Ndokwiederverkaeufer
           // argument. The VarChar inputs are given fixed sizes: 3 for Cfirmaid and 14 for the
           // other ids. Cdokdatum, Csprid, Ckorrsprid and Cstgrpid go in as Clob without a size.
           // Each in/out and out parameter is handed back through an out variable, and that
           // OracleParameter is the only handle kept for reading its value later.
           var p2 = PackageCall("Getvalueartikel4mov", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, 14, Cartid)
                .AddInParam("Ckunid", OracleDbType.VarChar, 14, Ckunid)
                .AddInParam("Cliefid", OracleDbType.VarChar, 14, Cliefid)
                .AddInParam("Cwaehrid", OracleDbType.VarChar, 14, Cwaehrid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddInParam("Cdokdatum", OracleDbType.Clob, Cdokdatum)
                .AddInParam("Csprid", OracleDbType.Clob, Csprid)
                .AddInParam("Ckorrsprid", OracleDbType.Clob, Ckorrsprid)
                .AddInParam("Cstgrpid", OracleDbType.Clob, Cstgrpid)
                .AddInOutParam("Carttxtnumfeld", OracleDbType.Clob, Carttxtnumfeld, out OracleParameter exCarttxtnumfeld_output)
                .AddOutParam("Cartkode", OracleDbType.VarChar, out OracleParameter exCartkode_output)
                .AddOutParam("Cartbezeichnung", OracleDbType.Clob, out OracleParameter exCartbezeichnung_output)
                .AddOutParam("Cbeschreibung", OracleDbType.Clob, out OracleParameter exCbeschreibung_output)
                .AddOutParam("Cmassid", OracleDbType.VarChar, out OracleParameter exCmassid_output)
                .AddOutParam("Cmwstid", OracleDbType.VarChar, out OracleParameter exCmwstid_output)
                .AddOutParam("Ckontoid", OracleDbType.VarChar, out OracleParameter exCkontoid_output)
                .AddOutParam("Csktkontoid", OracleDbType.VarChar, out OracleParameter exCsktkontoid_output)
                .AddOutParam("Nartsummenfeld", OracleDbType.Number, out OracleParameter exNartsummenfeld_output)
                .AddOutParam("Nlizenz", OracleDbType.Number, out OracleParameter exNlizenz_output)
                .AddOutParam("Cmassidexakt", OracleDbType.VarChar, out OracleParameter exCmassidexakt_output)
                .AddOutParam("Cmassidvpk1", OracleDbType.VarChar, out OracleParameter exCmassidvpk1_output)
                .AddOutParam("Cmassidvpk2", OracleDbType.VarChar, out OracleParameter exCmassidvpk2_output)
                .AddOutParam("Ngewichteinheit", OracleDbType.Number, out OracleParameter exNgewichteinheit_output)
                .AddOutParam("Ngewichtnetto", OracleDbType.Number, out OracleParameter exNgewichtnetto_output)
                .AddOutParam("Ngewichttara", OracleDbType.Number, out OracleParameter exNgewichttara_output)
                .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out OracleParameter exNgewichtbrutto_output)
                .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out OracleParameter exNvolumeneinheit_output)
                .AddOutParam("Nvolumen", OracleDbType.Number, out OracleParameter exNvolumen_output)
                .AddOutParam("Numrechnung", OracleDbType.Number, out OracleParameter exNumrechnung_output)
                .AddOutParam("Numrechnung2", OracleDbType.Number, out OracleParameter exNumrechnung2_output)
                .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out OracleParameter exNeinheitenverpackung_output)
                .AddOutParam("Ckoaid", OracleDbType.VarChar, out OracleParameter exCkoaid_output)
                .AddOutParam("Ckoeid", OracleDbType.VarChar, out OracleParameter exCkoeid_output)
                .AddOutParam("Cvtsid", OracleDbType.VarChar, out OracleParameter exCvtsid_output)
                .AddOutParam("Czktrid", OracleDbType.VarChar, out OracleParameter exCzktrid_output)
                .AddOutParam("Ckundegargrpid", OracleDbType.VarChar, out OracleParameter exCkundegargrpid_output)
                .AddOutParam("Cherstellergargrpid", OracleDbType.VarChar, out OracleParameter exCherstellergargrpid_output)
                .AddOutParam("Clieferantgargrpid", OracleDbType.VarChar, out OracleParameter exClieferantgargrpid_output)
                .AddOutParam("Cartnumnummer", OracleDbType.VarChar, out OracleParameter exCartnumnummer_output);
            // Executes the procedure. If this call throws, the await rethrows to the caller, no
            // output is read and no tuple is returned.
            await p2.ExecuteAsync();

            // Read from the in/out parameter, so this holds whatever value the procedure left in
            // Carttxtnumfeld, which may differ from the argument passed in.
            string? Pcarttxtnumfeld = exCarttxtnumfeld_output.AsNullableString();
            // Cartkode through Csktkontoid are converted with AsNullableString. Positions 2 to 8
            // of the tuple can therefore be null even though the tuple declares them as string.
            string? Pcartkode = exCartkode_output.AsNullableString();
            string? Pcartbezeichnung = exCartbezeichnung_output.AsNullableString();
            string? Pcbeschreibung = exCbeschreibung_output.AsNullableString();
            string? Pcmassid = exCmassid_output.AsNullableString();
            string? Pcmwstid = exCmwstid_output.AsNullableString();
            string? Pckontoid = exCkontoid_output.AsNullableString();
            string? Pcsktkontoid = exCsktkontoid_output.AsNullableString();
            // Nartsummenfeld is taken as int? and fills position 9. Each conversion here uses the
            // type declared at the same position in the tuple signature.
            int? Pnartsummenfeld = exNartsummenfeld_output.AsNullableInt();
            // Nlizenz is read as decimal? and becomes position 10.
            decimal? Pnlizenz = exNlizenz_output.AsNullableDecimal();
            // The three Cmassid variants fill positions 11 to 13 in this order: exakt, vpk1, vpk2.
            string? Pcmassidexakt = exCmassidexakt_output.AsNullableString();
            string? Pcmassidvpk1 = exCmassidvpk1_output.AsNullableString();
            string? Pcmassidvpk2 = exCmassidvpk2_output.AsNullableString();
            // Ngewichteinheit and, below, Nvolumeneinheit are read as int?. The three Ngewicht
            // values in between are read as double?.
            int? Pngewichteinheit = exNgewichteinheit_output.AsNullableInt();
            double? Pngewichtnetto = exNgewichtnetto_output.AsNullableDouble();
            double? Pngewichttara = exNgewichttara_output.AsNullableDouble();
            double? Pngewichtbrutto = exNgewichtbrutto_output.AsNullableDouble();
            int? Pnvolumeneinheit = exNvolumeneinheit_output.AsNullableInt();
            // Nvolumen and both Numrechnung outputs stay decimal? and fill positions 19 to 21.
            decimal? Pnvolumen = exNvolumen_output.AsNullableDecimal();
            decimal? Pnumrechnung = exNumrechnung_output.AsNullableDecimal();
            decimal? Pnumrechnung2 = exNumrechnung2_output.AsNullableDecimal();
            // Neinheitenverpackung is read as double? and is the last numeric element, at position
            // 22.
            double? Pneinheitenverpackung = exNeinheitenverpackung_output.AsNullableDouble();
            // Cartnumnummer is the last out parameter registered, but it is read here. It goes
            // last in the tuple, after the three gargrpid values.
            string? Pnummer = exCartnumnummer_output.AsNullableString();
            // Ckoaid, Ckoeid, Cvtsid and Czktrid are held under the local names Pcoak, Pcooe,
            // Pcvts and Pczktr. They fill tuple positions 23 to 26.
            string? Pcoak = exCkoaid_output.AsNullableString();
            string? Pcooe = exCkoeid_output.AsNullableString();
            string? Pcvts = exCvtsid_output.AsNullableString();
            string? Pczktr = exCzktrid_output.AsNullableString();
            // The three gargrpid values fill positions 27 to 29, in the order kunde, hersteller,
            // lieferant.
            string? Pckundegargrpid = exCkundegargrpid_output.AsNullableString();
            string? Pcherstellergargrpid = exCherstellergargrpid_output.AsNullableString();
            string? Pclieferantgargrpid = exClieferantgargrpid_output.AsNullableString();

            // Assembles the tuple from the locals in position order. A local placed out of order
            // is still accepted here whenever its type converts to the declared element type, so
            // the order has to be checked by eye.
            return 
                                       (
                                       Pcarttxtnumfeld,
                                       Pcartkode, 
                                       Pcartbezeichnung, 
                                       Pcbeschreibung, 
                                       Pcmassid, 
                                       Pcmwstid, 
                                       Pckontoid, 
                                       
                                       Pcsktkontoid, 
                                       Pnartsummenfeld, 
                                       Pnlizenz, 
                                       Pcmassidexakt, 
                                       Pcmassidvpk1, 
                                       Pcmassidvpk2, 
                                       Pngewichteinheit,
                                          
                                          Pngewichtnetto, 
                                          Pngewichttara, 
                                          Pngewichtbrutto, 
                                          Pnvolumeneinheit, 
                                          Pnvolumen, 
                                          Pnumrechnung, 
                                          Pnumrechnung2, 

                                            Pneinheitenverpackung, 
                                            Pcoak, 
                                            Pcooe, 
                                            Pcvts, 
                                            Pczktr, 
                                            Pckundegargrpid, 
                                            Pcherstellergargrpid,

                                            Pclieferantgargrpid,
                                            Pnummer
                                 );
            }
        
       /// <summary>
       /// Returns the same thirty-element layout as the overload above. This overload adds
       /// Ndokwiederverkaeufer, a decimal passed as an Oracle Number between Cstgrpid and the
       /// in/out Carttxtnumfeld. The added parameter is what lets the compiler tell the two
       /// overloads apart.
       /// </summary>
       public async Task<(string output1, string output2, string output3, string output4, string output5, string output6, string output7, string output8, int? output9, decimal? output10, string output11, string output12, string output13, int? output14, double? output15, double? output16, double? output17, int? output18, decimal? output19, decimal? output20, decimal? output21, double? output22, string output23, string output24, string output25, string output26, string output27, string output28, string output29, string output30)>
            Getvalueartikel4mov2Async(
                DbContext context,
                string Cfirmaid,
                string Cartid,
                string Ckunid,
                string Cliefid,
                string Cwaehrid,
                decimal Ndokart,
                string Cdokdatum,
                string Csprid,
                string Ckorrsprid,
                string Cstgrpid,
                decimal Ndokwiederverkaeufer,
                string Carttxtnumfeld
            ) {
           // Targets Getvalueartikel4mov2 instead of Getvalueartikel4mov. Apart from the procedure
           // name and the added Ndokwiederverkaeufer in-parameter, the parameter list matches the
           // first overload entry for entry, with the same names, types and sizes.
           var p2 = PackageCall("Getvalueartikel4mov2", context)
                .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.VarChar, 14, Cartid)
                .AddInParam("Ckunid", OracleDbType.VarChar, 14, Ckunid)
                .AddInParam("Cliefid", OracleDbType.VarChar, 14, Cliefid)
                .AddInParam("Cwaehrid", OracleDbType.VarChar, 14, Cwaehrid)
                .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
                .AddInParam("Cdokdatum", OracleDbType.Clob, Cdokdatum)
                .AddInParam("Csprid", OracleDbType.Clob, Csprid)
                .AddInParam("Ckorrsprid", OracleDbType.Clob, Ckorrsprid)
                .AddInParam("Cstgrpid", OracleDbType.Clob, Cstgrpid)
                .AddInParam("Ndokwiederverkaeufer", OracleDbType.Number, Ndokwiederverkaeufer)
                .AddInOutParam("Carttxtnumfeld", OracleDbType.Clob, Carttxtnumfeld, out OracleParameter exCarttxtnumfeld_output)
                .AddOutParam("Cartkode", OracleDbType.VarChar, out OracleParameter exCartkode_output)
                .AddOutParam("Cartbezeichnung", OracleDbType.Clob, out OracleParameter exCartbezeichnung_output)
                .AddOutParam("Cbeschreibung", OracleDbType.Clob, out OracleParameter exCbeschreibung_output)
                .AddOutParam("Cmassid", OracleDbType.VarChar, out OracleParameter exCmassid_output)
                .AddOutParam("Cmwstid", OracleDbType.VarChar, out OracleParameter exCmwstid_output)
                .AddOutParam("Ckontoid", OracleDbType.VarChar, out OracleParameter exCkontoid_output)
                .AddOutParam("Csktkontoid", OracleDbType.VarChar, out OracleParameter exCsktkontoid_output)
                .AddOutParam("Nartsummenfeld", OracleDbType.Number, out OracleParameter exNartsummenfeld_output)
                .AddOutParam("Nlizenz", OracleDbType.Number, out OracleParameter exNlizenz_output)
                .AddOutParam("Cmassidexakt", OracleDbType.VarChar, out OracleParameter exCmassidexakt_output)
                .AddOutParam("Cmassidvpk1", OracleDbType.VarChar, out OracleParameter exCmassidvpk1_output)
                .AddOutParam("Cmassidvpk2", OracleDbType.VarChar, out OracleParameter exCmassidvpk2_output)
                .AddOutParam("Ngewichteinheit", OracleDbType.Number, out OracleParameter exNgewichteinheit_output)
                .AddOutParam("Ngewichtnetto", OracleDbType.Number, out OracleParameter exNgewichtnetto_output)
                .AddOutParam("Ngewichttara", OracleDbType.Number, out OracleParameter exNgewichttara_output)
                .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out OracleParameter exNgewichtbrutto_output)
                .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out OracleParameter exNvolumeneinheit_output)
                .AddOutParam("Nvolumen", OracleDbType.Number, out OracleParameter exNvolumen_output)
                .AddOutParam("Numrechnung", OracleDbType.Number, out OracleParameter exNumrechnung_output)
                .AddOutParam("Numrechnung2", OracleDbType.Number, out OracleParameter exNumrechnung2_output)
                .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out OracleParameter exNeinheitenverpackung_output)
                .AddOutParam("Ckoaid", OracleDbType.VarChar, out OracleParameter exCkoaid_output)
                .AddOutParam("Ckoeid", OracleDbType.VarChar, out OracleParameter exCkoeid_output)
                .AddOutParam("Cvtsid", OracleDbType.VarChar, out OracleParameter exCvtsid_output)
                .AddOutParam("Czktrid", OracleDbType.VarChar, out OracleParameter exCzktrid_output)
                .AddOutParam("Ckundegargrpid", OracleDbType.VarChar, out OracleParameter exCkundegargrpid_output)
                .AddOutParam("Cherstellergargrpid", OracleDbType.VarChar, out OracleParameter exCherstellergargrpid_output)
                .AddOutParam("Clieferantgargrpid", OracleDbType.VarChar, out OracleParameter exClieferantgargrpid_output)
                .AddOutParam("Cartnumnummer", OracleDbType.VarChar, out OracleParameter exCartnumnummer_output);
            // Executes the procedure before any output parameter is read. Exceptions from the call
            // propagate to the caller unchanged.
            await p2.ExecuteAsync();

            // As in the first overload, this is the value the procedure left in the in/out
            // Carttxtnumfeld parameter, not necessarily the argument.
            string? Pcarttxtnumfeld = exCarttxtnumfeld_output.AsNullableString();
            string? Pcartkode = exCartkode_output.AsNullableString();
            string? Pcartbezeichnung = exCartbezeichnung_output.AsNullableString();
            string? Pcbeschreibung = exCbeschreibung_output.AsNullableString();
            string? Pcmassid = exCmassid_output.AsNullableString();
            string? Pcmwstid = exCmwstid_output.AsNullableString();
            string? Pckontoid = exCkontoid_output.AsNullableString();
            string? Pcsktkontoid = exCsktkontoid_output.AsNullableString();
            // The conversions below repeat those of the first overload one for one.
            // Nartsummenfeld, Ngewichteinheit and Nvolumeneinheit are read as int?. Nlizenz,
            // Nvolumen and both Numrechnung values are read as decimal?. The three Ngewicht values
            // and Neinheitenverpackung are read as double?.
            int? Pnartsummenfeld = exNartsummenfeld_output.AsNullableInt();
            decimal? Pnlizenz = exNlizenz_output.AsNullableDecimal();
            string? Pcmassidexakt = exCmassidexakt_output.AsNullableString();
            string? Pcmassidvpk1 = exCmassidvpk1_output.AsNullableString();
            string? Pcmassidvpk2 = exCmassidvpk2_output.AsNullableString();
            int? Pngewichteinheit = exNgewichteinheit_output.AsNullableInt();
            double? Pngewichtnetto = exNgewichtnetto_output.AsNullableDouble();
            double? Pngewichttara = exNgewichttara_output.AsNullableDouble();
            double? Pngewichtbrutto = exNgewichtbrutto_output.AsNullableDouble();
            int? Pnvolumeneinheit = exNvolumeneinheit_output.AsNullableInt();
            decimal? Pnvolumen = exNvolumen_output.AsNullableDecimal();
            decimal? Pnumrechnung = exNumrechnung_output.AsNullableDecimal();
            decimal? Pnumrechnung2 = exNumrechnung2_output.AsNullableDecimal();
            double? Pneinheitenverpackung = exNeinheitenverpackung_output.AsNullableDouble();
            // Cartnumnummer is read ahead of the four renamed ids and again ends up at position
            // 30.
            string? Pnummer = exCartnumnummer_output.AsNullableString();
            // Pcoak, Pcooe, Pcvts and Pczktr carry Ckoaid, Ckoeid, Cvtsid and Czktrid into
            // positions 23 to 26.
            string? Pcoak = exCkoaid_output.AsNullableString();
            string? Pcooe = exCkoeid_output.AsNullableString();
            string? Pcvts = exCvtsid_output.AsNullableString();
            string? Pczktr = exCzktrid_output.AsNullableString();
            string? Pckundegargrpid = exCkundegargrpid_output.AsNullableString();
            string? Pcherstellergargrpid = exCherstellergargrpid_output.AsNullableString();
            string? Pclieferantgargrpid = exClieferantgargrpid_output.AsNullableString();

            // The same positional assembly as in the first overload. Both return statements have
            // to change together, or callers of one overload would read shifted values.
            return 
                                       (
                                       Pcarttxtnumfeld,
                                       Pcartkode, 
                                       Pcartbezeichnung, 
                                       Pcbeschreibung, 
                                       Pcmassid, 
                                       Pcmwstid, 
                                       Pckontoid, 
                                       
                                       Pcsktkontoid, 
                                       Pnartsummenfeld, 
                                       Pnlizenz, 
                                       Pcmassidexakt, 
                                       Pcmassidvpk1, 
                                       Pcmassidvpk2, 
                                       Pngewichteinheit,
                                          
                                          Pngewichtnetto, 
                                          Pngewichttara, 
                                          Pngewichtbrutto, 
                                          Pnvolumeneinheit, 
                                          Pnvolumen, 
                                          Pnumrechnung, 
                                          Pnumrechnung2, 

                                            Pneinheitenverpackung, 
                                            Pcoak, 
                                            Pcooe, 
                                            Pcvts, 
                                            Pczktr, 
                                            Pckundegargrpid, 
                                            Pcherstellergargrpid,

                                            Pclieferantgargrpid,
                                            Pnummer
                                 );
            }
        }
}
