/*
 * Wraps routines of the Oracle package "PackMessages": one reads the next message counter, and
 * several overloads call "Sendmessage2user" or "Sendmessage2users" with different parameter sets.
 * Each public method gets a call object from PackageCall, which binds the package name, the
 * routine name, the caller's DbContext and the user ID resolved from that context. It then chains
 * typed parameters onto that object and awaits ExecuteAsync. The DbContext is passed in on every
 * call. The class itself keeps only the user resolver.
 */
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public class PackMessages : IPackMessages
    {
        /// <summary>
        /// Consulted on every package call to get the user ID that belongs to the context being
        /// used, rather than caching one user for the instance.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        
        public PackMessages(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds a fresh call object per invocation, so the user ID is looked up again each time
        /// from the given context; the call object is not reused between methods.
        /// </summary>
        private  EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            return new EfCoreOraclePackageCall("PackMessages", name, context, _CurrentUserResolverService.GetUserID(context));
        }


        /// <summary>
        /// Registers only a Number return parameter and no inputs. The value is read after the
        /// await and converted to a nullable decimal, so a database NULL comes back as null instead
        /// of throwing.
        /// </summary>
        public async Task<decimal?> GetnextmeldcounterAsync (DbContext context)
        {
            OracleParameter p_result = null;
            // AddReturnParam hands back the parameter object through out before execution; its
            // value is only meaningful once ExecuteAsync has completed.
            await PackageCall("Getnextmeldcounter", context).AddReturnParam(OracleDbType.Number, out p_result).ExecuteAsync();
            

            // Setting & returning data
            return p_result.AsNullableDecimal();
        }
        /// <summary>
        /// Fullest single-recipient variant, sending ten parameters including p_Befehl and
        /// p_Gelesen. Fixed sizes: 14 for the two user IDs, 4000 for text and macro, 30 for target
        /// and command; nullable arguments may be passed as null.
        /// </summary>
        public async Task Sendmessage2user1Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, int p_Typ, string? p_Ziel, string? p_Macro, string? p_Befehl, decimal? p_Gelesen, decimal? p_Emailnichtsenden, decimal? p_Commit)
        {
            await PackageCall("Sendmessage2user", context)
                .AddInParam("p_Benid", OracleDbType.NChar, 14, p_Benid)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NChar, 30, p_Ziel)
                .AddInParam("p_Macro", OracleDbType.NVarChar, 4000, p_Macro)
                .AddInParam("p_Befehl", OracleDbType.NChar, 30, p_Befehl)
                .AddInParam("p_Gelesen", OracleDbType.Number, p_Gelesen)
                .AddInParam("p_Emailnichtsenden", OracleDbType.Number, p_Emailnichtsenden)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        /// <summary>
        /// Same recipient, sender, text, type, target and macro as the first variant, but without
        /// p_Befehl and p_Gelesen. Here p_Emailnichtsenden and p_Commit are non-nullable decimals,
        /// so a value is always sent for them.
        /// </summary>
        public async Task Sendmessage2user2Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, int p_Typ, string? p_Ziel, string? p_Macro, decimal p_Emailnichtsenden, decimal p_Commit)
        {
            await PackageCall("Sendmessage2user", context)
                .AddInParam("p_Benid", OracleDbType.NChar, 14, p_Benid)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NChar, 30, p_Ziel)
                .AddInParam("p_Macro", OracleDbType.NVarChar, 4000, p_Macro)
                .AddInParam("p_Emailnichtsenden", OracleDbType.Number, p_Emailnichtsenden)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        /// <summary>
        /// Replaces macro, command and flags with p_Dta, p_Keyname and p_Keyvalue. These three are
        /// bound as NVarChar without an explicit size, unlike the sized text fields.
        /// </summary>
        public async Task Sendmessage2user3Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, int p_Typ, string? p_Ziel, string? p_Dta, string? p_Keyname, string? p_Keyvalue, decimal? p_Commit)
        {
            await PackageCall("Sendmessage2user", context)
                .AddInParam("p_Benid", OracleDbType.NChar, 14, p_Benid)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NChar, 30, p_Ziel)
                .AddInParam("p_Dta", OracleDbType.NVarChar, p_Dta)
                .AddInParam("p_Keyname", OracleDbType.NVarChar, p_Keyname)
                .AddInParam("p_Keyvalue", OracleDbType.NVarChar, p_Keyvalue)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        /// <summary>
        /// Smallest single-recipient variant. p_Typ is nullable here. p_Ziel is bound as unsized
        /// NVarChar instead of NChar of length 30 as in the other single-recipient variants.
        /// </summary>
        public async Task Sendmessage2user4Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, int? p_Typ, string? p_Ziel, decimal? p_Commit)
        {
            await PackageCall("Sendmessage2user", context)
                .AddInParam("p_Benid", OracleDbType.NChar, 14, p_Benid)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NVarChar, p_Ziel)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        /// <summary>
        /// Targets "Sendmessage2users" and passes recipients as one p_Benids string bound as
        /// unsized NVarChar, instead of a 14-character NChar ID. The sender ID keeps the
        /// 14-character NChar binding.
        /// </summary>
        public async Task Sendmessage2users1Async(DbContext context, string p_Benids, string p_Benidsender, string p_Textmeldung, int? p_Typ, string? p_Ziel, decimal? p_Commit)
        {
            await PackageCall("Sendmessage2users", context)
                .AddInParam("p_Benids", OracleDbType.NVarChar, p_Benids)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NVarChar, p_Ziel)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        /// <summary>
        /// Multi-recipient counterpart of the p_Dta/p_Keyname/p_Keyvalue variant. Unlike the other
        /// multi-recipient method, p_Typ is non-nullable and p_Ziel is bound as NChar of length 30.
        /// </summary>
        public async Task Sendmessage2users2Async(DbContext context, string p_Benids, string p_Benidsender, string p_Textmeldung, int p_Typ, string? p_Ziel, string? p_Dta, string? p_Keyname, string? p_Keyvalue, decimal? p_Commit)
        {
            await PackageCall("Sendmessage2users", context)
                .AddInParam("p_Benids", OracleDbType.NVarChar, p_Benids)
                .AddInParam("p_Benidsender", OracleDbType.NChar, 14, p_Benidsender)
                .AddInParam("p_Textmeldung", OracleDbType.NVarChar, 4000, p_Textmeldung)
                .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
                .AddInParam("p_Ziel", OracleDbType.NChar, 30, p_Ziel)
                .AddInParam("p_Dta", OracleDbType.NVarChar, p_Dta)
                .AddInParam("p_Keyname", OracleDbType.NVarChar, p_Keyname)
                .AddInParam("p_Keyvalue", OracleDbType.NVarChar, p_Keyvalue)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
    }
    }
