/*
 * Exposes functions of the Oracle package "PackCheck" as async C# methods that each return a
 * single string. Every method follows the same steps: PackageCall builds a call bound to the
 * caller's DbContext and the current user's ID, a VarChar return parameter is registered through
 * an out argument, the inputs are added, and ExecuteAsync runs the call. Only after that await
 * completes is the return parameter read and converted with AsNullableString. The injected user
 * resolver is the only state kept between calls.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages; 

public class PackCheck : IPackCheck
{
     /// <summary>
     /// Read only inside PackageCall, so each package call carries the user ID resolved from the
     /// context passed to that call.
     /// </summary>
     protected readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService
         _CurrentUserResolverService;

     public PackCheck(
         JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService) =>
         _CurrentUserResolverService = currentUserResolverService;

     /// <summary>
     /// The package name is fixed to "PackCheck", and name picks the function inside it. GetUserID
     /// runs again on every call, so one instance can serve different contexts without keeping a
     /// stale user ID.
     /// </summary>
     private JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall
         PackageCall(string name, Microsoft.EntityFrameworkCore.DbContext context) =>
         new("PackCheck", name, context, _CurrentUserResolverService.GetUserID(context));

     public async System.Threading.Tasks.Task<string> Bengruppenprg_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Bengrpprgid)
     {
         // AddReturnParam sets this through its out argument. Its value is only read after
         // ExecuteAsync has finished.
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         // The return parameter is registered before the input. The string "p_Bengrpprgid" is the
         // parameter name sent to the package, independent of the C# argument name.
         await PackageCall("Bengruppenprg_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Bengrpprgid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bengrpprgid).ExecuteAsync();

         // The result comes from the return parameter's value, converted by AsNullableString.
         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Bengruppen_Prg_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Bengrpid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         // Calls "Bengruppen_Prg_Getchecksum", not the similarly named function in the method
         // above, and sends its id as "p_Bengrpid".
         await PackageCall("Bengruppen_Prg_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Bengrpid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bengrpid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Benutzergruppen_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Bengrpid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         // Sends the same parameter name, "p_Bengrpid", as the previous method but to a different
         // function.
         await PackageCall("Benutzergruppen_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Bengrpid", Devart.Data.Oracle.OracleDbType.VarChar, p_Bengrpid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Benutzer_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Benid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         await PackageCall("Benutzer_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.VarChar, p_Benid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     /// <summary>
     /// This is the only method with more than one input; it also returns a VarChar.
     /// </summary>
     public async System.Threading.Tasks.Task<string> CodierAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_String1, string p_String2, int p_Len)
     {
         Devart.Data.Oracle.OracleParameter result =
             null;

         // The inputs are added in the order p_String1, p_String2, p_Len, after the return
         // parameter.
         await PackageCall("Codier", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out result)
             .AddInParam("p_String1", Devart.Data.Oracle.OracleDbType.VarChar, p_String1)
             .AddInParam("p_String2", Devart.Data.Oracle.OracleDbType.VarChar, p_String2)
             .AddInParam("p_Len", Devart.Data.Oracle.OracleDbType.Number, p_Len)
             .ExecuteAsync();

         return result.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Prgmenue_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Prgmnuid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         // The menu checksum follows the same pattern, with its id sent as "p_Prgmnuid".
         await PackageCall("Prgmenue_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Prgmnuid", Devart.Data.Oracle.OracleDbType.VarChar, p_Prgmnuid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Prgmodule_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Prgmodid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         await PackageCall("Prgmodule_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Prgmodid", Devart.Data.Oracle.OracleDbType.VarChar, p_Prgmodid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> Prgpunkte_GetchecksumAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_Prgpktid)
     {
         Devart.Data.Oracle.OracleParameter p_Checksum =
             null;

         // Each checksum method differs only in the function name and the name of its single
         // input.
         await PackageCall("Prgpunkte_Getchecksum", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Checksum)
             .AddInParam("p_Prgpktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Prgpktid).ExecuteAsync();

         return p_Checksum.AsNullableString();
     }

     public async System.Threading.Tasks.Task<string> ReversestringAsync(
         Microsoft.EntityFrameworkCore.DbContext context, string p_String)
     {
         Devart.Data.Oracle.OracleParameter p_Result =
             null;

         // The output is held in p_Result rather than p_Checksum, but it is still the function's
         // VarChar return parameter.
         await PackageCall("Reversestring", context)
             .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_Result)
             .AddInParam("p_String", Devart.Data.Oracle.OracleDbType.VarChar, p_String).ExecuteAsync();

         return p_Result.AsNullableString();
     }
}
