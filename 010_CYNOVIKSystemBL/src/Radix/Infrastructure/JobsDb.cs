/*
 * Maps one row of the JOBS table to a property bag with no logic. Each property names its column
 * through a DbColumn attribute. The listed interfaces expose the ID, company, three descriptions,
 * audit stamps and update counter to the shared EF Core library. Scheduling fields (start and end
 * date and time, repetition kind, interval, weekday flags, month days, months, hours), call setup
 * and run statistics are only stored here, and the code that reads them gives them their meaning.
 * Rows are reached through the Jobs members of SystemContext and SystemContextReadOnly.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Non-nullable string properties start as null! only to satisfy nullable reference checks, so a
/// newly constructed instance still holds null in them until the caller or a loaded row fills them.
/// </summary>
[DbTable("JOBS")]
public class JobsDb : 
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region interface IEntityWithID
    /// <summary>
    /// JOB_ID is the key that generic code reads through IEntityWithID.
    /// </summary>
    [DbColumn("JOB_ID")]
    public string ID { get; set; } = null!;
    #endregion interface IEntityWithID

    #region interface IEntityWithFirmaID

    /// <summary>
    /// Firm identification (FK to FIRMEN table).
    /// </summary>
    [DbColumn("FIR_ID")]
    public string FirmaID { get; set; } = null!;

    #endregion interface IEntityWithFirmaID

    #region interface IEntityWithKode
    
    /// <summary>
    /// The region is named after IEntityWithKode, but the class does not list that interface, so
    /// code that works only through the listed interfaces cannot see Kode.
    /// </summary>
    [DbColumn("JOB_KODE")]
    public string Kode { get; set; } = null!;
    #endregion interface IEntityWithKode

    #region interface IEntityWithBezeichnung123
    
    /// <summary>
    /// All three description columns are nullable, so code reading them through
    /// IEntityWithBezeichnung123 has to handle any of them being null.
    /// </summary>
    [DbColumn("JOB_BEZEICHNUNG1")]
    public string? Bezeichnung1 { get; set; }

    [DbColumn("JOB_BEZEICHNUNG2")]
    public string? Bezeichnung2 { get; set; }

    [DbColumn("JOB_BEZEICHNUNG3")]
    public string? Bezeichnung3 { get; set; }
    #endregion interface IEntityWithBezeichnung123
   
    #region interface IEntityWithCreateUpdateUser
    
    /// <summary>
    /// The audit stamps are nullable, so a row with no recorded creator or update time loads with
    /// null here.
    /// </summary>
    [DbColumn("JOB_CRDATE")]
    public DateTime? CreateDate { get; set; }

    [DbColumn("JOB_CRUSER")]
    public string? CreateUser { get; set; }

    [DbColumn("JOB_UPDATE")]
    public DateTime? UpdateDate { get; set; }

    [DbColumn("JOB_UPUSER")]
    public string? UpdateUser { get; set; }

    [DbColumn("JOB_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify
    
    /// <summary>
    /// UpdateCnt is a nullable long, so a missing count reads as null, not as zero.
    /// </summary>
    [DbColumn("JOB_UPDCNT")]
    public long? UpdateCnt { get; set; }
    #endregion interface IEntityWithCreateUpdateModify
    
    #region job execution and server
    
    /// <summary>
    /// Both user IDs are plain strings with no navigation property. Because SystemContext removes
    /// foreign-key discovery, no relationship to BENUTZER is inferred from their names.
    /// </summary>
    [DbColumn("JOB_SERVERBENID")]
    public string ServerBenID { get; set; } = null!;
    
    [DbColumn("JOB_BENID")]
    public string BenID { get; set; } = null!;
    
    /// <summary>
    /// Status is a raw int and StatusText is free text; this class keeps no mapping between the
    /// two.
    /// </summary>
    [DbColumn("JOB_STATUS")]
    public int Status { get; set; }

    [DbColumn("JOB_STATUSTEXT")]
    public string? StatusText { get; set; }

    /// <summary>
    /// Unlike every other property in this class, AusfuehrungText has no DbColumn attribute, so no
    /// column name is declared for it here.
    /// </summary>
    public string? AusfuehrungText { get; set; }
    #endregion job execution and server

    #region job execution timing and scheduling
    
    [DbColumn("JOB_AUFRUF_ART")]
    public int AufrufArt { get; set; }
    
    /// <summary>
    /// DateTimePicker property for start date.
    /// </summary>
    [DbColumn("JOB_START_DATUM")]
    public DateTime? StartDatum { get; set; }

    /// <summary>
    /// Time of day when the job starts executing.
    /// The required time-of-day a job should be executed.
    /// The time of day in seconds (0-86400) without any reference to a specific date.
    /// </summary>
    [DbColumn("JOB_START_ZEIT")]
    public int StartZeit { get; set; }
    
    /// <summary>
    /// Calendar date when job scheduling ends.
    /// </summary>
    [DbColumn("JOB_ENDE_DATUM")]
    public DateTime? EndeDatum { get; set; }
    
    /// <summary>
    /// StartZeit keeps the time of day apart from the date, so 08:30 is stored as 8 × 3600 + 30 ×
    /// 60 = 30600. EndeZeit is the matching int for the end side, and no scale is stated on it.
    /// </summary>
    [DbColumn("JOB_ENDE_ZEIT")]
    public int EndeZeit { get; set; }

    #endregion job execution timing and scheduling
    
    #region job execution config
    
    /// <summary>
    /// The call target is spread over Aufruf, AufrufObjekt and AufrufMethode, and all three are
    /// nullable, so a row may carry only some of them.
    /// </summary>
    [DbColumn("JOB_AUFRUF")]
    public string? Aufruf { get; set; }
    
    [DbColumn("JOB_WIEDERHOLUNGS_ART")]
    public int WiederholungsArt { get; set; }
    
    /// <summary>
    /// Intervall is a bare int, and this class does not fix its unit.
    /// </summary>
    [DbColumn("JOB_INTERVALL")]
    public int Intervall { get; set; }

    /// <summary>
    /// AusfuehrungJetzt is an int rather than a bool, so values other than 0 and 1 can be stored.
    /// </summary>
    [DbColumn("JOB_AUSFUEHR_JETZT")]
    public int AusfuehrungJetzt { get; set; }

    [DbColumn("JOB_EINSTELLUNGEN_NAME")]
    public string? EinstellungenName { get; set; }

    [DbColumn("JOB_BEDINGUNG")]
    public string Bedingung { get; set; } = null!;

    [DbColumn("JOB_AUFRUF_OBJEKT")]
    public int? AufrufObjekt { get; set; }
    
    [DbColumn("JOB_AUFRUF_METHOD")]
    public string? AufrufMethode { get; set; }

    [DbColumn("JOB_FEHLERBEHANDLUNG")]
    public int? Fehlerbehandlung { get; set; }

    [DbColumn("JOB_PRIORITAET")]
    public int? Prioritaet { get; set; }

    [DbColumn("JOB_TYP")]
    public int Typ { get; set; }

    [DbColumn("JOB_SYSJOB")]
    public bool SystemJob { get; set; }

    [DbColumn("JOB_LAUF")]
    public string Lauf { get; set; } = null!;

    [DbColumn("JOB_FENSTER")]
    public string? Fenster { get; set; }
    #endregion job execution config
    
    #region repetition monthly config
    
    [DbColumn("JOB_MONATLICH_ART")]
    public int MonatlichArt { get; set; }
    #endregion repetition monthly config
    
    #region repetition weekly config
    
    /// <summary>
    /// Each weekday has its own bool column. A job on Monday and Thursday sets Montag and
    /// Donnerstag to true and leaves the other five false.
    /// </summary>
    [DbColumn("JOB_AM_MONTAG")]
    public bool Montag { get; set; }

    [DbColumn("JOB_AM_DIENSTAG")]
    public bool Dienstag { get; set; }

    [DbColumn("JOB_AM_MITTWOCH")]
    public bool Mittwoch { get; set; }

    [DbColumn("JOB_AM_DONNERSTAG")]
    public bool Donnerstag { get; set; }

    [DbColumn("JOB_AM_FREITAG")]
    public bool Freitag { get; set; }

    [DbColumn("JOB_AM_SAMSTAG")]
    public bool Samstag { get; set; }

    [DbColumn("JOB_AM_SONNTAG")]
    public bool Sonntag { get; set; }
    #endregion repetition weekly config
    
    #region repetition day/time config
    
    /// <summary>
    /// Monatstag holds a single day as an int, while Monatstage, Monate and Stunden are nullable
    /// strings whose format is set by the code that writes them.
    /// </summary>
    [DbColumn("JOB_AM_MONATSTAG")]
    public int Monatstag { get; set; }

    [DbColumn("JOB_AM_MONATSTAGE")]
    public string? Monatstage { get; set; }

    [DbColumn("JOB_AM_MONATE")]
    public string? Monate { get; set; }

    [DbColumn("JOB_AM_STUNDEN")]
    public string? Stunden { get; set; }
    #endregion repetition day/time config
    
    #region post execution and control flags
    
    [DbColumn("JOB_NACHHER")]
    public bool AusfuehrungNachher { get; set; }

    [DbColumn("JOB_INAKTIV")]
    public bool Inaktiv { get; set; }

    [DbColumn("JOB_SCHREIBGESCHUETZT")]
    public bool Schreibgeschuetzt { get; set; }
    #endregion post execution and control flags
    
    #region post execution and import control
    
    /// <summary>
    /// This column carries the DLG_ prefix rather than JOB_, so a search over JOB_ columns will
    /// miss it.
    /// </summary>
    [DbColumn("DLG_SPRID")]
    public string? DlgSprid { get; set; }

    [DbColumn("JOB_GESTARTET_INFO")]
    public string? GestartetInfo { get; set; }

    /// <summary>
    /// The run counters are nullable longs, so null and 0 read differently. NumZeitSek is likewise
    /// nullable, unlike LetzteAusfuehrungDauerSek below.
    /// </summary>
    [DbColumn("JOB_NUM_GESTARTET")]
    public long? NumGestartet { get; set; }

    [DbColumn("JOB_NUM_BEENDET_OK")]
    public long? NumBeendetOk { get; set; }

    [DbColumn("JOB_NUM_BEENDET_WARNUNGEN")]
    public long? NumBeendetWarnungen { get; set; }

    [DbColumn("JOB_NUM_BEENDET_FEHLER")]
    public long? NumBeendetFehler { get; set; }

    [DbColumn("JOB_NUM_BEENDET_FEHLER_SCHWER")]
    public long? NumBeendetFehlerSchwer { get; set; }

    [DbColumn("JOB_NUM_ZEIT_SEK")]
    public double? NumZeitSek { get; set; }

    /// <summary>
    /// As a non-nullable double, this property cannot take a database NULL. EF Core throws when it
    /// materialises such a row instead of reading 0.
    /// </summary>
    [DbColumn("JOB_LAST_AUSFUEHRUNG_DAUER_SEK")]
    public double LetzteAusfuehrungDauerSek { get; set; }

    /// <summary>
    /// Timestamp when import protocol became available for review.
    /// </summary>
    [DbColumn("JOB_IMPORTPROT_VORHANDEN")]
    public DateTime? ImportProtvorhandenDT { get; set; }
    #endregion post execution and import control
    
    #region execution history
    
    /// <summary>
    /// DateTimePicker property for last execution timestamp.
    /// </summary>
    [DbColumn("JOB_LETZTER_AUFRUF")]
    public DateTime? LetzterAufruf { get; set; }
    #endregion execution history
}
