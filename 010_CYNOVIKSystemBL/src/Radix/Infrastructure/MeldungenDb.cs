using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// System messages (MELD).
/// </summary>
[DbTable("MELDUNGEN")]
public class MeldungenDb : IEntityWithID
{
    /// <summary>
    /// Primary key of MELDUNGEN; this table has no audit or update counter columns.
    /// </summary>
    [DbColumn("MELD_ID")]
    public string ID { get; set; } = null!;

    /// <summary>
    /// Command that triggered this message.
    /// </summary>
    [DbColumn("MELD_BEFEHL")]
    public string MeldBefehl { get; set; } = null!;

    /// <summary>
    /// Message destination reference.
    /// </summary>
    [DbColumn("MELD_ZIEL")]
    public string MeldZiel { get; set; } = null!;

    /// <summary>
    /// Plain text body; MeldTextHTML holds the HTML form separately.
    /// </summary>
    [DbColumn("MELD_TEXT")]
    public string MeldText { get; set; } = null!;

    /// <summary>
    /// ID of user who sent the message.
    /// </summary>
    [DbColumn("MELD_BEN_ID_SENDER")]
    public string BenIDSender { get; set; } = null!;

    /// <summary>
    /// Date and time when message was submitted.
    /// </summary>
    [DbColumn("MELD_DATE_TIME")]
    public DateTime? MeldDatumZeit { get; set; }

    /// <summary>
    /// Indicates if message has been read by recipient.
    /// </summary>
    [DbColumn("MELD_GELESEN")]
    public bool MeldGelesen { get; set; }

    /// <summary>
    /// Message type (1 = reminder, default = 0).
    /// </summary>
    [DbColumn("MELD_TYP")]
    public bool MeldTyp { get; set; }

    /// <summary>
    /// Macro field for additional message data.
    /// </summary>
    [DbColumn("MELD_MACRO")]
    public string MeldMacro { get; set; } = null!;

    /// <summary>
    /// Expiration date for message validity.
    /// </summary>
    [DbColumn("MELD_GUELTIG_BIS")]
    public DateTime? MeldGueltigBis { get; set; }

    /// <summary>
    /// HTML version of the message text.
    /// </summary>
    [DbColumn("MELD_TEXT_HTML")]
    public string MeldTextHTML { get; set; } = null!;

    /// <summary>
    /// Due date for task execution (if message relates to a task/job).
    /// </summary>
    [DbColumn("MELD_FAELLIGKEIT")]
    public DateTime? MeldFaelligkeit { get; set; }

    /// <summary>
    /// Message icon (bitmap data).
    /// </summary>
    [DbColumn("MELD_ICON")]
    public byte[]? MeldIcon { get; set; }

    /// <summary>
    /// Prevents email notification from being sent if true.
    /// </summary>
    [DbColumn("MELD_EMAIL_NICHT_SENDEN")]
    public bool? MeldEMailNichtSenden { get; set; }

    /// <summary>
    /// Date and time when email was actually sent.
    /// </summary>
    [DbColumn("MELD_EMAIL_GESENDET")]
    public DateTime? MeldEMailGesendet { get; set; }

    /// <summary>
    /// Specifies where in the application this message should be visible.
    /// </summary>
    [DbColumn("MELD_WHERE_SICHTBAR")]
    public string? MeldWhereSichtbar { get; set; }

    /// <summary>
    /// Firm identification (FK to FIRMEN table).
    /// </summary>
    [DbColumn("FIR_ID")]
    public string FirmaID { get; set; } = null!;
}
