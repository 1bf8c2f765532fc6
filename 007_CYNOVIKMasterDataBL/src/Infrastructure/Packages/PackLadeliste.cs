/*
 * Exposes members of the Oracle package PackLadeliste to C# callers as async methods, each of
 * which takes the caller's DbContext. Every method follows the same path. PackageCall builds a
 * call object named after the package and member and carrying the user ID resolved from the
 * context. A fluent chain then adds named, typed parameters, and ExecuteAsync runs the call. Any
 * return or in/out parameter captured through an out variable is read back after the await. The
 * class holds no state between calls apart from the injected user resolver, and each method builds
 * its own call object.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;


#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Implements IPackLadeliste with one method per package member. Each parameter is added with a
    /// string name that matches the C# argument's p_ name, and the string, not the C# identifier,
    /// is what reaches the call builder.
    /// </summary>
    public class PackLadeliste : IPackLadeliste
    {
        /// <summary>
        /// Supplies the user ID attached to every package call; it is asked again on each call with
        /// the context being used, not cached.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// The constructor only stores the resolver; a null resolver would not fail here but when
        /// PackageCall first dereferences it.
        /// </summary>
        public PackLadeliste(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Creates a fresh call object for each invocation from the fixed package name
        /// "PackLadeliste", the member name, the context and the user ID the resolver returns for
        /// that context. Because no call object is reused, parameters added by one method never
        /// carry over into another.
        /// </summary>
        EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new EfCoreOraclePackageCall("PackLadeliste", name, context, _CurrentUserResolverService.GetUserID(context));

        /// <summary>
        /// Called without a return parameter, so the task completes with no value; all three
        /// arguments are added with the Char type rather than Varchar2.
        /// </summary>
        public async System.Threading.Tasks.Task AddtoprotokollAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Text, string p_Firmaid, string p_Protbefehl)
        {
            await PackageCall("Addtoprotokoll", context)
                .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.Char, p_Text)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Protbefehl", Devart.Data.Oracle.OracleDbType.Char, p_Protbefehl)
                .ExecuteAsync();
        }
        /// <summary>
        /// Registers a return parameter first in the chain, so the package member is called as a
        /// function and its result is this method's result. p_Checkpreis is a bool passed under the
        /// Int32 Oracle type rather than as a boolean.
        /// </summary>
        public async System.Threading.Tasks.Task<string> CheckheaderAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Benid, string p_Aufid, string p_Fakschabid, bool p_Checkpreis)
        {
            // Filled in through the out argument of AddReturnParam while the chain is built; its
            // value is read only after ExecuteAsync has been awaited.
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Checkheader", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out Return)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInParam("p_Checkpreis", Devart.Data.Oracle.OracleDbType.Int32, p_Checkpreis)
                .ExecuteAsync();
            // Returns whatever the package function produced, passed through AsNullableString.
            return Return.AsNullableString();
        }
        /// <summary>
        /// Has the same shape as CheckheaderAsync but takes a row pair, p_Aufbewid and p_Vklfsid,
        /// instead of p_Aufid and p_Fakschabid, and has no price flag.
        /// </summary>
        public async System.Threading.Tasks.Task<string> CheckrowAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Benid, string p_Aufbewid, string p_Vklfsid)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Checkrow", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out Return)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufbewid)
                .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid)
                .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// Calls the member with two Varchar2 inputs and reads nothing back; the task only signals
        /// completion.
        /// </summary>
        public async System.Threading.Tasks.Task CopyzusatzfelderAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Aufid, string p_Vklfsid)
        {
            await PackageCall("Copyzusatzfelder", context)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid)
               .ExecuteAsync();
        }
        /// <summary>
        /// Unlike CreateladfromaufAsync, p_Vklfsid is not a function return here but an in/out
        /// parameter. The caller's value goes in, and the value left by the package comes back in
        /// the tuple. For example, passing "A" yields "A" if the package leaves it alone, or the
        /// value it writes otherwise. p_Errorstring is likewise in/out and added as Char.
        /// </summary>
        public async System.Threading.Tasks.Task<(string p_Vklfsid, string p_Errorstring)> CreateladbewfromaufAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Aufid, string p_Fakschabid, string p_Vklfsid, decimal? p_Modus, string p_Benid, string p_Errorstring, decimal? p_Ladelistennristaufnr)
        {
            Devart.Data.Oracle.OracleParameter p_VklfsidOut;
            Devart.Data.Oracle.OracleParameter p_ErrorstringOut;
            await PackageCall("Createladbewfromauf", context)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInOutParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid, out p_VklfsidOut)
                .AddInParam("p_Modus", Devart.Data.Oracle.OracleDbType.Decimal, p_Modus)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.Char, p_Errorstring, out p_ErrorstringOut)
                .AddInParam("p_Ladelistennristaufnr", Devart.Data.Oracle.OracleDbType.Decimal, p_Ladelistennristaufnr)
               .ExecuteAsync();
            // Both tuple items are read from the captured parameters only after the await, once
            // the executed call has filled them.
            return (
                p_Vklfsid: p_VklfsidOut.AsNullableString(),
                p_Errorstring: p_ErrorstringOut.AsNullableString()
               );
        }
        /// <summary>
        /// Calls a function whose return value becomes p_Vklfsbewid, while p_Errorstring travels in
        /// and out. p_Direct_Called is a nullable bool added under Int32. p_Bewmenge, p_Modus and
        /// p_Vklfsbewladelisteohnelager are nullable decimals added as Decimal.
        /// </summary>
        public async System.Threading.Tasks.Task<(string p_Vklfsbewid, string p_Errorstring)> CreateladbewfromaufbewAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Aufbewid, string p_Vklfsid, decimal? p_Bewmenge, bool? p_Direct_Called, decimal? p_Modus, decimal? p_Vklfsbewladelisteohnelager, string p_Benid, string p_Errorstring)
        {
            Devart.Data.Oracle.OracleParameter Return;
            Devart.Data.Oracle.OracleParameter p_ErrorstringOut;
            await PackageCall("Createladbewfromaufbew", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufbewid)
                .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid)
                .AddInParam("p_Bewmenge", Devart.Data.Oracle.OracleDbType.Decimal, p_Bewmenge)
                .AddInParam("p_Direct_Called", Devart.Data.Oracle.OracleDbType.Int32, p_Direct_Called)
                .AddInParam("p_Modus", Devart.Data.Oracle.OracleDbType.Decimal, p_Modus)
                .AddInParam("p_Vklfsbewladelisteohnelager", Devart.Data.Oracle.OracleDbType.Decimal, p_Vklfsbewladelisteohnelager)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.Char, p_Errorstring, out p_ErrorstringOut)
               .ExecuteAsync();
            // The first tuple item comes from the function return and the second from the in/out
            // error parameter.
            return (
                p_Vklfsbewid: Return.AsNullableString(),
                p_Errorstring: p_ErrorstringOut.AsNullableString()
               );
        }
        /// <summary>
        /// Returns the function result as p_Vklfsid together with the in/out p_Errorstring. The
        /// three trailing decimal? switches, p_Ladsuchenundergaenzen, p_Ladelistennristaufnr and
        /// p_Provisionenkopieren, are passed straight through as Decimal.
        /// </summary>
        public async System.Threading.Tasks.Task<(string p_Vklfsid, string p_Errorstring)> CreateladfromaufAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Aufid, string p_Fakschabid, decimal? p_Modus, string p_Benid, string p_Errorstring, decimal? p_Ladsuchenundergaenzen, decimal? p_Ladelistennristaufnr, decimal? p_Provisionenkopieren)
        {
            Devart.Data.Oracle.OracleParameter Return;
            Devart.Data.Oracle.OracleParameter p_ErrorstringOut;
            await PackageCall("Createladfromauf", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInParam("p_Modus", Devart.Data.Oracle.OracleDbType.Decimal, p_Modus)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.Char, p_Errorstring, out p_ErrorstringOut)
                .AddInParam("p_Ladsuchenundergaenzen", Devart.Data.Oracle.OracleDbType.Decimal, p_Ladsuchenundergaenzen)
                .AddInParam("p_Ladelistennristaufnr", Devart.Data.Oracle.OracleDbType.Decimal, p_Ladelistennristaufnr)
                .AddInParam("p_Provisionenkopieren", Devart.Data.Oracle.OracleDbType.Decimal, p_Provisionenkopieren)
               .ExecuteAsync();
            return (
                p_Vklfsid: Return.AsNullableString(),
                p_Errorstring: p_ErrorstringOut.AsNullableString()
               );
        }
        /// <summary>
        /// Follows the same pattern as CreateladfromaufAsync with fewer inputs, taking no p_Firmaid
        /// or p_Modus. It returns the function result plus the error string written back.
        /// </summary>
        public async System.Threading.Tasks.Task<(string p_Vklfsid, string p_Errorstring)> CreatevklfsAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Aufid, string p_Fakschabid, string p_Benid, string p_Errorstring, decimal? p_Ladelistennristaufnr)
        {
            Devart.Data.Oracle.OracleParameter Return;
            Devart.Data.Oracle.OracleParameter p_ErrorstringOut;
            await PackageCall("Createvklfs", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.Char, p_Errorstring, out p_ErrorstringOut)
                .AddInParam("p_Ladelistennristaufnr", Devart.Data.Oracle.OracleDbType.Decimal, p_Ladelistennristaufnr)
               .ExecuteAsync();
            return (
                p_Vklfsid: Return.AsNullableString(),
                p_Errorstring: p_ErrorstringOut.AsNullableString()
               );
        }
        /// <summary>
        /// Unlike the other create methods, p_Newmenge and p_Vklfsbewladelisteohnelager are
        /// non-nullable decimals here, so callers cannot pass null for them; only p_Bewposition may
        /// be null. No error string is exchanged, and the returned string is the only output.
        /// </summary>
        public async System.Threading.Tasks.Task<string> CreatevklfsbewAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Aufbewid, string p_Vklfsid, decimal p_Newmenge, decimal p_Vklfsbewladelisteohnelager, decimal? p_Bewposition)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Createvklfsbew", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufbewid)
                .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid)
                .AddInParam("p_Newmenge", Devart.Data.Oracle.OracleDbType.Decimal, p_Newmenge)
                .AddInParam("p_Vklfsbewladelisteohnelager", Devart.Data.Oracle.OracleDbType.Decimal, p_Vklfsbewladelisteohnelager)
                .AddInParam("p_Bewposition", Devart.Data.Oracle.OracleDbType.Decimal, p_Bewposition)
               .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// GetbuchschabidAsync and GetstgrpidAsync take identical arguments and differ only in the
        /// member name given to PackageCall. Swapping one for the other therefore compiles but
        /// calls a different package function.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetbuchschabidAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Fakschabid, string p_Kunid, string p_Kunrechntraegerid)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Getbuchschabid", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Kunid)
                .AddInParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Kunrechntraegerid)
                .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// Single-argument function call; the returned string is the package's result for the given
        /// p_Kollonrid.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetmassidkollonummerAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Kollonrid)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Getmassidkollonummer", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Kollonrid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Kollonrid)
                .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// Takes the same three inputs as GetbuchschabidAsync but sends them to the member
        /// Getstgrpid.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetstgrpidAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Fakschabid, string p_Kunid, string p_Kunrechntraegerid)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Getstgrpid", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Fakschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Fakschabid)
                .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Kunid)
                .AddInParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Kunrechntraegerid)
                .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// Function call with two Varchar2 inputs whose returned string is passed back after
        /// AsNullableString.
        /// </summary>
        public async System.Threading.Tasks.Task<string> InsertaufinfobewAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Aufid, string p_Vklfsid)
        {
            Devart.Data.Oracle.OracleParameter Return;
            await PackageCall("Insertaufinfobew", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Aufid)
                .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Vklfsid)
               .ExecuteAsync();
            return Return.AsNullableString();
        }
        /// <summary>
        /// Calls a function returning a string, plus the in/out p_Errorstring. p_Kollonummer is
        /// added as Char while the other inputs are Varchar2. Callers see the tuple elements as
        /// transferId and error.
        /// </summary>
        public async Task<(string transferId, string error)> UmbuchenkollonummerAsync(DbContext context, string p_Firmaid, string p_Lagerschabid, string p_Kollonummer, string p_Stplid, string p_Benid, string p_Errorstring)
        {
            Devart.Data.Oracle.OracleParameter Return;
            Devart.Data.Oracle.OracleParameter p_ErrorstringOut;
            await PackageCall("Umbuchenkollonummer", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Varchar2, out Return)
            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Lagerschabid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Lagerschabid)
                .AddInParam("p_Kollonummer", Devart.Data.Oracle.OracleDbType.Char, p_Kollonummer)
            .AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Stplid)
            .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Benid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.Char, p_Errorstring, out p_ErrorstringOut)
            .ExecuteAsync();
            // The names in this tuple literal differ from the declared ones. C# converts the tuple
            // by position, so the function result lands in transferId and the error string in
            // error.
            return (
                p_Outvklfsid: Return.AsNullableString(),
                p_Errorstring: p_ErrorstringOut.AsNullableString()
            );
        }
    }
}
