  /*
   * Wraps Oracle package routines as async C# methods on a partial class: serial-number creation,
   * a duplicate check, temporary serial-number sums, toner calculations and two numeric lookups.
   * Each method follows the same path. PackageCall names the routine for the given DbContext, and
   * the fluent chain registers return, out or in-out parameters through out variables plus typed
   * inputs. ExecuteAsync runs the call, and the OracleParameter objects are then converted to
   * nullable C# values. In every chain that has a return parameter, it is registered first, ahead
   * of the inputs.
   */
  using Devart.Data.Oracle;

  using JalraRo.Core.BL;
  using JalraRo.Core.BL.EntityFrameworkCore;

  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;

  using System;
  using System.Threading.Tasks;

  namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
  {
    public partial class PackSeriennummern : IPackSeriennummern
    {
      /// <summary>
      /// Calls the same Createseriennummer routine as Createseriennummer2Async but also sends
      /// p_Zeichnungsnummer, sized 100 as NVarChar. The routine's VarChar result comes back as a
      /// nullable string.
      /// </summary>
      public async Task<string?> Createseriennummer1Async(DbContext context, string? p_Firmaid, string? p_Snseriennummer, string? p_Artid, DateTime p_Dokdatum, string? p_Zeichnungsnummer)
      {
        //Rückgabewert
        OracleParameter? c = null;

        // AddReturnParam hands the OracleParameter back through out c, so c is set while the chain
        // is built and carries the function value once ExecuteAsync has been awaited.
        await PackageCall("Createseriennummer", context)
          .AddReturnParam(OracleDbType.VarChar, out c)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
          .AddInParam("p_Snseriennummer", OracleDbType.VarChar, 30, p_Snseriennummer)
          .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
          .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
          .AddInParam("p_Zeichnungsnummer", OracleDbType.NVarChar, 100, p_Zeichnungsnummer)
          .ExecuteAsync(default);

        // Read only after the await, so the parameter holds the routine's result; AsNullableString
        // gives the string? return.
        return c.AsNullableString();
      }

      /// <summary>
      /// Sends the firm id and document id to the Duplicatesn function and returns its Number
      /// result as decimal?.
      /// </summary>
      public async Task<decimal?> DuplicatesnAsync(DbContext context, string? Cfirmaid, string? Cdokid)
      {
        //Rückgabewert
        OracleParameter? Cduplicatesn = null;

        // Cfirmaid is sized 3 and Cdokid 14, the widths used for the firm id and the 14-character
        // ids elsewhere in this class.
        await PackageCall("Duplicatesn", context)
          .AddReturnParam(OracleDbType.Number, out Cduplicatesn)
          .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
          .AddInParam("Cdokid", OracleDbType.VarChar, 14, Cdokid)
          .ExecuteAsync(default);

        return Cduplicatesn.AsNullableDecimal();
      }

      /// <summary>
      /// The Createseriennummer routine is called here without p_Zeichnungsnummer; everything else
      /// matches Createseriennummer1Async, including p_Artid being sent without a size.
      /// </summary>
      public async Task<string?> Createseriennummer2Async(DbContext context, string? p_Firmaid, string? p_Snseriennummer, string? p_Artid, DateTime p_Dokdatum)
      {
        //Rückgabewert
        OracleParameter? c = null;

        await PackageCall("Createseriennummer", context)
          .AddReturnParam(OracleDbType.VarChar, out c)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
          .AddInParam("p_Snseriennummer", OracleDbType.VarChar, 30, p_Snseriennummer)
          .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
          .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
          .ExecuteAsync(default);

        return c.AsNullableString();
      }

      /// <summary>
      /// Runs Generatetempsnsummen_Alle for one firm. p_Datumbis and p_Tmpsnsumcreatedate are sent
      /// as NVarChar text rather than OracleDbType.Date, so no date conversion happens here and the
      /// text form is up to the caller.
      /// </summary>
      public async Task<decimal?> Generatetempsnsummen_AlleAsync(DbContext context, string? p_Firmaid, string? p_Datumbis, string? p_Tmpsnsumkode, string? p_Tmpsnsumcreatedate)
      {
        // Set by AddReturnParam to the Number return parameter; it stays null only if the chain
        // never reaches that call.
        OracleParameter? c = null;

        await PackageCall("Generatetempsnsummen_Alle", context)
          .AddReturnParam(OracleDbType.Number, out c)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
          .AddInParam("p_Datumbis", OracleDbType.NVarChar, p_Datumbis)
          .AddInParam("p_Tmpsnsumkode", OracleDbType.NVarChar, p_Tmpsnsumkode)
          .AddInParam("p_Tmpsnsumcreatedate", OracleDbType.NVarChar, p_Tmpsnsumcreatedate)
          .ExecuteAsync(default);

        return c.AsNullableDecimal();
      }

      /// <summary>
      /// Same shape as the _Alle variant, narrowed by p_Artid, which is sized 14 in this call.
      /// </summary>
      public async Task<decimal?> Generatetempsnsummen_ArtikelAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Datumbis, string? p_Tmpsnsumkode, string? p_Tmpsnsumcreatedate)
      {
        OracleParameter? c = null;

        await PackageCall("Generatetempsnsummen_Artikel", context)
          .AddReturnParam(OracleDbType.Number, out c)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
          .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
          .AddInParam("p_Datumbis", OracleDbType.NVarChar, p_Datumbis)
          .AddInParam("p_Tmpsnsumkode", OracleDbType.NVarChar, p_Tmpsnsumkode)
          .AddInParam("p_Tmpsnsumcreatedate", OracleDbType.NVarChar, p_Tmpsnsumcreatedate)
          .ExecuteAsync(default);

        return c.AsNullableDecimal();
      }

      /// <summary>
      /// Same shape again, narrowed to one p_Snid of up to 14 characters; the function's number is
      /// passed back as decimal?.
      /// </summary>
      public async Task<decimal?> Generatetempsnsummen_SnAsync(DbContext context, string? p_Firmaid, string? p_Snid, string? p_Datumbis, string? p_Tmpsnsumkode, string? p_Tmpsnsumcreatedate)
      {
        OracleParameter? c = null;

        await PackageCall("Generatetempsnsummen_Sn", context)
          .AddReturnParam(OracleDbType.Number, out c)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
          .AddInParam("p_Snid", OracleDbType.VarChar, 14, p_Snid)
          .AddInParam("p_Datumbis", OracleDbType.NVarChar, p_Datumbis)
          .AddInParam("p_Tmpsnsumkode", OracleDbType.NVarChar, p_Tmpsnsumkode)
          .AddInParam("p_Tmpsnsumcreatedate", OracleDbType.NVarChar, p_Tmpsnsumcreatedate)
          .ExecuteAsync(default);

        return c.AsNullableDecimal();
      }

      /// <summary>
      /// Calls the Calctonerdaten procedure, which gets no return parameter. p_Gesamtseiten,
      /// p_Tonerstand and p_Restseiten go in and are read back, so the tuple holds what the
      /// procedure left in them. For example, arguments 100, 50 and 20 return unchanged only if the
      /// procedure does not write them.
      /// </summary>
      public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten3Async(DbContext context, string? p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten, decimal p_Simulatetonerwechsel)
      {
        // Holders for the in-out parameters, assigned by AddInOutParam and converted only after
        // execution.
        OracleParameter? mp_Gesamtseiten = null;
        OracleParameter? mp_Tonerstand = null;
        OracleParameter? mp_Restseiten = null;

        await PackageCall("Calctonerdaten", context)
          .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
          .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
          .AddInParam("p_Berechnetonerstand", OracleDbType.Number, p_Berechnetonerstand)
          .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
          .AddInOutParam("p_Gesamtseiten", OracleDbType.Number, p_Gesamtseiten, out mp_Gesamtseiten)
          .AddInOutParam("p_Tonerstand", OracleDbType.Number, p_Tonerstand, out mp_Tonerstand)
          .AddInOutParam("p_Restseiten", OracleDbType.Number, p_Restseiten, out mp_Restseiten)
          .AddInParam("p_Simulatetonerwechsel", OracleDbType.Number, p_Simulatetonerwechsel)
          .ExecuteAsync(default);

        // Each in-out parameter is converted on its own, in the same order as the tuple's element
        // names.
        return (mp_Gesamtseiten.AsNullableDecimal(), mp_Tonerstand.AsNullableDecimal(), mp_Restseiten.AsNullableDecimal());
      }

      /// <summary>
      /// Same Calctonerdaten call as Calctonerdaten3Async plus a pure out parameter,
      /// p_Gedruckteseiten. It is sent with no input value and only read back as the fourth tuple
      /// element.
      /// </summary>
      public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten, decimal? p_Gedruckteseiten)> Calctonerdaten4Async(DbContext context, string? p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten, decimal p_Simulatetonerwechsel)
      {
        OracleParameter? mp_Gesamtseiten = null;
        OracleParameter? mp_Tonerstand = null;
        OracleParameter? mp_Restseiten = null;
        // Filled by AddOutParam; unlike the three in-out holders, no value is sent with it.
        OracleParameter? mp_Gedruckteseiten = null;

        await PackageCall("Calctonerdaten", context)
          .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
          .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
          .AddInParam("p_Berechnetonerstand", OracleDbType.Number, p_Berechnetonerstand)
          .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
          .AddInOutParam("p_Gesamtseiten", OracleDbType.Number, p_Gesamtseiten, out mp_Gesamtseiten)
          .AddInOutParam("p_Tonerstand", OracleDbType.Number, p_Tonerstand, out mp_Tonerstand)
          .AddInOutParam("p_Restseiten", OracleDbType.Number, p_Restseiten, out mp_Restseiten)
          .AddOutParam("p_Gedruckteseiten", OracleDbType.Number, out mp_Gedruckteseiten)
          .AddInParam("p_Simulatetonerwechsel", OracleDbType.Number, p_Simulatetonerwechsel)
          .ExecuteAsync(default);

        return (mp_Gesamtseiten.AsNullableDecimal(), mp_Tonerstand.AsNullableDecimal(), mp_Restseiten.AsNullableDecimal(), mp_Gedruckteseiten.AsNullableDecimal());
      }

      /// <summary>
      /// Returns the Number from Get_Acvlaufzeitverbr for one firm. Here p_Firmaid is sent without
      /// the size 3 used in the other firm-id calls.
      /// </summary>
      public async Task<decimal?> Get_AcvlaufzeitverbrAsync(DbContext context, string? p_Firmaid)
      {
        // The return parameter lands in Cmagn, which is converted with AsNullableDecimal after the
        // await.
        OracleParameter? Cmagn = null;

        await PackageCall("Get_Acvlaufzeitverbr", context)
          .AddReturnParam(OracleDbType.Number, out Cmagn)
          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
          .ExecuteAsync(default);

        return Cmagn.AsNullableDecimal();
      }

      /// <summary>
      /// Sends a serial-number id and a numeric toner type to Getanzahltonerlager and returns its
      /// Number result as decimal?.
      /// </summary>
      public async Task<decimal?> GetanzahltonerlagerAsync(DbContext context, string? Csnid, decimal Nsntonertyp)
      {
        OracleParameter? Canzahl = null;

        await PackageCall("Getanzahltonerlager", context)
          .AddReturnParam(OracleDbType.Number, out Canzahl)
          .AddInParam("Csnid", OracleDbType.VarChar, Csnid)
          .AddInParam("Nsntonertyp", OracleDbType.Number, Nsntonertyp)
          .ExecuteAsync(default);

        return Canzahl.AsNullableDecimal();
      }
    }
  }
