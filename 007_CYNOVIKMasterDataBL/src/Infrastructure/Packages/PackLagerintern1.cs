/*
 * Exposes the routines of the Oracle package PackLagerintern1 as async C# methods, each taking the
 * EF Core DbContext the call should run on. Every public method first goes through PackageCall,
 * which resolves the current user id from that same context and builds an EfCoreOraclePackageCall
 * naming the package and the routine. A function wrapper then registers a return slot, adds its
 * inputs in signature order, awaits ExecuteAsync and converts the slot to a nullable C# value.
 * Procedure wrappers skip the return slot and complete with a plain Task. The only state is the
 * injected user resolver, queried afresh on every call, so no per-context data is kept between
 * calls.
 */
#pragma warning disable CS8981, IDE1006, IDE0060, IDE0305, IDE0074, CA1707, CA2211, SYSLIB1054, IDE0035

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>Contains functions and procedures relevant to stock/inventory management on the warehouse level.
    /// Among others, it provides functionality for: 
    ///   calculation of article inventory balance, statement of account
    ///   including entries of warehouse location history and warehouse protocols
    ///   for legacy reasons: provisioning of stock/inventory entries in various files and connection files
    /// </summary>
    public class PackLagerintern1
      : IPackLagerintern1
    {
        /// <summary>
        /// Used only by PackageCall. It is asked for the user id on each invocation with that
        /// invocation's context, never cached, so calls on different contexts are attributed
        /// independently.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        public PackLagerintern1(ICurrentUserResolverService currentUserResolverService)
        {
            // The resolver is stored as given. It is first used inside PackageCall, so
            // constructing the class touches no database and needs no context.
            _CurrentUserResolverService = currentUserResolverService;
        }
        /// <summary>
        /// Single factory for every call in this class. It pairs the routine name with the fixed
        /// package name, the caller's context and the resolved user id, so all wrappers share the
        /// same attribution path.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // Resolved from the same DbContext that will execute the call, once per invocation,
            // before any parameter is added.
            string userId = _CurrentUserResolverService.GetUserID(context);
            // The package name is a literal, so renaming this class does not change which database
            // package is called. The name argument must match a routine inside that package.
            return new EfCoreOraclePackageCall("PackLagerintern1", name, context, userId);
        }

        /// <summary>(Original name: addlagerprotokoll) (line 3)</summary>
        public async Task<decimal?> AddlagerprotokollAsync(DbContext context,
                string p_Tmprepdatkode,
                string p_Tmprepcreatedate,
                string p_Artid,
                string p_Depotid,
                string p_Lagerbewstellplatz,
                string p_Stplid,
                string p_Lagerschabid,
                long p_Lagernummer,
                string p_Kunid,
                string p_Liefid,
                double p_Lagerbewmenge,
                string p_Massid,
                double? p_Lagerbewmengevpk1,
                string p_Massidvpk1)
        {
            // Pattern shared by every function wrapper below: create the call, register the return
            // slot, add the inputs, await execution, then read the slot. Reading __result_value
            // before the await completes would see no database result.
            var __result = PackageCall("Addlagerprotokoll", context);
            // Registered before any input, the same order all function wrappers here use. The out
            // variable is the handle whose value is converted on the last line.
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            // Unlike most wrappers in this class, these inputs carry explicit sizes. This code is
            // 30, the Char parameters ending in id are 14, and the location text below is 20.
            result.AddInParam("p_Tmprepdatkode", Devart.Data.Oracle.OracleDbType.Char, 30, p_Tmprepdatkode);
            result.AddInParam("p_Tmprepcreatedate", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepcreatedate);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Artid);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Depotid);
            result.AddInParam("p_Lagerbewstellplatz", Devart.Data.Oracle.OracleDbType.VarChar, 20, p_Lagerbewstellplatz);
            result.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Stplid);
            result.AddInParam("p_Lagerschabid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Lagerschabid);
            result.AddInParam("p_Lagernummer", Devart.Data.Oracle.OracleDbType.Number, p_Lagernummer);
            result.AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Kunid);
            result.AddInParam("p_Liefid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Liefid);
            // The quantity is a C# double bound as Number, so it arrives as the nearest binary
            // value. For example, 0.1 has no exact double form and is sent as its closest
            // approximation.
            result.AddInParam("p_Lagerbewmenge", Devart.Data.Oracle.OracleDbType.Number, p_Lagerbewmenge);
            result.AddInParam("p_Massid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Massid);
            // Nullable, unlike p_Lagerbewmenge above. Callers may leave this second quantity
            // empty, while the first one must always be given.
            result.AddInParam("p_Lagerbewmengevpk1", Devart.Data.Oracle.OracleDbType.Number, p_Lagerbewmengevpk1);
            result.AddInParam("p_Massidvpk1", Devart.Data.Oracle.OracleDbType.Char, 14, p_Massidvpk1);
            // default(CancellationToken) never signals, so once started the call cannot be
            // cancelled from C#. The same holds for every method in this class.
            await result.ExecuteAsync(default(CancellationToken));
            // The function's Number result comes back as decimal?, so callers must handle a null
            // result as well as a value.
            return __result_value.AsNullableDecimal();
        }

        /// <summary>(Original name: artikelanfangsbestandbuchen) (line 3)</summary>
        public async Task<string> ArtikelanfangsbestandbuchenAsync(DbContext context,
                string p_Firmaid,
                string p_Artid,
                string p_Artmatrixid,
                string p_Depotid,
                string p_Artlagerstellplatz,
                string p_Stplid,
                string p_Akt_Artlagerbjahr,
                string p_Vor_Artlagerbjahr,
                string p_Buchungsdatum,
                string p_Ansichtkuneinlsid,
                string p_Ansichtliefeinlsid,
                string p_Ansichtkunwliefeinlsid,
                string p_Bearbeitungkuneinlsid,
                string p_Bearbeitungliefeinlsid,
                string p_Reparaturkuneinlsid,
                string p_Reparaturliefeinlsid,
                string p_Reparaturlagereinlsid,
                string p_Konsigkuneinlsid,
                string p_Konsigliefeinlsid,
                string p_Verleiheinlsid,
                string p_Ansichtkunauslsid,
                string p_Ansichtliefauslsid,
                string p_Ansichtkunwliefauslsid,
                string p_Bearbeitungkunauslsid,
                string p_Bearbeitungliefauslsid,
                string p_Reparaturkunauslsid,
                string p_Reparaturliefauslsid,
                string p_Reparaturlagerauslsid,
                string p_Konsigkunauslsid,
                string p_Konsigliefauslsid,
                string p_Verleihauslsid,
                string p_Tmprepdatkode,
                string p_Tmprepcreatedate)
        {
            // Same function pattern, but with a VarChar return slot converted to a string that may
            // be null.
            var __result = PackageCall("Artikelanfangsbestandbuchen", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var __result_value);
            // Every input here is bound as unsized VarChar, including p_Artid and p_Depotid, which
            // AddlagerprotokollAsync binds as Char with size 14. Keep each method's types as they
            // are when editing either one.
            result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid);
            result.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artmatrixid);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid);
            result.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.VarChar, p_Artlagerstellplatz);
            result.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, p_Stplid);
            result.AddInParam("p_Akt_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Akt_Artlagerbjahr);
            result.AddInParam("p_Vor_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Vor_Artlagerbjahr);
            // The booking date and the two year values are passed as strings, not DateTime, so
            // their text format goes to the database unchanged.
            result.AddInParam("p_Buchungsdatum", Devart.Data.Oracle.OracleDbType.VarChar, p_Buchungsdatum);
            // The ...einlsid parameters are bound first, then the matching ...auslsid ones in the
            // same sequence. The AddInParam order follows the method signature one to one.
            result.AddInParam("p_Ansichtkuneinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtkuneinlsid);
            result.AddInParam("p_Ansichtliefeinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtliefeinlsid);
            result.AddInParam("p_Ansichtkunwliefeinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtkunwliefeinlsid);
            result.AddInParam("p_Bearbeitungkuneinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bearbeitungkuneinlsid);
            result.AddInParam("p_Bearbeitungliefeinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bearbeitungliefeinlsid);
            result.AddInParam("p_Reparaturkuneinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturkuneinlsid);
            result.AddInParam("p_Reparaturliefeinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturliefeinlsid);
            result.AddInParam("p_Reparaturlagereinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturlagereinlsid);
            result.AddInParam("p_Konsigkuneinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Konsigkuneinlsid);
            result.AddInParam("p_Konsigliefeinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Konsigliefeinlsid);
            result.AddInParam("p_Verleiheinlsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Verleiheinlsid);
            result.AddInParam("p_Ansichtkunauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtkunauslsid);
            result.AddInParam("p_Ansichtliefauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtliefauslsid);
            result.AddInParam("p_Ansichtkunwliefauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ansichtkunwliefauslsid);
            result.AddInParam("p_Bearbeitungkunauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bearbeitungkunauslsid);
            result.AddInParam("p_Bearbeitungliefauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bearbeitungliefauslsid);
            result.AddInParam("p_Reparaturkunauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturkunauslsid);
            result.AddInParam("p_Reparaturliefauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturliefauslsid);
            result.AddInParam("p_Reparaturlagerauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Reparaturlagerauslsid);
            result.AddInParam("p_Konsigkunauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Konsigkunauslsid);
            result.AddInParam("p_Konsigliefauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Konsigliefauslsid);
            result.AddInParam("p_Verleihauslsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Verleihauslsid);
            // The two Tmprep values come last in this wrapper, whereas AddlagerprotokollAsync
            // takes them first.
            result.AddInParam("p_Tmprepdatkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepdatkode);
            result.AddInParam("p_Tmprepcreatedate", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepcreatedate);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableString();
        }

        /// <summary>
        /// Calls the function Bestellvorschlagfilter and returns its Number result as decimal?. The
        /// flag-like inputs such as p_Negativebestaende are decimals, not bools, so the database
        /// receives them as Number.
        /// </summary>
        public async Task<decimal?> BestellvorschlagfilterAsync(DbContext context,
                string p_Firmaid,
                string p_Artid,
                string p_Artmatrixid,
                string p_Saisonid,
                decimal p_Auswahl,
                string p_Depotfilter,
                decimal p_Negativebestaende,
                decimal p_Histausgaenge,
                decimal p_Bestvortageverbrauchhist,
                decimal p_Bestellungartberechnungtage,
                decimal? p_Keineblockerteausgaenge,
                DateTime? p_Ausgaengebis,
                DateTime? p_Eingaengebis)
        {
            var __result = PackageCall("Bestellvorschlagfilter", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid);
            result.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artmatrixid);
            result.AddInParam("p_Saisonid", Devart.Data.Oracle.OracleDbType.VarChar, p_Saisonid);
            result.AddInParam("p_Auswahl", Devart.Data.Oracle.OracleDbType.Number, p_Auswahl);
            result.AddInParam("p_Depotfilter", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotfilter);
            result.AddInParam("p_Negativebestaende", Devart.Data.Oracle.OracleDbType.Number, p_Negativebestaende);
            result.AddInParam("p_Histausgaenge", Devart.Data.Oracle.OracleDbType.Number, p_Histausgaenge);
            result.AddInParam("p_Bestvortageverbrauchhist", Devart.Data.Oracle.OracleDbType.Number, p_Bestvortageverbrauchhist);
            result.AddInParam("p_Bestellungartberechnungtage", Devart.Data.Oracle.OracleDbType.Number, p_Bestellungartberechnungtage);
            // The only nullable numeric input in this method. Its null, and the nullable dates
            // below, are handed to the binding as given.
            result.AddInParam("p_Keineblockerteausgaenge", Devart.Data.Oracle.OracleDbType.Number, p_Keineblockerteausgaenge);
            // DateTime? values are bound as Oracle Date, which holds time only to the second, so
            // fractional seconds in the C# value are not kept.
            result.AddInParam("p_Ausgaengebis", Devart.Data.Oracle.OracleDbType.Date, p_Ausgaengebis);
            result.AddInParam("p_Eingaengebis", Devart.Data.Oracle.OracleDbType.Date, p_Eingaengebis);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableDecimal();
        }

        public async Task ExecutestplsumgesperrtAsync(DbContext context,
                string p_Firmaid)
        {
            // A procedure: no return slot is registered, so the first AddInParam is chained
            // straight off the call object and the Task carries no value.
            var __result = PackageCall("Executestplsumgesperrt", context);
            // The company id is bound as unsized Char here, while BestellvorschlagfilterAsync
            // binds p_Firmaid as VarChar.
            var result = __result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid);
            await result.ExecuteAsync(default(CancellationToken));
        }

        /// <summary>(Original name: export_vertikallager) (line 3)</summary>
        public async Task<decimal?> Export_VertikallagerAsync(DbContext context,
                string p_Firmaid,
                string p_Lagerid)
        {
            // Two-input function whose Number result is returned unchanged as decimal?.
            var __result = PackageCall("Export_Vertikallager", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid);
            result.AddInParam("p_Lagerid", Devart.Data.Oracle.OracleDbType.VarChar, p_Lagerid);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableDecimal();
        }

        /// <summary>(Original name: getartauszugsaldonegativ) (line 3)</summary>
        public async Task<decimal?> GetartauszugsaldonegativAsync(DbContext context,
                string p_Tmprepdatkode,
                string p_Tmprepdatgruppierung1,
                string p_Tmprepdatgruppierung2,
                string p_Tmprepdatstr11)
        {
            // Takes the four Tmprep values, all as unsized VarChar, and returns the Number result
            // as decimal?.
            var __result = PackageCall("Getartauszugsaldonegativ", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            result.AddInParam("p_Tmprepdatkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepdatkode);
            result.AddInParam("p_Tmprepdatgruppierung1", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepdatgruppierung1);
            result.AddInParam("p_Tmprepdatgruppierung2", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepdatgruppierung2);
            result.AddInParam("p_Tmprepdatstr11", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmprepdatstr11);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableDecimal();
        }

        public async Task<decimal?> GetmaxminbestandAsync(DbContext context,
                string p_Artid,
                string p_Saisonid,
                string p_Depotid,
                decimal p_Typ)
        {
            // p_Typ is a decimal bound as Number. Which result the function derives from it is
            // decided in the database, not in this wrapper.
            var __result = PackageCall("Getmaxminbestand", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid);
            result.AddInParam("p_Saisonid", Devart.Data.Oracle.OracleDbType.VarChar, p_Saisonid);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid);
            result.AddInParam("p_Typ", Devart.Data.Oracle.OracleDbType.Number, p_Typ);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableDecimal();
        }

        public async Task<decimal?> Getmaxminbestand_DynamischAsync(DbContext context,
                string p_Firmaid,
                string p_Artid,
                string p_Artmatrixid,
                string p_Depotid,
                decimal p_Typ,
                decimal p_Histausgaenge,
                decimal p_Bestvortageverbrauchhist,
                decimal p_Bestellungartberechnungtage)
        {
            // Takes the same p_Typ as GetmaxminbestandAsync, plus the company and matrix ids. It
            // also takes three numeric settings that BestellvorschlagfilterAsync accepts under the
            // same names.
            var __result = PackageCall("Getmaxminbestand_Dynamisch", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out var __result_value);
            result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid);
            result.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artmatrixid);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid);
            result.AddInParam("p_Typ", Devart.Data.Oracle.OracleDbType.Number, p_Typ);
            result.AddInParam("p_Histausgaenge", Devart.Data.Oracle.OracleDbType.Number, p_Histausgaenge);
            result.AddInParam("p_Bestvortageverbrauchhist", Devart.Data.Oracle.OracleDbType.Number, p_Bestvortageverbrauchhist);
            result.AddInParam("p_Bestellungartberechnungtage", Devart.Data.Oracle.OracleDbType.Number, p_Bestellungartberechnungtage);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableDecimal();
        }

        public async Task<string> GetstellplatzvorschlagAsync(DbContext context,
                string p_Firmaid,
                string p_Artid,
                string p_Depotid,
                decimal p_Palettenart,
                string p_Stplfilter)
        {
            var __result = PackageCall("Getstellplatzvorschlag", context);
            // The only wrapper whose return slot is typed Char rather than VarChar. It is still
            // converted with AsNullableString, so a null result reaches the caller as null.
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out var __result_value);
            result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.Char, p_Depotid);
            result.AddInParam("p_Palettenart", Devart.Data.Oracle.OracleDbType.Number, p_Palettenart);
            // Only the filter text is VarChar. The three ids before it are Char, and the pallet
            // value is a decimal bound as Number.
            result.AddInParam("p_Stplfilter", Devart.Data.Oracle.OracleDbType.VarChar, p_Stplfilter);
            await result.ExecuteAsync(default(CancellationToken));
            return __result_value.AsNullableString();
        }

        public async Task<bool?> IsstplsumgesperrtAsync(DbContext context)
        {
            // Registers a Boolean return slot and no inputs at all.
            var __result = PackageCall("Isstplsumgesperrt", context);
            var result = __result.AddReturnParam(Devart.Data.Oracle.OracleDbType.Boolean, out var __result_value);
            await result.ExecuteAsync(default(CancellationToken));
            // The result is bool?, so callers must treat null as distinct from false.
            return __result_value.AsNullableBool();
        }

        public async Task JobstplsumgesperrtAsync(DbContext context,
                string p_Firmaid)
        {
            // Same single Char company input as ExecutestplsumgesperrtAsync, but it calls the
            // routine Jobstplsumgesperrt.
            var __result = PackageCall("Jobstplsumgesperrt", context);
            var result = __result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid);
            await result.ExecuteAsync(default(CancellationToken));
        }

        public async Task MovetempstplsumgesperrtAsync(DbContext context,
                string p_Firmaid,
                bool p_Commit)
        {
            // Procedure with two inputs and no return value.
            var __result = PackageCall("Movetempstplsumgesperrt", context);
            var result = __result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid);
            // Non-nullable here, so the routine always receives true or false, never null.
            result.AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Boolean, p_Commit);
            await result.ExecuteAsync(default(CancellationToken));
        }

        /// <summary>(Original name: settempstplsumsperren) (line 3)</summary>
        public async Task SettempstplsumsperrenAsync(DbContext context,
                decimal p_Richtung,
                string p_Depotid,
                string p_Stplid,
                string p_Gegendepotid,
                string p_Gegenstplid,
                string p_Artid,
                string p_Snid,
                string p_Stplsumid,
                DateTime p_Gesperrtbis,
                string p_Sperrgrund,
                bool? p_Eingang)
        {
            // Procedure with eleven inputs and no return value. p_Richtung is a decimal bound as
            // Number, and every id is bound as unsized Char.
            var __result = PackageCall("Settempstplsumsperren", context);
            var result = __result.AddInParam("p_Richtung", Devart.Data.Oracle.OracleDbType.Number, p_Richtung);
            result.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.Char, p_Depotid);
            result.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.Char, p_Stplid);
            result.AddInParam("p_Gegendepotid", Devart.Data.Oracle.OracleDbType.Char, p_Gegendepotid);
            result.AddInParam("p_Gegenstplid", Devart.Data.Oracle.OracleDbType.Char, p_Gegenstplid);
            result.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid);
            result.AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Char, p_Snid);
            result.AddInParam("p_Stplsumid", Devart.Data.Oracle.OracleDbType.Char, p_Stplsumid);
            // A non-nullable DateTime, so a date is always sent. As an Oracle Date it keeps no
            // fractional seconds.
            result.AddInParam("p_Gesperrtbis", Devart.Data.Oracle.OracleDbType.Date, p_Gesperrtbis);
            // The only input in this method with an explicit size: 200.
            result.AddInParam("p_Sperrgrund", Devart.Data.Oracle.OracleDbType.VarChar, 200, p_Sperrgrund);
            // Nullable, unlike p_Commit in MovetempstplsumgesperrtAsync, so callers may pass null
            // as well as true or false.
            result.AddInParam("p_Eingang", Devart.Data.Oracle.OracleDbType.Boolean, p_Eingang);
            await result.ExecuteAsync(default(CancellationToken));
        }

        public async Task StartstplsumgesperrtAsync(DbContext context,
                string p_Firmaid,
                string p_Lagerschabid)
        {
            // Procedure taking the company id and p_Lagerschabid, both as unsized Char.
            // AddlagerprotokollAsync binds a parameter of the same name as Char with size 14.
            var __result = PackageCall("Startstplsumgesperrt", context);
            var result = __result.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid);
            result.AddInParam("p_Lagerschabid", Devart.Data.Oracle.OracleDbType.Char, p_Lagerschabid);
            await result.ExecuteAsync(default(CancellationToken));
        }

        public async Task StopstplsumgesperrtAsync(DbContext context)
        {
            // No parameters at all, so ExecuteAsync is called directly on the call object. The
            // only input the routine gets from this side is the user id resolved in PackageCall.
            var __result = PackageCall("Stopstplsumgesperrt", context);
            await __result.ExecuteAsync(default(CancellationToken));
        }
    }
}
