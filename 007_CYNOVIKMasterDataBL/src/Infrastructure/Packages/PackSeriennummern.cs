namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackSeriennummern
  : IPackSeriennummern
{

  /// <summary>
  /// Resolves the user ID for each package call. It is kept for the lifetime of this instance.
  /// </summary>
  protected readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;

  public PackSeriennummern(
    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService
  )
  {
    this._CurrentUserResolverService = currentUserResolverService;
  }

  /// <summary>
  /// Every call goes to the database package "PackSeriennummern". The current user's ID is resolved
  /// from the same context on each call, so a call always runs under the user tied to the context
  /// it was given.
  /// </summary>
  private JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall PackageCall(string name, Microsoft.EntityFrameworkCore.DbContext context)
  {
    // The package name and routine name are passed as plain strings and are not checked at compile
    // time. Renaming a routine in the database needs a matching change in the string here or at
    // the call site.
    return new JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall("PackSeriennummern", name, context, this._CurrentUserResolverService.GetUserID(context));
  }
  /// <summary>
  /// The three results are nullable decimals. Each one can come back null independently, so callers
  /// must check each element on its own.
  /// </summary>
  public async System.Threading.Tasks.Task<(decimal? p_gintervalltoneranz, decimal? p_gintervalltonerstand, decimal? p_gintervallumschaltzeitpunkt)> Calctonerdaten1Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snid,
    decimal p_Sntonertyp,
    decimal p_Berechnetonerstand,
    System.DateTime p_Datum,
    decimal p_Gesamtseiten,
    decimal p_Tonerstand,
    decimal p_Restseiten
  )
  {

    // The in-parameters are bound by name. Their order here only needs to match the names the
    // routine declares.
    var p0 = await this.PackageCall("Calctonerdaten1", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Berechnetonerstand)
      .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
      .AddInParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Number, p_Gesamtseiten)
      .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Tonerstand)
      .AddInParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Number, p_Restseiten)
      .AddOutParam("p_gIntervalltoneranz", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervalltonerstand", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervallumschaltzeitpunkt", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    // Out values are read by name, not by position. The tuple order comes from this line, not from
    // the order of the AddOutParam calls. A name that differs from its AddOutParam name will not
    // match the parameter that was added.
    var retVal = (p0.OutValue<decimal?>("p_gIntervalltoneranz")!, p0.OutValue<decimal?>("p_gIntervalltonerstand")!, p0.OutValue<decimal?>("p_gIntervallumschaltzeitpunkt")!);
    return retVal!;
  }

  /// <summary>
  /// This overload passes no p_Berechnetonerstand and no p_Datum. Otherwise it binds the same
  /// inputs and outputs as Calctonerdaten1.
  /// </summary>
  public async System.Threading.Tasks.Task<(decimal? p_gintervalltoneranz, decimal? p_gintervalltonerstand, decimal? p_gintervallumschaltzeitpunkt)> Calctonerdaten2Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snid,
    decimal p_Sntonertyp,
    decimal p_Gesamtseiten,
    decimal p_Tonerstand,
    decimal p_Restseiten
  )
  {

    var p0 = await this.PackageCall("Calctonerdaten2", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Number, p_Gesamtseiten)
      .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Tonerstand)
      .AddInParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Number, p_Restseiten)
      .AddOutParam("p_gIntervalltoneranz", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervalltonerstand", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervallumschaltzeitpunkt", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    var retVal = (p0.OutValue<decimal?>("p_gIntervalltoneranz")!, p0.OutValue<decimal?>("p_gIntervalltonerstand")!, p0.OutValue<decimal?>("p_gIntervallumschaltzeitpunkt")!);
    return retVal!;
  }

  /// <summary>
  /// This overload drops p_Firmaid and adds p_Simulatetonerwechsel. Its outputs have the same names
  /// as in Calctonerdaten1 and 2.
  /// </summary>
  public async System.Threading.Tasks.Task<(decimal? p_gintervalltoneranz, decimal? p_gintervalltonerstand, decimal? p_gintervallumschaltzeitpunkt)> Calctonerdaten3Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    decimal p_Sntonertyp,
    decimal p_Berechnetonerstand,
    System.DateTime p_Datum,
    decimal p_Gesamtseiten,
    decimal p_Tonerstand,
    decimal p_Restseiten,
    decimal p_Simulatetonerwechsel
  )
  {

    var p0 = await this.PackageCall("Calctonerdaten3", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Berechnetonerstand)
      .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
      .AddInParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Number, p_Gesamtseiten)
      .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Tonerstand)
      .AddInParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Number, p_Restseiten)
      .AddInParam("p_Simulatetonerwechsel", Devart.Data.Oracle.OracleDbType.Number, p_Simulatetonerwechsel)
      .AddOutParam("p_gIntervalltoneranz", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervalltonerstand", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervallumschaltzeitpunkt", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    var retVal = (p0.OutValue<decimal?>("p_gIntervalltoneranz")!, p0.OutValue<decimal?>("p_gIntervalltonerstand")!, p0.OutValue<decimal?>("p_gIntervallumschaltzeitpunkt")!);
    return retVal!;
  }

  /// <summary>
  /// Same inputs as Calctonerdaten3, with one extra out value, p_gumschaltung.
  /// </summary>
  public async System.Threading.Tasks.Task<(decimal? p_gumschaltung, decimal? p_gintervalltoneranz, decimal? p_gintervalltonerstand, decimal? p_gintervallumschaltzeitpunkt)> Calctonerdaten4Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    decimal p_Sntonertyp,
    decimal p_Berechnetonerstand,
    System.DateTime p_Datum,
    decimal p_Gesamtseiten,
    decimal p_Tonerstand,
    decimal p_Restseiten,
    decimal p_Simulatetonerwechsel
  )
  {

    var p0 = await this.PackageCall("Calctonerdaten4", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Berechnetonerstand)
      .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
      .AddInParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Number, p_Gesamtseiten)
      .AddInParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Number, p_Tonerstand)
      .AddInParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Number, p_Restseiten)
      .AddInParam("p_Simulatetonerwechsel", Devart.Data.Oracle.OracleDbType.Number, p_Simulatetonerwechsel)
      .AddOutParam("p_gumschaltung", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervalltoneranz", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervalltonerstand", Devart.Data.Oracle.OracleDbType.Number)
      .AddOutParam("p_gIntervallumschaltzeitpunkt", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    // p_gumschaltung comes first in the tuple, followed by the three interval values. Those three
    // have the same names and order as in Calctonerdaten1 to 3.
    var retVal = (p0.OutValue<decimal?>("p_gumschaltung")!, p0.OutValue<decimal?>("p_gIntervalltoneranz")!, p0.OutValue<decimal?>("p_gIntervalltonerstand")!, p0.OutValue<decimal?>("p_gIntervallumschaltzeitpunkt")!);
    return retVal!;
  }

  /// <summary>
  /// Returns the routine's VarChar return value as a string, which may be null. Unlike
  /// Createseriennummer2, this overload also sends p_Zeichnungsnummer.
  /// </summary>
  public async System.Threading.Tasks.Task<string> Createseriennummer1Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snseriennummer,
    string p_Artid,
    System.DateTime p_Dokdatum,
    string p_Zeichnungsnummer
  )
  {

    var p0 = await this.PackageCall("Createseriennummer1", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snseriennummer", Devart.Data.Oracle.OracleDbType.VarChar, p_Snseriennummer)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .AddInParam("p_Dokdatum", Devart.Data.Oracle.OracleDbType.Date, p_Dokdatum)
      .AddInParam("p_Zeichnungsnummer", Devart.Data.Oracle.OracleDbType.VarChar, p_Zeichnungsnummer)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.VarChar)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<string>();
  }

  /// <summary>
  /// Same call as Createseriennummer1 without p_Zeichnungsnummer.
  /// </summary>
  public async System.Threading.Tasks.Task<string> Createseriennummer2Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snseriennummer,
    string p_Artid,
    System.DateTime p_Dokdatum
  )
  {

    var p0 = await this.PackageCall("Createseriennummer2", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snseriennummer", Devart.Data.Oracle.OracleDbType.VarChar, p_Snseriennummer)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .AddInParam("p_Dokdatum", Devart.Data.Oracle.OracleDbType.Date, p_Dokdatum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.VarChar)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<string>();
  }

  /// <summary>
  /// The C# parameters have no "p_" prefix, but they are bound as p_Cfirmaid and p_Cdokid.
  /// </summary>
  public async System.Threading.Tasks.Task<decimal?> DuplicatesnAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Cfirmaid,
    string Cdokid
  )
  {

    var p0 = await this.PackageCall("Duplicatesn", context)
      .AddInParam("p_Cfirmaid", Devart.Data.Oracle.OracleDbType.VarChar, Cfirmaid)
      .AddInParam("p_Cdokid", Devart.Data.Oracle.OracleDbType.VarChar, Cdokid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  /// <summary>
  /// This call has no return or out value. Completion of the task is the only result the caller
  /// sees.
  /// </summary>
  public async System.Threading.Tasks.Task GeneratesnzaehlertypenAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    string p_Artid
  )
  {
    await this.PackageCall("Generatesnzaehlertypen", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .ExecuteAsync()
    ;
  }

  /// <summary>
  /// The date limit and the create date are sent as VarChar strings, not as Date values. Their text
  /// format has to be what the routine expects.
  /// </summary>
  public async System.Threading.Tasks.Task<decimal?> Generatetempsnsummen_AlleAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Datumbis,
    string p_Tmpsnsumkode,
    string p_Tmpsnsumcreatedate
  )
  {

    // All three Generatetempsnsummen variants share p_Tmpsnsumkode. The same code is then passed
    // to Gettempsnbestand to read the generated totals.
    var p0 = await this.PackageCall("Generatetempsnsummen_Alle", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Datumbis", Devart.Data.Oracle.OracleDbType.VarChar, p_Datumbis)
      .AddInParam("p_Tmpsnsumkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumkode)
      .AddInParam("p_Tmpsnsumcreatedate", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumcreatedate)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  /// <summary>
  /// Narrows the totals run to one p_Artid. The remaining inputs match Generatetempsnsummen_Alle.
  /// </summary>
  public async System.Threading.Tasks.Task<decimal?> Generatetempsnsummen_ArtikelAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Artid,
    string p_Datumbis,
    string p_Tmpsnsumkode,
    string p_Tmpsnsumcreatedate
  )
  {

    var p0 = await this.PackageCall("Generatetempsnsummen_Artikel", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .AddInParam("p_Datumbis", Devart.Data.Oracle.OracleDbType.VarChar, p_Datumbis)
      .AddInParam("p_Tmpsnsumkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumkode)
      .AddInParam("p_Tmpsnsumcreatedate", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumcreatedate)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  /// <summary>
  /// Narrows the totals run to one p_Snid. The remaining inputs match Generatetempsnsummen_Alle.
  /// </summary>
  public async System.Threading.Tasks.Task<decimal?> Generatetempsnsummen_SnAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snid,
    string p_Datumbis,
    string p_Tmpsnsumkode,
    string p_Tmpsnsumcreatedate
  )
  {

    var p0 = await this.PackageCall("Generatetempsnsummen_Sn", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Datumbis", Devart.Data.Oracle.OracleDbType.VarChar, p_Datumbis)
      .AddInParam("p_Tmpsnsumkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumkode)
      .AddInParam("p_Tmpsnsumcreatedate", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumcreatedate)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetanzahltonerlagerAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csnid,
    decimal Nsntonertyp
  )
  {

    // The routine's parameters use the "c_" and "n_" prefixes, so the bind names differ from the
    // "p_" style used elsewhere in this class.
    var p0 = await this.PackageCall("Getanzahltonerlager", context)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("n_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, Nsntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetbestandAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Cfirmaid,
    string Csnid,
    string Cdepotid,
    string Cstellplatz
  )
  {

    // The C# argument Cstellplatz is bound as c_Stplatz.
    var p0 = await this.PackageCall("Getbestand", context)
      .AddInParam("c_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, Cfirmaid)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("c_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, Cdepotid)
      .AddInParam("c_Stplatz", Devart.Data.Oracle.OracleDbType.VarChar, Cstellplatz)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetbestandstplsummenAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Snid,
    string p_Depotid,
    string p_Stplid
  )
  {

    // This call uses p_Stplid as its bind name, while Getbestand uses c_Stplatz.
    var p0 = await this.PackageCall("Getbestandstplsummen", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
      .AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, p_Stplid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetdiffzaehlerstandAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    string p_Zaehltypid,
    System.DateTime p_Startdatum,
    System.DateTime p_Enddatum,
    decimal? p_Berechneersteletzte
  )
  {

    // p_Berechneersteletzte is nullable and passed through as it is.
    var p0 = await this.PackageCall("Getdiffzaehlerstand", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Zaehltypid", Devart.Data.Oracle.OracleDbType.VarChar, p_Zaehltypid)
      .AddInParam("p_Startdatum", Devart.Data.Oracle.OracleDbType.Date, p_Startdatum)
      .AddInParam("p_Enddatum", Devart.Data.Oracle.OracleDbType.Date, p_Enddatum)
      .AddInParam("p_Berechneersteletzte", Devart.Data.Oracle.OracleDbType.Number, p_Berechneersteletzte)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> Getdiffzaehlerstand_VoAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    string p_Zaehltypid,
    string p_Startdatum,
    string p_Enddatum,
    decimal? p_Berechneersteletzte
  )
  {

    // Unlike Getdiffzaehlerstand, this variant passes both dates as VarChar strings. The database
    // side must parse them, so their text format is part of the contract with the routine.
    var p0 = await this.PackageCall("Getdiffzaehlerstand_Vo", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Zaehltypid", Devart.Data.Oracle.OracleDbType.VarChar, p_Zaehltypid)
      .AddInParam("p_Startdatum", Devart.Data.Oracle.OracleDbType.VarChar, p_Startdatum)
      .AddInParam("p_Enddatum", Devart.Data.Oracle.OracleDbType.VarChar, p_Enddatum)
      .AddInParam("p_Berechneersteletzte", Devart.Data.Oracle.OracleDbType.Number, p_Berechneersteletzte)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetfarbseitengedrucktAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csnid,
    decimal Ntonertyp,
    System.DateTime Daktuellesdatum
  )
  {

    // The date is sent as an Oracle Date. Only the parts of the DateTime that an Oracle Date can
    // hold reach the routine.
    var p0 = await this.PackageCall("Getfarbseitengedruckt", context)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("n_Tonertyp", Devart.Data.Oracle.OracleDbType.Number, Ntonertyp)
      .AddInParam("d_Aktuellesdatum", Devart.Data.Oracle.OracleDbType.Date, Daktuellesdatum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetgesamtseitenAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csnid,
    decimal Nsntonertyp
  )
  {

    var p0 = await this.PackageCall("Getgesamtseiten", context)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("n_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, Nsntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetintervallseitengedrucktAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    int p_Sntonertyp,
    System.DateTime p_Startdatum,
    System.DateTime p_Enddatum
  )
  {

    // p_Sntonertyp is an int here but a decimal in most other methods. Both are sent as Oracle
    // Number, so the caller's choice of type does not change what the routine receives.
    var p0 = await this.PackageCall("Getintervallseitengedruckt", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Startdatum", Devart.Data.Oracle.OracleDbType.Date, p_Startdatum)
      .AddInParam("p_Enddatum", Devart.Data.Oracle.OracleDbType.Date, p_Enddatum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetintervallseitengedrucktvoAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    int p_Sntonertyp,
    string p_Startdatum,
    string p_Enddatum
  )
  {

    // The routine name has an underscore ("_Vo") that the C# method name lacks. Search by the
    // database name, not the method name, when tracing this call.
    var p0 = await this.PackageCall("Getintervallseitengedruckt_Vo", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Startdatum", Devart.Data.Oracle.OracleDbType.VarChar, p_Startdatum)
      .AddInParam("p_Enddatum", Devart.Data.Oracle.OracleDbType.VarChar, p_Enddatum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  /// <summary>
  /// The parameter is a toner ID (c_Sntonerid), not a serial ID.
  /// </summary>
  public async System.Threading.Tasks.Task<decimal?> GetletztenzaehlerstandAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csntonerid,
    decimal Ntonertyp
  )
  {

    var p0 = await this.PackageCall("Getletztenzaehlerstand", context)
      .AddInParam("c_Sntonerid", Devart.Data.Oracle.OracleDbType.VarChar, Csntonerid)
      .AddInParam("n_Tonertyp", Devart.Data.Oracle.OracleDbType.Number, Ntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<(string p_benummer, string p_snzaehler)> GetnewseriennummerAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Firmaid,
    string p_Artid,
    string p_Benid,
    string p_Errorstring
  )
  {

    // The bind names must match the routine's parameter names. The C# parameter names are free,
    // but the strings in AddInParam and AddOutParam are not.
    var p0 = await this.PackageCall("Getnewseriennummer", context)
      .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.VarChar, p_Benid)
      .AddOutParam("p_benummer", Devart.Data.Oracle.OracleDbType.VarChar)
      .AddOutParam("p_snzaehler", Devart.Data.Oracle.OracleDbType.VarChar)
      .AddInOutParam("p_errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring)
      .ExecuteAsync()
    ;

    // Only p_benummer and p_snzaehler are read back. The value passed for p_errorstring is bound
    // as an in-out parameter, but its returned text is not part of the result.
    var retVal = (p0.OutValue<string>("p_benummer")!, p0.OutValue<string>("p_snzaehler")!);
    return retVal!;
  }

  public async System.Threading.Tasks.Task<decimal?> GetseitenanzahlAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    decimal p_Sntonertyp,
    System.DateTime p_Datum
  )
  {

    var p0 = await this.PackageCall("Getseitenanzahl", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> Getseitengedruckt1Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csntonerid,
    decimal Ntonertyp
  )
  {

    // The parameter is a toner ID, like Getletztenzaehlerstand.
    var p0 = await this.PackageCall("Getseitengedruckt1", context)
      .AddInParam("c_Sntonerid", Devart.Data.Oracle.OracleDbType.VarChar, Csntonerid)
      .AddInParam("n_Tonertyp", Devart.Data.Oracle.OracleDbType.Number, Ntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> Getseitengedruckt2Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csntonerid
  )
  {

    // Same as Getseitengedruckt1 without the toner type.
    var p0 = await this.PackageCall("Getseitengedruckt2", context)
      .AddInParam("c_Sntonerid", Devart.Data.Oracle.OracleDbType.VarChar, Csntonerid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetsnaufreserviertemengeAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Cfirmaid,
    string Csnid,
    string Caufbewid,
    string Caufstuid,
    string Cdepotid
  )
  {

    // All five keys are sent as VarChar. Any of them may be null if the routine accepts that.
    var p0 = await this.PackageCall("Getsnaufreserviertemenge", context)
      .AddInParam("c_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, Cfirmaid)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("c_Aufbewid", Devart.Data.Oracle.OracleDbType.VarChar, Caufbewid)
      .AddInParam("c_Aufstuid", Devart.Data.Oracle.OracleDbType.VarChar, Caufstuid)
      .AddInParam("c_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, Cdepotid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GetsnbewartikeltypAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid
  )
  {

    var p0 = await this.PackageCall("Getsnbewartikeltyp", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<string> GetsntonerartidAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    decimal p_Sntonertyp,
    System.DateTime? p_Datum
  )
  {

    // p_Datum is nullable here, unlike the other date inputs, so a null is passed to the routine
    // as it is.
    var p0 = await this.PackageCall("Getsntonerartid", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.VarChar)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<string>();
  }

  public async System.Threading.Tasks.Task<string> Getsnzaehltypid_ZaehltypartAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    int p_Zaehltypart,
    decimal? p_Mode
  )
  {

    // p_Zaehltypart is an int and p_Mode a nullable decimal. Both are bound as Oracle Number.
    var p0 = await this.PackageCall("Getsnzaehltypid_Zaehltypart", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Zaehltypart", Devart.Data.Oracle.OracleDbType.Number, p_Zaehltypart)
      .AddInParam("p_Mode", Devart.Data.Oracle.OracleDbType.Number, p_Mode)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.VarChar)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<string>();
  }

  public async System.Threading.Tasks.Task<string> GetstandardtonerartidAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    decimal p_Sntonertyp
  )
  {

    var p0 = await this.PackageCall("Getstandardtonerartid", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, p_Sntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.VarChar)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<string>();
  }

  public async System.Threading.Tasks.Task<decimal?> GettempsnbestandAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    string p_Tmpsnsumkode,
    string p_Depotid
  )
  {

    // p_Tmpsnsumkode selects the rows written by an earlier Generatetempsnsummen call that used
    // the same code.
    var p0 = await this.PackageCall("Gettempsnbestand", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Tmpsnsumkode", Devart.Data.Oracle.OracleDbType.VarChar, p_Tmpsnsumkode)
      .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GettoneracvAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csnid,
    decimal Nsntonertyp
  )
  {

    var p0 = await this.PackageCall("Gettoneracv", context)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("n_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, Nsntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> Gettoneracvwith0Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Csnid,
    decimal Nsntonertyp
  )
  {

    // Takes the same inputs as Gettoneracv but calls a separate routine.
    var p0 = await this.PackageCall("Gettoneracvwith0", context)
      .AddInParam("c_Snid", Devart.Data.Oracle.OracleDbType.VarChar, Csnid)
      .AddInParam("n_Sntonertyp", Devart.Data.Oracle.OracleDbType.Number, Nsntonertyp)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> GettonerberuecksichtigungAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Ctonerid
  )
  {

    var p0 = await this.PackageCall("Gettonerberuecksichtigung", context)
      .AddInParam("c_Tonerid", Devart.Data.Oracle.OracleDbType.VarChar, Ctonerid)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }

  public async System.Threading.Tasks.Task<decimal?> Gettonerdeckung1Async(
    Microsoft.EntityFrameworkCore.DbContext context,
    string Ctonerid,
    decimal Ngedruckteseiten
  )
  {

    // n_Gedruckteseiten is sent as an Oracle Number from a decimal. The C# side does not
    // range-check it.
    var p0 = await this.PackageCall("Gettonerdeckung1", context)
      .AddInParam("c_Tonerid", Devart.Data.Oracle.OracleDbType.VarChar, Ctonerid)
      .AddInParam("n_Gedruckteseiten", Devart.Data.Oracle.OracleDbType.Number, Ngedruckteseiten)
      .AddReturnParam("returnValue", Devart.Data.Oracle.OracleDbType.Number)
      .ExecuteAsync()
    ;

    return p0.ReturnValue<decimal?>();
  }
}
