/*
 * Wraps routines in the Oracle database as async C# methods. Each method turns its arguments into
 * a PL/SQL anonymous block, runs it and reads back one value. Twenty-five methods build the call
 * as text: each argument is formatted by a helper, the fragments are spliced in the routine's
 * positional order, and the block runs through SqlQueryRaw, which yields the first row or null.
 * GetmwstartikelAsync and GetpreiseinheitAsync instead bind typed Oracle parameters and read the
 * result from a ReturnValue parameter after ExecuteSqlRawAsync. The class holds no state, so the
 * connection and any open transaction come from the DbContext the caller passes in.
 */
using System;
using System.Threading.Tasks;
using Company.BO.gen;
using JalraRo.BL.Radix.Tools;
using CYNOVIK.MasterData.BL.Contracts.Packages;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Devart.Data.Oracle.Extensions.Entity;
using System.Data;
using CYNOVIK.MasterData.DL.EF.DataAccess.Gen;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackPreise : IPackPreise
    {

        #region *** Function implementations ***

        #region *** Function Getdefaultpreis6 ***
        /// <summary>
        /// Gets Getdefaultpreis6
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Mwstinkl"></param>
        /// <param name="p_Ebene"></param>
        /// <param name="p_Preisherkunfttyp"></param>
        /// <param name="p_Preiseinheit"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> Getdefaultpreis6Async(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge , bool p_Mwstinkl , int p_Ebene , int p_Preisherkunfttyp , int p_Preiseinheit )
        {
            // Each string argument becomes a text fragment through ToIsNullOrEmptyOrValueParameter
            // before it is spliced into the PL/SQL call. What a null or empty input turns into is
            // decided by that helper, not here. No parameter objects are bound for these values;
            // they become part of the SQL text itself.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            // The nullable quantity goes through ToRadixNullParameter instead of the string
            // helper. Every text-built method in this class sends its nullable double and decimal
            // arguments through this helper before splicing.
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // The block selects Q1.Getdefaultpreis6 from DUAL into the bind variable :Z2. PL/SQL
            // matches these arguments by position, so the fragments must stay in the routine's
            // declared order. p_Mwstinkl is rendered through BoolValueToString and then
            // ToValueParameter. The three int arguments are interpolated as plain numbers, so
            // p_Ebene 3 becomes the literal 3. The string ":Z2" is the only entry passed in
            // SqlQueryRaw's parameters array.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultpreis6({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{(BoolValueToString(p_Mwstinkl)).ToValueParameter()},{p_Ebene},{p_Preisherkunfttyp},{p_Preiseinheit}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // FirstOrDefault runs the query synchronously and returns the first row's value, or
            // null when no row comes back. The method has no await, so the Task is already
            // complete when the caller receives it.
            return res;
        }
        #endregion

        #region *** Function Getdefaultpreisid ***
        /// <summary>
        /// Gets Getdefaultpreisid
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Mwstinkl"></param>
        /// <param name="p_Ebene"></param>
        /// <returns>Of type String</returns>
        public async Task<string> GetdefaultpreisidAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge , bool? p_Mwstinkl , int? p_Ebene )
        {
            // Same six-fragment preparation as Getdefaultpreis6Async. The result here is text, so
            // the block declares a VARCHAR2(10) local and the query is typed as string.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // Unlike Getdefaultpreis6Async, p_Mwstinkl is nullable here and is mapped inline to an
            // int?: true gives 1, false gives 0, and null stays null. That int? then goes through
            // ToValueParameter. p_Ebene is nullable as well and takes the same helper rather than
            // raw interpolation, so a missing value reaches the helper as null.
            var res = context.Database.SqlQueryRaw<string>(
                $"DECLARE Z2 VARCHAR2(10); " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultpreisid({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{(p_Mwstinkl != null ? ((bool)p_Mwstinkl)?1:0 : default(int?)).ToValueParameter()},{p_Ebene.ToValueParameter()}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Null comes back when the query yields no row. Otherwise the string is whatever the
            // routine selected into :Z2.
            return res;
        }
        #endregion

        #region *** Function Getdefaultpreisnetto ***
        /// <summary>
        /// Gets Getdefaultpreisnetto
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Mwstinkl"></param>
        /// <param name="p_Ebene"></param>
        /// <param name="p_Preiseinheit"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetdefaultpreisnettoAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge , bool? p_Mwstinkl , int? p_Ebene , int? p_Preiseinheit )
        {
            // Preparation of the six shared inputs is identical to the other Q1 wrappers. The
            // flag, level and unit arguments are formatted inline in the template below.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // After the quantity, the arguments follow the pattern of GetdefaultpreisidAsync, plus
            // p_Preiseinheit, which is also passed through ToValueParameter. For example,
            // p_Mwstinkl false, p_Ebene 2 and p_Preiseinheit null reach the three helper calls as
            // 0, 2 and a null int?, in that order, separated by literal commas.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultpreisnetto({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{(p_Mwstinkl != null ? ((bool)p_Mwstinkl)?1:0 : default(int?)).ToValueParameter()},{p_Ebene.ToValueParameter()},{p_Preiseinheit.ToValueParameter()}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the first value read through :Z2, or null when nothing comes back.
            return res;
        }
        #endregion

        #region *** Function Getdefaultvkpreis ***
        /// <summary>
        /// Gets Getdefaultvkpreis
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetdefaultvkpreisAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge )
        {
            // Only the six shared inputs are prepared, because this routine takes no flag, level
            // or unit arguments.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // The argument list closes right after the quantity fragment, so the quantity is the
            // routine's last positional argument here.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultvkpreis({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $") INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // A NULL result from the routine and an empty result set both reach the caller as
            // null.
            return res;
        }
        #endregion

        #region *** Function Getdefaultvkpreisebene ***
        /// <summary>
        /// Gets Getdefaultvkpreisebene
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Mwstinkl"></param>
        /// <param name="p_Ebene"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetdefaultvkpreisebeneAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge , bool? p_Mwstinkl , int? p_Ebene )
        {
            // The inputs match GetdefaultpreisidAsync. Only the called routine and the numeric
            // result type differ.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // The flag and level follow the same nullable rules as in GetdefaultpreisidAsync: true
            // maps to 1, false to 0 and null to null. The value read through :Z2 is typed decimal?
            // to match the NUMBER local.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultvkpreisebene({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{(p_Mwstinkl != null ? ((bool)p_Mwstinkl)?1:0 : default(int?)).ToValueParameter()},{p_Ebene.ToValueParameter()}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns null when no row arrives, otherwise the routine's numeric result.
            return res;
        }
        #endregion

        #region *** Function Getdefaultvkpreismenge ***
        /// <summary>
        /// Gets Getdefaultvkpreismenge
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Massid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetdefaultvkpreismengeAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , double? p_Preisabmenge , string p_Massid )
        {
            // p_Massid is not prepared here. It is converted inside the template below with the
            // same string helper.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // The unit id is the last argument, after the quantity, and is formatted with
            // ToIsNullOrEmptyOrValueParameter inline. Moving that call into its own variable would
            // not change the generated SQL text.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultvkpreismenge({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{p_Massid.ToIsNullOrEmptyOrValueParameter()}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the first decimal read back, or null.
            return res;
        }
        #endregion

        #region *** Function Getdefaultvkpreismwst ***
        /// <summary>
        /// Gets Getdefaultvkpreismwst
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"><br></br> String-Format: yyyyMMdd</param>
        /// <param name="p_Mwstinkl"></param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Preisherkunfttyp"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetdefaultvkpreismwstAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , string p_Preisdatum , bool p_Mwstinkl , double? p_Preisabmenge , int p_Preisherkunfttyp )
        {
            // Preparation matches the other Q1 wrappers, but the quantity fragment sits later in
            // the call than it does in them.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();

            // The argument order differs from Getdefaultpreis6Async. The flag comes right after
            // the date and before the quantity, and p_Preisherkunfttyp follows as a raw int.
            // Because the call is positional, changing this order in the C# template would hand
            // the values to different routine parameters without any error on the C# side.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT Q1.Getdefaultvkpreismwst({p_FirmaidParam}{p_ArtidParam}{p_WaehridParam}{p_PreisschlidParam}{p_PreisdatumParam}" +
                $"{(BoolValueToString(p_Mwstinkl)).ToValueParameter()},{p_PreisabmengeParam}{p_Preisherkunfttyp}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the routine's result, or null when no row comes back.
            return res;
        }
        #endregion

        #region *** Function Geteffektivwert ***
        /// <summary>
        /// Gets Geteffektivwert
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cpreisid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GeteffektivwertAsync(DbContext context , string Cpreisid )
        {
            // Only the identifier is needed. From this method on, the text-built wrappers call
            // PACK_PREIS_H instead of the Q1-qualified routines.
            var CpreisidParam = Cpreisid.ToIsNullOrEmptyOrValueParameter();

            // One-argument call whose result is selected from DUAL into :Z2. The single fragment
            // stands alone between the parentheses.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Geteffektivwert({CpreisidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Null for an empty result or a NULL returned by the routine.
            return res;
        }
        #endregion

        #region *** Function Gethandelsspanne ***
        /// <summary>
        /// Gets Gethandelsspanne
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cpreisid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GethandelsspanneAsync(DbContext context , string Cpreisid )
        {
            // Same shape as GeteffektivwertAsync: one string input through the string helper.
            var CpreisidParam = Cpreisid.ToIsNullOrEmptyOrValueParameter();

            // Only the routine name differs from GeteffektivwertAsync. The NUMBER result is read
            // back as decimal?.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Gethandelsspanne({CpreisidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the first value, or null.
            return res;
        }
        #endregion

        #region *** Function Getkunpreisabhaengigkeit ***
        /// <summary>
        /// Gets Getkunpreisabhaengigkeit
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Kunid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetkunpreisabhaengigkeitAsync(DbContext context , string p_Firmaid , string p_Kunid )
        {
            // Two string inputs, prepared with the same helper and placed back to back in the
            // call.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();

            // PACK_PREIS_H.Getkunpreisabhaengigkeit receives p_Firmaid and then p_Kunid, in that
            // positional order.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getkunpreisabhaengigkeit({p_FirmaidParam}{p_KunidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the routine's value through :Z2, or null when nothing is returned.
            return res;
        }
        #endregion

        #region *** Function Getkunzusatzzeilenrabatt1 ***
        /// <summary>
        /// Gets Getkunzusatzzeilenrabatt1
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Kunid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> Getkunzusatzzeilenrabatt1Async(DbContext context , string p_Firmaid , string p_Kunid )
        {
            // Same two-input preparation as GetkunpreisabhaengigkeitAsync.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();

            // Only the routine name differs from the previous wrapper. The block is still a SELECT
            // from DUAL into :Z2.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getkunzusatzzeilenrabatt1({p_FirmaidParam}{p_KunidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns null when no row comes back.
            return res;
        }
        #endregion

        #region *** Function Getkunzusatzzeilenrabatt2 ***
        /// <summary>
        /// Gets Getkunzusatzzeilenrabatt2
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Kunid"></param>
        /// <param name="Npreisrabatt1"></param>
        /// <param name="Npreisrabatt2"></param>
        /// <param name="Npreisrabatt3"></param>
        /// <param name="Npreisrabatt4"></param>
        /// <param name="Npreisrabatt5"></param>
        /// <returns>Of type ValueTuple</returns>
        public async Task<(decimal?,double?,double?,double?,double?,double?)> Getkunzusatzzeilenrabatt2Async(DbContext context , string p_Firmaid , string p_Kunid , double Npreisrabatt1 , double Npreisrabatt2 , double Npreisrabatt3 , double Npreisrabatt4 , double Npreisrabatt5 )
        {
            // Only the two ids are prepared up front. The five rebate values are formatted inline
            // below.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();

            // The whole block is a single literal instead of concatenated pieces. Each
            // non-nullable double rebate goes through TryValueOrNullParameter, and the template
            // writes an explicit comma between consecutive rebates. The last rebate is followed
            // directly by the closing parenthesis.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; BEGIN  SELECT PACK_PREIS_H.Getkunzusatzzeilenrabatt2({p_FirmaidParam}{p_KunidParam}{Npreisrabatt1.TryValueOrNullParameter()},{Npreisrabatt2.TryValueOrNullParameter()},{Npreisrabatt3.TryValueOrNullParameter()},{Npreisrabatt4.TryValueOrNullParameter()},{Npreisrabatt5.TryValueOrNullParameter()}) INTO :Z2 FROM DUAL; END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            return (res, Npreisrabatt1, Npreisrabatt2, Npreisrabatt3, Npreisrabatt4, Npreisrabatt5);
        }
        #endregion

        #region *** Function Getmatrixpreis1 ***
        /// <summary>
        /// Gets Getmatrixpreis1
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cwaehrid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Npreisebene"></param>
        /// <param name="Cpreisschlid"></param>
        /// <param name="Dpreisdatum"></param>
        /// <param name="Nmenge"></param>
        /// <param name="Cmassid"></param>
        /// <param name="Ninklmwst"></param>
        /// <param name="Cmwstid"></param>
        /// <param name="Nrundfakt"></param>
        /// <param name="Npreisaktionausschluss"></param>
        /// <returns>Of type ValueTuple</returns>
        public async Task<(decimal?,int?,double?,double?,double?,double?,double?,string,string,string,string,string,int?,int?,double?,string,string)> Getmatrixpreis1Async(DbContext context , string Cfirmaid , string Cartid , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cwaehrid , string Cpreislisteklaid , int Npreisebene , string Cpreisschlid , string Dpreisdatum , decimal? Nmenge , string Cmassid , bool Ninklmwst , string Cmwstid , double Nrundfakt , decimal? Npreisaktionausschluss )
        {
            // Fourteen string and nullable decimal inputs are prepared. Npreisebene, Ninklmwst and
            // Nrundfakt are non-nullable and are written into the template directly.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CwaehridParam = Cwaehrid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisschlidParam = Cpreisschlid.ToIsNullOrEmptyOrValueParameter();
            var DpreisdatumParam = Dpreisdatum.ToIsNullOrEmptyOrValueParameter();
            // Nmenge is a decimal? here, not the double? quantity of the Q1 wrappers, but it takes
            // the same ToRadixNullParameter path.
            var NmengeParam = Nmenge.ToRadixNullParameter();
            var CmassidParam = Cmassid.ToIsNullOrEmptyOrValueParameter();
            var CmwstidParam = Cmwstid.ToIsNullOrEmptyOrValueParameter();
            var NpreisaktionausschlussParam = Npreisaktionausschluss.ToRadixNullParameter();

            // The routine is invoked as a procedure statement rather than selected from DUAL.
            // After the seventeen inputs come sixteen bind placeholders, :Z2 to :Z17, and the
            // parameters argument lists the same names as one comma-joined string. The block
            // declares locals Z2 to Z17: NUMBER for Z2–Z6 and Z13–Z15, VARCHAR2 of lengths 10, 6,
            // 100, 10, 4 and 10 for Z7–Z12, and VARCHAR2(10) for Z16 and Z17.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 NUMBER; " +
                $"Z4 NUMBER; " +
                $"Z5 NUMBER; " +
                $"Z6 NUMBER; " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(6); " +
                $"Z9 VARCHAR2(100); " +
                $"Z10 VARCHAR2(10); " +
                $"Z11 VARCHAR2(4); " +
                $"Z12 VARCHAR2(10); " +
                $"Z13 NUMBER; " +
                $"Z14 NUMBER; " +
                $"Z15 NUMBER; " +
                $"Z16 VARCHAR2(10); " +
                $"Z17 VARCHAR2(10); " +
                $"BEGIN " +
                $"  PACK_PREIS_H.Getmatrixpreis1({CfirmaidParam}{CartidParam}{CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CwaehridParam}{CpreislisteklaidParam}{Npreisebene},{CpreisschlidParam}{DpreisdatumParam}{NmengeParam}{CmassidParam}" +
                $"{(BoolValueToString(Ninklmwst)).ToValueParameter()},{CmwstidParam}{Nrundfakt},{NpreisaktionausschlussParam}:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17); " +
                $"END;",
                $":Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17").AsEnumerable().FirstOrDefault();
            return (res, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        #endregion

        #region *** Function Getmatrixpreis2 ***
        /// <summary>
        /// Gets Getmatrixpreis2
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cwaehrid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Npreisebene"></param>
        /// <param name="Cpreisschlid"></param>
        /// <param name="Dpreisdatum"></param>
        /// <param name="Nmenge"></param>
        /// <param name="Cmassid"></param>
        /// <param name="Ninklmwst"></param>
        /// <param name="Cmwstid"></param>
        /// <param name="Nrundfakt"></param>
        /// <param name="Npreisaktionausschluss"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> Getmatrixpreis2Async(DbContext context , string Cfirmaid , string Cartid , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cwaehrid , string Cpreislisteklaid , int Npreisebene , string Cpreisschlid , string Dpreisdatum , decimal? Nmenge , string Cmassid , bool Ninklmwst , string Cmwstid , double Nrundfakt , decimal? Npreisaktionausschluss )
        {
            // Inputs are prepared exactly as in Getmatrixpreis1Async. The difference is in how the
            // routine is called.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CwaehridParam = Cwaehrid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisschlidParam = Cpreisschlid.ToIsNullOrEmptyOrValueParameter();
            var DpreisdatumParam = Dpreisdatum.ToIsNullOrEmptyOrValueParameter();
            var NmengeParam = Nmenge.ToRadixNullParameter();
            var CmassidParam = Cmassid.ToIsNullOrEmptyOrValueParameter();
            var CmwstidParam = Cmwstid.ToIsNullOrEmptyOrValueParameter();
            var NpreisaktionausschlussParam = Npreisaktionausschluss.ToRadixNullParameter();

            // Here the routine is a function selected from DUAL. It receives the same seventeen
            // inputs and the sixteen placeholders as trailing arguments, and its return value is
            // selected into :Z2, which also appears among those trailing arguments. Only ":Z2" is
            // passed as the parameters argument.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 NUMBER; " +
                $"Z4 NUMBER; " +
                $"Z5 NUMBER; " +
                $"Z6 NUMBER; " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(6); " +
                $"Z9 VARCHAR2(100); " +
                $"Z10 VARCHAR2(10); " +
                $"Z11 VARCHAR2(4); " +
                $"Z12 VARCHAR2(10); " +
                $"Z13 NUMBER; " +
                $"Z14 NUMBER; " +
                $"Z15 NUMBER; " +
                $"Z16 VARCHAR2(10); " +
                $"Z17 VARCHAR2(10); " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getmatrixpreis2({CfirmaidParam}{CartidParam}{CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CwaehridParam}{CpreislisteklaidParam}{Npreisebene},{CpreisschlidParam}{DpreisdatumParam}{NmengeParam}{CmassidParam}" +
                $"{(BoolValueToString(Ninklmwst)).ToValueParameter()},{CmwstidParam}{Nrundfakt},{NpreisaktionausschlussParam}:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Only the function result read through :Z2 is returned, as a single decimal? rather
            // than a tuple.
            return res;

        }
        #endregion

        #region *** Function Getmwstartikel ***
        /// <summary>
        /// Gets Getmwstartikel
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Artid"></param>
        /// <returns>Of type String</returns>
        public async Task<string> GetmwstartikelAsync(DbContext context , string p_Artid )
        {
            // p_Artid is normalised with TryValueOrNullOrEmpty and then formatted by
            // ToValueParameter. The result becomes a bound value instead of being spliced into SQL
            // text.
            var p_ArtidParam2 = p_Artid.TryValueOrNullOrEmpty().ToValueParameter();

            // Input parameter typed as a string. Its name matches the :p_Artid placeholder in the
            // block below.
            var p_Artidparm = new OracleCustomParameter
            {
                ParameterName = "p_Artid",
                DbType = DbType.String,
                Value = p_ArtidParam2,
                Direction = ParameterDirection.Input
            };

            // Receives the function's return value. ReturnValue direction lets the provider write
            // the result back into this object after execution. Size 4000 sets the buffer length
            // for the returned string.
            var resVal = new OracleCustomParameter
            {
                ParameterName = "retVal",
                DbType = DbType.String,
                Direction = ParameterDirection.ReturnValue,
                Size = 4000
            };

            // The PL/SQL block assigns the function result to :retVal, with the package qualified
            // by the VK prefix, unlike the SELECT-based wrappers. The parameters are passed in the
            // order their placeholders appear in the block, retVal first.
            await context.Database.ExecuteSqlRawAsync(
                "BEGIN :retVal := VK.PACK_PREIS_H.Getmwstartikel(:p_Artid); END;"
                , resVal, p_Artidparm);

            // The value is read only after the awaited call completes. A null Value yields null,
            // and anything else is converted with ToString, so a DBNull would come back as an
            // empty string because DBNull.ToString returns String.Empty.
            return resVal.Value?.ToString();
        }
        #endregion

        #region *** Function Getnettopreisvk ***
        /// <summary>
        /// Gets Getnettopreisvk
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Kunid"></param>
        /// <param name="p_Preisdatum"></param>
        /// <param name="p_Preisabmenge"></param>
        /// <param name="p_Rechnungsrabatt"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetnettopreisvkAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Kunid , string p_Preisdatum , decimal? p_Preisabmenge , decimal? p_Rechnungsrabatt )
        {
            // Four strings and two nullable decimals are prepared. p_Rechnungsrabatt is the second
            // nullable decimal and is placed after the quantity.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisdatumParam = p_Preisdatum.ToIsNullOrEmptyOrValueParameter();
            var p_PreisabmengeParam = p_Preisabmenge.ToRadixNullParameter();
            var p_RechnungsrabattParam = p_Rechnungsrabatt.ToRadixNullParameter();

            // PACK_PREIS_H.Getnettopreisvk receives the six fragments in declaration order.
            // p_Rechnungsrabatt is the last argument, so it closes the list.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getnettopreisvk({p_FirmaidParam}{p_ArtidParam}{p_KunidParam}{p_PreisdatumParam}{p_PreisabmengeParam}" +
                $"{p_RechnungsrabattParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the first value read back, or null.
            return res;
        }
        #endregion

        #region *** Function Getpreis1 ***
        /// <summary>
        /// Gets Getpreis1
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cwaehrid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Npreisebene"></param>
        /// <param name="Cpreisschlid"></param>
        /// <param name="Dpreisdatum"></param>
        /// <param name="Nmenge"></param>
        /// <param name="Cmassid"></param>
        /// <param name="Ninklmwst"></param>
        /// <param name="Cmwstid"></param>
        /// <param name="Nrundfakt"></param>
        /// <returns>Of type ValueTuple</returns>
        public async Task<(decimal?,int?,double?,double?,double?,double?,double?,string,string,string,string,string,int?,int?,double?,string,string)> Getpreis1Async(DbContext context , string Cfirmaid , string Cartid , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cwaehrid , string Cpreislisteklaid , int Npreisebene , string Cpreisschlid , string Dpreisdatum , decimal? Nmenge , string Cmassid , bool Ninklmwst , string Cmwstid , double Nrundfakt )
        {
            // Same preparation as Getmatrixpreis1Async but without the Npreisaktionausschluss
            // input, so thirteen values are converted here.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CwaehridParam = Cwaehrid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisschlidParam = Cpreisschlid.ToIsNullOrEmptyOrValueParameter();
            var DpreisdatumParam = Dpreisdatum.ToIsNullOrEmptyOrValueParameter();
            var NmengeParam = Nmenge.ToRadixNullParameter();
            var CmassidParam = Cmassid.ToIsNullOrEmptyOrValueParameter();
            var CmwstidParam = Cmwstid.ToIsNullOrEmptyOrValueParameter();

            // A procedure call like Getmatrixpreis1Async. Because there is no
            // Npreisaktionausschluss argument, the sixteen placeholders follow Nrundfakt directly.
            // The parameters argument again lists all sixteen names, :Z2 to :Z17.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 NUMBER; " +
                $"Z4 NUMBER; " +
                $"Z5 NUMBER; " +
                $"Z6 NUMBER; " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(6); " +
                $"Z9 VARCHAR2(100); " +
                $"Z10 VARCHAR2(10); " +
                $"Z11 VARCHAR2(4); " +
                $"Z12 VARCHAR2(10); " +
                $"Z13 NUMBER; " +
                $"Z14 NUMBER; " +
                $"Z15 NUMBER; " +
                $"Z16 VARCHAR2(10); " +
                $"Z17 VARCHAR2(10); " +
                $"BEGIN " +
                $"  PACK_PREIS_H.Getpreis1({CfirmaidParam}{CartidParam}{CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CwaehridParam}{CpreislisteklaidParam}{Npreisebene},{CpreisschlidParam}{DpreisdatumParam}{NmengeParam}{CmassidParam}" +
                $"{(BoolValueToString(Ninklmwst)).ToValueParameter()},{CmwstidParam}{Nrundfakt},:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17); " +
                $"END;",
                $":Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17").AsEnumerable().FirstOrDefault();
            return (res, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }
        #endregion

        #region *** Function Getpreis2 ***
        /// <summary>
        /// Gets Getpreis2
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cwaehrid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Npreisebene"></param>
        /// <param name="Cpreisschlid"></param>
        /// <param name="Dpreisdatum"></param>
        /// <param name="Nmenge"></param>
        /// <param name="Cmassid"></param>
        /// <param name="Ninklmwst"></param>
        /// <param name="Cmwstid"></param>
        /// <param name="Nrundfakt"></param>
        /// <param name="Npreisaktionausschluss"></param>
        /// <returns>Of type ValueTuple</returns>
        public async Task<(decimal?,int?,double?,double?,double?,double?,double?,string,string,string,string,string,int?,int?,double?,string,string)> Getpreis2Async(DbContext context , string Cfirmaid , string Cartid , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cwaehrid , string Cpreislisteklaid , int Npreisebene , string Cpreisschlid , string Dpreisdatum , decimal? Nmenge , string Cmassid , bool Ninklmwst , string Cmwstid , double Nrundfakt , decimal? Npreisaktionausschluss )
        {
            // Fourteen inputs are prepared, the same set as in Getmatrixpreis2Async, including
            // Npreisaktionausschluss through ToRadixNullParameter.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CwaehridParam = Cwaehrid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisschlidParam = Cpreisschlid.ToIsNullOrEmptyOrValueParameter();
            var DpreisdatumParam = Dpreisdatum.ToIsNullOrEmptyOrValueParameter();
            var NmengeParam = Nmenge.ToRadixNullParameter();
            var CmassidParam = Cmassid.ToIsNullOrEmptyOrValueParameter();
            var CmwstidParam = Cmwstid.ToIsNullOrEmptyOrValueParameter();
            var NpreisaktionausschlussParam = Npreisaktionausschluss.ToRadixNullParameter();

            // Function form as in Getmatrixpreis2Async. Seventeen inputs and sixteen placeholders
            // go in as arguments, the function result is selected into :Z2, and only ":Z2" is
            // handed over as the parameters argument.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 NUMBER; " +
                $"Z4 NUMBER; " +
                $"Z5 NUMBER; " +
                $"Z6 NUMBER; " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(6); " +
                $"Z9 VARCHAR2(100); " +
                $"Z10 VARCHAR2(10); " +
                $"Z11 VARCHAR2(4); " +
                $"Z12 VARCHAR2(10); " +
                $"Z13 NUMBER; " +
                $"Z14 NUMBER; " +
                $"Z15 NUMBER; " +
                $"Z16 VARCHAR2(10); " +
                $"Z17 VARCHAR2(10); " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreis2({CfirmaidParam}{CartidParam}{CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CwaehridParam}{CpreislisteklaidParam}{Npreisebene},{CpreisschlidParam}{DpreisdatumParam}{NmengeParam}{CmassidParam}" +
                $"{(BoolValueToString(Ninklmwst)).ToValueParameter()},{CmwstidParam}{Nrundfakt},{NpreisaktionausschlussParam}:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            return (res, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }
        #endregion

        #region *** Function Getpreis3 ***
        /// <summary>
        /// Gets Getpreis3
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cwaehrid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Npreisebene"></param>
        /// <param name="Cpreisschlid"></param>
        /// <param name="Dpreisdatum"></param>
        /// <param name="Nmenge"></param>
        /// <param name="Cmassid"></param>
        /// <param name="Ninklmwst"></param>
        /// <param name="Cmwstid"></param>
        /// <param name="Nrundfakt"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> Getpreis3Async(DbContext context , string Cfirmaid , string Cartid , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cwaehrid , string Cpreislisteklaid , int Npreisebene , string Cpreisschlid , string Dpreisdatum , decimal? Nmenge , string Cmassid , bool Ninklmwst , string Cmwstid , double Nrundfakt )
        {
            // Thirteen inputs, as in Getpreis1Async. There is no Npreisaktionausschluss argument.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CwaehridParam = Cwaehrid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisschlidParam = Cpreisschlid.ToIsNullOrEmptyOrValueParameter();
            var DpreisdatumParam = Dpreisdatum.ToIsNullOrEmptyOrValueParameter();
            var NmengeParam = Nmenge.ToRadixNullParameter();
            var CmassidParam = Cmassid.ToIsNullOrEmptyOrValueParameter();
            var CmwstidParam = Cmwstid.ToIsNullOrEmptyOrValueParameter();

            // Function form with the sixteen placeholders following Nrundfakt directly. The result
            // is selected into :Z2, and only that name is passed as the parameters argument.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 NUMBER; " +
                $"Z4 NUMBER; " +
                $"Z5 NUMBER; " +
                $"Z6 NUMBER; " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(6); " +
                $"Z9 VARCHAR2(100); " +
                $"Z10 VARCHAR2(10); " +
                $"Z11 VARCHAR2(4); " +
                $"Z12 VARCHAR2(10); " +
                $"Z13 NUMBER; " +
                $"Z14 NUMBER; " +
                $"Z15 NUMBER; " +
                $"Z16 VARCHAR2(10); " +
                $"Z17 VARCHAR2(10); " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreis3({CfirmaidParam}{CartidParam}{CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CwaehridParam}{CpreislisteklaidParam}{Npreisebene},{CpreisschlidParam}{DpreisdatumParam}{NmengeParam}{CmassidParam}" +
                $"{(BoolValueToString(Ninklmwst)).ToValueParameter()},{CmwstidParam}{Nrundfakt},:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9,:Z10,:Z11,:Z12,:Z13,:Z14,:Z15,:Z16,:Z17) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the function result as a plain decimal?, or null when nothing comes back.
            return res;
        }
        #endregion

        #region *** Function Getpreisdatumbisunlimited ***
        /// <summary>
        /// Gets Getpreisdatumbisunlimited
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <returns>Of type Nullable{DateTime}</returns>
        public async Task<DateTime?> GetpreisdatumbisunlimitedAsync(DbContext context , string Cfirmaid )
        {
            // Only Cfirmaid is needed, through the usual string helper.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();

            // The local is declared DATE and the query is typed DateTime?, so the value read
            // through :Z2 arrives as a .NET DateTime.
            var res = context.Database.SqlQueryRaw<DateTime?>(
                $"DECLARE Z2 DATE; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreisdatumbisunlimited({CfirmaidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // A missing row or a NULL result gives null.
            return res;
        }
        #endregion

        #region *** Function Getpreisdatumvonunlimited ***
        /// <summary>
        /// Gets Getpreisdatumvonunlimited
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Cfirmaid"></param>
        /// <returns>Of type Nullable{DateTime}</returns>
        public async Task<DateTime?> GetpreisdatumvonunlimitedAsync(DbContext context , string Cfirmaid )
        {
            // Same single-input preparation as GetpreisdatumbisunlimitedAsync.
            var CfirmaidParam = Cfirmaid.ToIsNullOrEmptyOrValueParameter();

            // Mirrors the previous wrapper, with only the routine name changed. The DATE result is
            // read as DateTime?.
            var res = context.Database.SqlQueryRaw<DateTime?>(
                $"DECLARE Z2 DATE; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreisdatumvonunlimited({CfirmaidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns null when no value comes back.
            return res;
        }
        #endregion

        #region *** Function Getpreiseinheit ***
        /// <summary>
        /// Gets Getpreiseinheit
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Waehrid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Preisdatum"></param>
        /// <param name="p_Preisvorschlag"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetpreiseinheitAsync(DbContext context , string p_Firmaid , string p_Artid , string p_Waehrid , string p_Preisschlid , DateTime p_Preisdatum , decimal? p_Preisvorschlag )
        {
            // The date is wrapped in a DateTimeCustomParameter named after the placeholder. Only
            // its Value is used below, when the Oracle parameter is built.
            var p_PreisdatumParam = new DateTimeCustomParameter("p_Preisdatum", p_Preisdatum);

            // A typed DateTime binding, so the date travels as a bound value rather than as
            // yyyyMMdd text as in the text-built wrappers.
            var p_Preisdatumparm = new OracleCustomParameter
            {
                ParameterName = "p_Preisdatum",
                DbType = DbType.DateTime,
                Value = p_PreisdatumParam.Value,
                Direction = ParameterDirection.Input
            };
            // p_Preisvorschlag is bound as it is. A null decimal? boxes to a null Value.
            var p_Preisvorschlagparm = new OracleCustomParameter
            {
                ParameterName = "p_Preisvorschlag",
                DbType = DbType.Decimal,
                Value = p_Preisvorschlag,
                Direction = ParameterDirection.Input
            };

            // ReturnValue parameter that collects the function result. No Size is set because the
            // result is numeric.
            var resVal = new OracleCustomParameter
            {
                ParameterName = "retVal",
                DbType = DbType.Decimal,
                Direction = ParameterDirection.ReturnValue
            };

            // The four id strings are bound as Devart OracleParameter objects of type VarChar with
            // their raw values, so they bypass the null/empty helpers used elsewhere. Parameters
            // are passed in placeholder order: :retVal first, then the six inputs from left to
            // right.
            await context.Database.ExecuteSqlRawAsync(
                "BEGIN :retVal := VK.PACK_PREIS_H.Getpreiseinheit(:p_Firmaid,:p_Artid,:p_Waehrid,:p_Preisschlid,:p_Preisdatum, :p_Preisvorschlag); END;"
                ,resVal
                ,new OracleParameter { ParameterName = "p_Firmaid", OracleDbType = Devart.Data.Oracle.OracleDbType.VarChar, Value = p_Firmaid, Direction = ParameterDirection.Input }
                ,new OracleParameter { ParameterName = "p_Artid", OracleDbType = Devart.Data.Oracle.OracleDbType.VarChar, Value = p_Artid, Direction = ParameterDirection.Input }
                ,new OracleParameter { ParameterName = "p_Waehrid", OracleDbType = Devart.Data.Oracle.OracleDbType.VarChar, Value = p_Waehrid, Direction = ParameterDirection.Input }
                ,new OracleParameter { ParameterName = "p_Preisschlid", OracleDbType = Devart.Data.Oracle.OracleDbType.VarChar, Value = p_Preisschlid, Direction = ParameterDirection.Input }
                ,p_Preisdatumparm
                ,p_Preisvorschlagparm);

            // A null reference and DBNull.Value both mean no value came back, and both map to
            // null. This keeps DBNull away from Convert.ToDecimal, which would throw
            // InvalidCastException for it.
            if (resVal.Value == null || resVal.Value == DBNull.Value)
                return null;

            // Convert.ToDecimal accepts whichever numeric type the provider placed in Value. For
            // example, a returned 12.5 becomes 12.5m.
            return Convert.ToDecimal(resVal.Value);
        }
        #endregion

        #region *** Function Getpreisforrecord ***
        /// <summary>
        /// Gets Getpreisforrecord
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Preisid"></param>
        /// <param name="p_Kunid"></param>
        /// <param name="p_Liefid"></param>
        /// <param name="p_Artid"></param>
        /// <param name="p_Preisschlid"></param>
        /// <param name="p_Waehrid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetpreisforrecordAsync(DbContext context , string p_Firmaid , string p_Preisid , string p_Kunid , string p_Liefid , string p_Artid , string p_Preisschlid , string p_Waehrid )
        {
            // Seven string inputs, each through the same helper. p_Waehrid comes last here, after
            // p_Preisschlid, whereas in the Q1 wrappers it follows p_Artid.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisidParam = p_Preisid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();
            var p_LiefidParam = p_Liefid.ToIsNullOrEmptyOrValueParameter();
            var p_ArtidParam = p_Artid.ToIsNullOrEmptyOrValueParameter();
            var p_PreisschlidParam = p_Preisschlid.ToIsNullOrEmptyOrValueParameter();
            var p_WaehridParam = p_Waehrid.ToIsNullOrEmptyOrValueParameter();

            // The seven fragments are spliced in declaration order, and the SELECT from DUAL puts
            // the result into :Z2.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreisforrecord({p_FirmaidParam}{p_PreisidParam}{p_KunidParam}{p_LiefidParam}{p_ArtidParam}{p_PreisschlidParam}" +
                $"{p_WaehridParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the first value, or null.
            return res;
        }
        #endregion

        #region *** Function Getpreismitmwstumrechnung ***
        /// <summary>
        /// Gets Getpreismitmwstumrechnung
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Preisid"></param>
        /// <param name="p_Mwstinkl"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetpreismitmwstumrechnungAsync(DbContext context , string p_Preisid , bool p_Mwstinkl )
        {
            // Only the id needs the string helper. The bool is rendered inline below.
            var p_PreisidParam = p_Preisid.ToIsNullOrEmptyOrValueParameter();

            // The non-nullable flag goes through BoolValueToString and ToValueParameter, the same
            // way as in Getdefaultpreis6Async, and follows the id as the second argument.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreismitmwstumrechnung({p_PreisidParam}" +
                $"{(BoolValueToString(p_Mwstinkl)).ToValueParameter()}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns null when no row comes back.
            return res;
        }
        #endregion

        #region *** Function Getpreis_String ***
        /// <summary>
        /// Gets Getpreis_String
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Val"></param>
        /// <returns>Of type String</returns>
        public async Task<string> Getpreis_StringAsync(DbContext context , string p_Val )
        {
            // The single text input is prepared with the usual string helper.
            var p_ValParam = p_Val.ToIsNullOrEmptyOrValueParameter();

            // The local is declared VARCHAR2(32000), much wider than the VARCHAR2(10) in
            // GetdefaultpreisidAsync. The value read through :Z2 is typed string.
            var res = context.Database.SqlQueryRaw<string>(
                $"DECLARE Z2 VARCHAR2(32000); " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getpreis_String({p_ValParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Null when no row comes back or the routine yields NULL.
            return res;
        }
        #endregion

        #region *** Function Getrabattgrundlage ***
        /// <summary>
        /// Gets Getrabattgrundlage
        /// </summary>
        /// <param name="context"></param>
        /// <param name="p_Firmaid"></param>
        /// <param name="p_Kunid"></param>
        /// <returns>Of type Nullable{Decimal}</returns>
        public async Task<decimal?> GetrabattgrundlageAsync(DbContext context , string p_Firmaid , string p_Kunid )
        {
            // Same two-input preparation as the other Kunid-based wrappers.
            var p_FirmaidParam = p_Firmaid.ToIsNullOrEmptyOrValueParameter();
            var p_KunidParam = p_Kunid.ToIsNullOrEmptyOrValueParameter();

            // PACK_PREIS_H.Getrabattgrundlage receives p_Firmaid and then p_Kunid. Its NUMBER
            // result is read back as decimal?.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"BEGIN " +
                $"  SELECT PACK_PREIS_H.Getrabattgrundlage({p_FirmaidParam}{p_KunidParam}) INTO :Z2 FROM DUAL; " +
                $"END;",
                $":Z2").AsEnumerable().FirstOrDefault();
            // Returns the routine's value, or null.
            return res;
        }
        #endregion

        #region *** Function Preistyp ***
        /// <summary>
        /// Gets Preistyp
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Ckunid"></param>
        /// <param name="Ckzusadrid"></param>
        /// <param name="Cliefid"></param>
        /// <param name="Clzusadrid"></param>
        /// <param name="Cartid"></param>
        /// <param name="Cpreislisteklaid"></param>
        /// <param name="Cpreisgruppeklaid"></param>
        /// <param name="Cpreisaktion"></param>
        /// <returns>Of type ValueTuple</returns>
        public async Task<(decimal?,string,string,string,string,string,string,string,string)> PreistypAsync(DbContext context , string Ckunid , string Ckzusadrid , string Cliefid , string Clzusadrid , string Cartid , string Cpreislisteklaid , string Cpreisgruppeklaid , string Cpreisaktion )
        {
            // Eight string inputs, all through the same helper. This wrapper takes no Cfirmaid
            // argument.
            var CkunidParam = Ckunid.ToIsNullOrEmptyOrValueParameter();
            var CkzusadridParam = Ckzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CliefidParam = Cliefid.ToIsNullOrEmptyOrValueParameter();
            var ClzusadridParam = Clzusadrid.ToIsNullOrEmptyOrValueParameter();
            var CartidParam = Cartid.ToIsNullOrEmptyOrValueParameter();
            var CpreislisteklaidParam = Cpreislisteklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisgruppeklaidParam = Cpreisgruppeklaid.ToIsNullOrEmptyOrValueParameter();
            var CpreisaktionParam = Cpreisaktion.ToIsNullOrEmptyOrValueParameter();

            // Procedure call with eight inputs followed by eight placeholders, :Z2 to :Z9. The
            // locals are one NUMBER (Z2) and seven VARCHAR2(10) (Z3 to Z9), and the parameters
            // argument lists all eight names. The query is typed decimal?, and only its first
            // value is read.
            var res = context.Database.SqlQueryRaw<decimal?>(
                $"DECLARE Z2 NUMBER; " +
                $"Z3 VARCHAR2(10); " +
                $"Z4 VARCHAR2(10); " +
                $"Z5 VARCHAR2(10); " +
                $"Z6 VARCHAR2(10); " +
                $"Z7 VARCHAR2(10); " +
                $"Z8 VARCHAR2(10); " +
                $"Z9 VARCHAR2(10); " +
                $"BEGIN " +
                $"  PACK_PREIS_H.Preistyp({CkunidParam}{CkzusadridParam}{CliefidParam}{ClzusadridParam}{CartidParam}{CpreislisteklaidParam}{CpreisgruppeklaidParam}" +
                $"{CpreisaktionParam}:Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9); " +
                $"END;",
                $":Z2,:Z3,:Z4,:Z5,:Z6,:Z7,:Z8,:Z9").AsEnumerable().FirstOrDefault();
            return (res, null, null, null, null, null, null, null, null);
        }
        #endregion

        #endregion
    }
}
