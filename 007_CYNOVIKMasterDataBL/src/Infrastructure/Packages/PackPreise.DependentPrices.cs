/*
 * Wraps routines of an Oracle database package so callers can run them from C# through an Entity
 * Framework Core DbContext. Each method follows the same path: it starts a PackageCall with the
 * routine name and the caller's context, registers the return and out parameters, binds the
 * inputs, and awaits ExecuteAsync. It then reads the captured OracleParameter objects into
 * nullable CLR values. Apart from the context passed in, the methods share no state, so their
 * results do not depend on which of them ran earlier.
 */
using System;
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackPreise : IPackPreise
    {
        /// <summary>
        /// Sends an amount and five discount values to the package function Abzugrabatte and
        /// returns the decimal result it computes. The return parameter is registered before any
        /// input in this wrapper and in every other function wrapper here.
        /// </summary>
        public async Task<decimal?> AbzugrabatteAsync(
            DbContext context
            , decimal p_Betrag
            , decimal p_Rabatt1
            , decimal p_Rabatt2
            , decimal p_Rabatt3
            , decimal p_Rabatt4
            , decimal p_Rabatt5
        )
        {
            // AddReturnParam assigns this variable through its out argument while the chain is
            // being built. Its value is read only after ExecuteAsync has been awaited, so it holds
            // the result of the database call.
            OracleParameter Return_Value = null;

            await PackageCall("Abzugrabatte", context)
            .AddReturnParam(OracleDbType.Decimal, out Return_Value)
            .AddInParam("p_Betrag", OracleDbType.Decimal, p_Betrag)
            .AddInParam("p_Rabatt1", OracleDbType.Decimal, p_Rabatt1)
            .AddInParam("p_Rabatt2", OracleDbType.Decimal, p_Rabatt2)
            .AddInParam("p_Rabatt3", OracleDbType.Decimal, p_Rabatt3)
            .AddInParam("p_Rabatt4", OracleDbType.Decimal, p_Rabatt4)
            .AddInParam("p_Rabatt5", OracleDbType.Decimal, p_Rabatt5)
            .ExecuteAsync();

            // AsNullableDecimal turns the returned value into a decimal?, and the null-conditional
            // gives null whenever Return_Value itself is null.
            return Return_Value?.AsNullableDecimal();
        }

        /// <summary>
        /// Passes two price identities to the function Checkrekursion, together with a validity
        /// window given as two strings, and returns its decimal result. The first identity is the
        /// company, article, price key, currency and level of a price. The second is the price key,
        /// currency and level of the price it is taken from.
        /// </summary>
        public async Task<decimal?> CheckrekursionAsync(
            DbContext context
            , string Cfirmaid
            , string Cartid
            , string Cpreisschlid
            , string Cwaehrid
            , int Npreisebene
            , string Cpreisvonpreisschlid
            , string Cpreisvonwaehrid
            , int Npreisvonpreisebene
            , string Cpreisdatumvon
            , string Cpreisdatumbis
        )
        {
            OracleParameter Return_Value = null;

            await PackageCall("Checkrekursion", context)
            .AddReturnParam(OracleDbType.Decimal, out Return_Value)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cpreisschlid", OracleDbType.Varchar2, 14, Cpreisschlid)
            .AddInParam("Cwaehrid", OracleDbType.Varchar2, 14, Cwaehrid)
            .AddInParam("Npreisebene", OracleDbType.Decimal, Npreisebene)
            .AddInParam("Cpreisvonpreisschlid", OracleDbType.Varchar2, 14, Cpreisvonpreisschlid)
            .AddInParam("Cpreisvonwaehrid", OracleDbType.Varchar2, 14, Cpreisvonwaehrid)
            .AddInParam("Npreisvonpreisebene", OracleDbType.Decimal, Npreisvonpreisebene)
            .AddInParam("Cpreisdatumvon", OracleDbType.Varchar2, Cpreisdatumvon)
            .AddInParam("Cpreisdatumbis", OracleDbType.Varchar2, Cpreisdatumbis)
            .ExecuteAsync();

            return Return_Value?.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the function Getabhaengigkeit for a source price and returns its Varchar2 result
        /// as a string, or null. Compared with Checkrekursion, the source price also takes a
        /// supplier id and a quantity, and no target price key, currency or level is passed.
        /// </summary>
        public async Task<string> GetabhaengigkeitAsync(
            DbContext context
            , string Cfirmaid
            , string Cartid
            , string Cpreisvonpreisschlid
            , string Cpreisvonliefid
            , string Cpreisvonwaehrid
            , int Npreisvonpreisebene
            , double Npreisvonabmenge
            , string Cpreisdatumvon
            , string Cpreisdatumbis
        )
        {
            OracleParameter Return_Value = null;

            await PackageCall("Getabhaengigkeit", context)
            .AddReturnParam(OracleDbType.Varchar2, out Return_Value)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cpreisvonpreisschlid", OracleDbType.Varchar2, 14, Cpreisvonpreisschlid)
            .AddInParam("Cpreisvonliefid", OracleDbType.Varchar2, 14, Cpreisvonliefid)
            .AddInParam("Cpreisvonwaehrid", OracleDbType.Varchar2, 14, Cpreisvonwaehrid)
            .AddInParam("Npreisvonpreisebene", OracleDbType.Decimal, Npreisvonpreisebene)
            .AddInParam("Npreisvonabmenge", OracleDbType.Decimal, Npreisvonabmenge)
            .AddInParam("Cpreisdatumvon", OracleDbType.Varchar2, Cpreisdatumvon)
            .AddInParam("Cpreisdatumbis", OracleDbType.Varchar2, Cpreisdatumbis)
            .ExecuteAsync();

            return Return_Value?.AsNullableString();
        }

        /// <summary>
        /// Asks the function Getabhartikelpreis for an article price under a dependent price key,
        /// level, currency and company, at a given date and quantity. The result comes back as a
        /// decimal?.
        /// </summary>
        public async Task<decimal?> GetabhartikelpreisAsync(
            DbContext context
            , string Cartid
            , string Cabhpreisschlid
            , int? Nabhpreisebene
            , string Cabhwaehrid
            , string Cfirmaid
            , DateTime Dpreisdatum
            , double? Nabmenge
        )
        {
            OracleParameter Return_Value = null;

            await PackageCall("Getabhartikelpreis", context)
            .AddReturnParam(OracleDbType.Decimal, out Return_Value)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cabhpreisschlid", OracleDbType.Varchar2, 14, Cabhpreisschlid)
            .AddInParam("Nabhpreisebene", OracleDbType.Decimal, Nabhpreisebene)
            .AddInParam("Cabhwaehrid", OracleDbType.Varchar2, 14, Cabhwaehrid)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
            .ExecuteAsync();

            return Return_Value?.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the function Getabhartikelpreis_2, which takes the same inputs as
        /// GetabhartikelpreisAsync plus a nullable flag, Ninkmwst.
        /// </summary>
        public async Task<decimal?> Getabhartikelpreis_2Async(
            DbContext context
            , string Cartid
            , string Cabhpreisschlid
            , int? Nabhpreisebene
            , string Cabhwaehrid
            , string Cfirmaid
            , DateTime Dpreisdatum
            , double? Nabmenge
            , bool? Ninkmwst
        )
        {
            OracleParameter Return_Value = null;

            await PackageCall("Getabhartikelpreis_2", context)
            .AddReturnParam(OracleDbType.Decimal, out Return_Value)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cabhpreisschlid", OracleDbType.Varchar2, 14, Cabhpreisschlid)
            .AddInParam("Nabhpreisebene", OracleDbType.Decimal, Nabhpreisebene)
            .AddInParam("Cabhwaehrid", OracleDbType.Varchar2, 14, Cabhwaehrid)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
            .AddInParam("Ninkmwst", OracleDbType.Decimal, Ninkmwst)
            .ExecuteAsync();

            return Return_Value?.AsNullableDecimal();
        }

        /// <summary>
        /// Calls Getabhpreis as a procedure, with no return parameter and five out parameters. It
        /// returns them as a tuple whose element names differ from the out parameter names, so the
        /// mapping follows position only. Nartikelpreis goes to Value, Cmassid to Cabhpreisid,
        /// Npreispreiseinheit to Nabhpreisschlid, Npreissummenfeld to Nabhpreisebene, and
        /// Npreisnetto to Ninkmwst.
        /// </summary>
        public async Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst)> Getabhpreis1Async(
            DbContext context
            , string Cartid
            , string Cabhpreisschlid
            , int? Nebene
            , string Cabhwaehrid
            , string Cfirmaid
            , DateTime Dpreisdatum
            , double? Nabmenge
        )
        {
            // Each out parameter starts as null and is assigned by AddOutParam. Its value is read
            // only in the return statement, after execution.
            OracleParameter Nartikelpreis = null;
            OracleParameter Cmassid = null;
            OracleParameter Npreispreiseinheit = null;
            OracleParameter Npreissummenfeld = null;
            OracleParameter Npreisnetto = null;

            await PackageCall("Getabhpreis", context)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cabhpreisschlid", OracleDbType.Varchar2, 14, Cabhpreisschlid)
            .AddInParam("Nebene", OracleDbType.Decimal, Nebene)
            .AddInParam("Cabhwaehrid", OracleDbType.Varchar2, 14, Cabhwaehrid)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
            .AddOutParam("Nartikelpreis", OracleDbType.Decimal, out Nartikelpreis)
            .AddOutParam("Cmassid", OracleDbType.Varchar2, out Cmassid)
            .AddOutParam("Npreispreiseinheit", OracleDbType.Decimal, out Npreispreiseinheit)
            .AddOutParam("Npreissummenfeld", OracleDbType.Decimal, out Npreissummenfeld)
            .AddOutParam("Npreisnetto", OracleDbType.Decimal, out Npreisnetto)
            .ExecuteAsync();

            // The two decimal out values Npreispreiseinheit and Npreissummenfeld are read with
            // AsNullableInt, and Npreisnetto with AsNullableBool. If the tuple order changes, the
            // positional mapping above must be kept in step.
            return (Nartikelpreis?.AsNullableDecimal(), Cmassid?.AsNullableString(), Npreispreiseinheit?.AsNullableInt(), Npreissummenfeld?.AsNullableInt(), Npreisnetto?.AsNullableBool());
        }

        /// <summary>
        /// Calls the same routine name, Getabhpreis, with the same inputs, but binds a sixth out
        /// parameter, Npreisinklusivemwst. Its value is appended to the tuple as the bool? element
        /// Nrangist. The first five elements map exactly as in Getabhpreis1Async.
        /// </summary>
        public async Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst, bool? Nrangist)> Getabhpreis2Async(
            DbContext context
            , string Cartid
            , string Cabhpreisschlid
            , int? Nebene
            , string Cabhwaehrid
            , string Cfirmaid
            , DateTime Dpreisdatum
            , double? Nabmenge
        )
        {
            OracleParameter Nartikelpreis = null;
            OracleParameter Cmassid = null;
            OracleParameter Npreispreiseinheit = null;
            OracleParameter Npreissummenfeld = null;
            OracleParameter Npreisnetto = null;
            OracleParameter Npreisinklusivemwst = null;

            await PackageCall("Getabhpreis", context)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Cabhpreisschlid", OracleDbType.Varchar2, 14, Cabhpreisschlid)
            .AddInParam("Nebene", OracleDbType.Decimal, Nebene)
            .AddInParam("Cabhwaehrid", OracleDbType.Varchar2, 14, Cabhwaehrid)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nabmenge", OracleDbType.Decimal, Nabmenge)
            .AddOutParam("Nartikelpreis", OracleDbType.Decimal, out Nartikelpreis)
            .AddOutParam("Cmassid", OracleDbType.Varchar2, out Cmassid)
            .AddOutParam("Npreispreiseinheit", OracleDbType.Decimal, out Npreispreiseinheit)
            .AddOutParam("Npreissummenfeld", OracleDbType.Decimal, out Npreissummenfeld)
            .AddOutParam("Npreisnetto", OracleDbType.Decimal, out Npreisnetto)
            .AddOutParam("Npreisinklusivemwst", OracleDbType.Decimal, out Npreisinklusivemwst)
            .ExecuteAsync();

            // The added sixth out value is read with AsNullableBool, like Npreisnetto. Every other
            // conversion matches the five-element variant.
            return (Nartikelpreis?.AsNullableDecimal(), Cmassid?.AsNullableString(), Npreispreiseinheit?.AsNullableInt(), Npreissummenfeld?.AsNullableInt(), Npreisnetto?.AsNullableBool(), Npreisinklusivemwst?.AsNullableBool());
        }

        /// <summary>
        /// Runs the procedure Updateartikelpreise for one price id and one id named Cekschabid. It
        /// passes a purchase price, two sales prices, two surcharges and a date string, and returns
        /// no value. Any failure from the database only reaches the caller when the returned task
        /// is awaited.
        /// </summary>
        public async Task UpdateartikelpreiseAsync(
            DbContext context
            , string Cpreisid
            , string Cekschabid
            , string Cdatum
            , decimal Nekpreis
            , decimal Nvkpreis1
            , double Naufschlag1
            , decimal Nvkpreis2
            , double Naufschlag2
        )
        {
            await PackageCall("Updateartikelpreise", context)
            .AddInParam("Cpreisid", OracleDbType.Varchar2, 14, Cpreisid)
            .AddInParam("Cekschabid", OracleDbType.Varchar2, 14, Cekschabid)
            .AddInParam("Cdatum", OracleDbType.Varchar2, Cdatum)
            .AddInParam("Nekpreis", OracleDbType.Decimal, Nekpreis)
            .AddInParam("Nvkpreis1", OracleDbType.Decimal, Nvkpreis1)
            .AddInParam("Naufschlag1", OracleDbType.Decimal, Naufschlag1)
            .AddInParam("Nvkpreis2", OracleDbType.Decimal, Nvkpreis2)
            .AddInParam("Naufschlag2", OracleDbType.Decimal, Naufschlag2)
            .ExecuteAsync();
        }
    }
}
