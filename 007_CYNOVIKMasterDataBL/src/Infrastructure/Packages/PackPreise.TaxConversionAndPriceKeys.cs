/*
 * Wraps database package functions about prices, price types and price keys in typed async methods
 * on PackPreise. Each method starts a call with PackageCall, the function name and the given
 * DbContext. It registers the return value first, then the arguments in order with their Oracle
 * types and sizes, awaits ExecuteAsync, and only then reads the captured OracleParameter objects.
 * Results come back as nullable decimals or strings.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;
public partial class PackPreise : IPackPreise
{
    public async Task<decimal?> GetpreismitmwstumrechnungAsync(DbContext context, string p_Preisid, bool p_Mwstinkl)
    {
        // Assigned through the out argument of AddReturnParam while the chain is built; its value
        // is read only after ExecuteAsync has been awaited.
        OracleParameter retVal;
        // The C# bool is bound as an Oracle Number rather than a boolean type, and the price id is
        // bound as a Char of size 14.
        await PackageCall("Getpreismitmwstumrechnung", context)
          .AddReturnParam(OracleDbType.Number, out retVal)
          .AddInParam("p_Preisid", OracleDbType.Char, 14, p_Preisid)
          .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)

          .ExecuteAsync();

        return retVal.AsNullableDecimal();
    }

    public async Task<decimal?> GetrabattgrundlageAsync(DbContext context, string p_Firmaid, string p_Kunid)
    {
        OracleParameter retVal;
        // Both ids are bound as Char with no explicit size, unlike the sized ids in the other
        // methods of this class.
        await PackageCall("Getrabattgrundlage", context)
          .AddReturnParam(OracleDbType.Number, out retVal)
          .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
          .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)

          .ExecuteAsync();

        return retVal.AsNullableDecimal();
    }

    public async Task<(decimal? Left, string Cpreisklaid, string Cpreisgeotypid, string Cpreisgruppeklaid, string Cpreisaktionid, string Cpreislisteklaid, string Cpreisgueltigkeittyp, string Clieflistart, string Cvarkzlokprogsteuer)> PreistypAsync(DbContext context, string? Ckunid, string? Ckzusadrid, string? Cliefid, string? Clzusadrid, string? Cartid, string? Cpreislisteklaid, string? Cpreisgruppeklaid, string? Cpreisaktion)
    {
        OracleParameter retVal;
        OracleParameter cckunid;
        OracleParameter cckzusadrid;
        OracleParameter cclieffid;
        OracleParameter cclzusadrid;
        OracleParameter ccartid;
        OracleParameter ccpreislisteklaid;
        OracleParameter ccpreisgruppeklaid;
        OracleParameter ccpreisaktion;
        // All eight arguments are in-out. Each input value, possibly null, is sent, and its
        // parameter object is captured so the value the function leaves in it can be read back
        // after execution.
        await PackageCall("Preistyp", context)
          .AddReturnParam(OracleDbType.Number, out retVal)
          .AddInOutParam("Ckunid", OracleDbType.Char, 14, Ckunid, out cckunid)
          .AddInOutParam("Ckzusadrid", OracleDbType.Char, 14, Ckzusadrid, out cckzusadrid)
          .AddInOutParam("Cliefid", OracleDbType.Char, 14, Cliefid, out cclieffid)
          .AddInOutParam("Clzusadrid", OracleDbType.Char, 14, Clzusadrid, out cclzusadrid)
          .AddInOutParam("Cartid", OracleDbType.Char, 14, Cartid, out ccartid)
          .AddInOutParam("Cpreislisteklaid", OracleDbType.Char, 14, Cpreislisteklaid, out ccpreislisteklaid)
          .AddInOutParam("Cpreisgruppeklaid", OracleDbType.Char, 14, Cpreisgruppeklaid, out ccpreisgruppeklaid)
          .AddInOutParam("Cpreisaktion", OracleDbType.Char, 14, Cpreisaktion, out ccpreisaktion)

          .ExecuteAsync();

        // Tuple positions follow the order in which the parameters were added. The numeric return
        // value comes first, then the eight in-out values from Ckunid through Cpreisaktion, each
        // converted to a nullable string.
        return (retVal.AsNullableDecimal(), cckunid.AsNullableString(), cckzusadrid.AsNullableString(), cclieffid.AsNullableString(), cclzusadrid.AsNullableString(), ccartid.AsNullableString(), ccpreislisteklaid.AsNullableString(), ccpreisgruppeklaid.AsNullableString(), ccpreisaktion.AsNullableString());
    }

    public async Task<string?> SetpreisschluesselAsync(DbContext context, string Cfirmaid, string Cpreisschlid, decimal? Ntyp)
    {
        OracleParameter retVal;
        // The return is registered as Char, so the result is read back as a string. The company id
        // is bound with size 3 and the key id with size 14.
        await PackageCall("Setpreisschluessel", context)
          .AddReturnParam(OracleDbType.Char, out retVal)
          .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
          .AddInParam("Cpreisschlid", OracleDbType.Char, 14, Cpreisschlid)
          .AddInParam("Ntyp", OracleDbType.Number, Ntyp)

          .ExecuteAsync();

        return retVal.AsNullableString();
    }

    public async Task<decimal?> SindabhaengigkeitenAsync(DbContext context, string Cfirmaid, string Cartid, string Cpreisschlid, string Cwaehrid, int Npreisebene, double Npreisabmenge, string Cpreisdatumvon, string Cpreisdatumbis)
    {
        OracleParameter retVal;
        // The int level and the double quantity are both bound as Oracle Number. The two date
        // bounds are passed as Char strings exactly as given, with no date conversion in this
        // method.
        await PackageCall("Sindabhaengigkeiten", context)
          .AddReturnParam(OracleDbType.Number, out retVal)
          .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
          .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
          .AddInParam("Cpreisschlid", OracleDbType.Char, 14, Cpreisschlid)
          .AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
          .AddInParam("Npreisebene", OracleDbType.Number, Npreisebene)
          .AddInParam("Npreisabmenge", OracleDbType.Number, Npreisabmenge)
          .AddInParam("Cpreisdatumvon", OracleDbType.Char, Cpreisdatumvon)
          .AddInParam("Cpreisdatumbis", OracleDbType.Char, Cpreisdatumbis)

          .ExecuteAsync();

        // The numeric result of the dependency check is handed back unchanged; any interpretation
        // of its value is left to the caller.
        return retVal.AsNullableDecimal();
    }
}
