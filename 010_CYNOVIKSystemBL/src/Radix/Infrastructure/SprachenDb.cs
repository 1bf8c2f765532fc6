using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Languages per company; the key property is SprID rather than ID, and the class does not list
/// IEntityWithID.
/// </summary>
[DbTable("SPRACHEN")]
public class SprachenDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithUpdateCnt
{
    #region interface IEntityWithID
    /// <summary>
    /// Language identifier (SPR_ID).
    /// </summary>
    [DbColumn("SPR_ID")]
    public string SprID { get; set; } = null!;
    #endregion interface IEntityWithID

    #region interface IEntityWithFirmaID

    /// <summary>
    /// Firm identification (FK to FIRMEN table).
    /// </summary>
    [DbColumn("FIR_ID")]
    public string FirmaID { get; set; } = null!;

    #endregion interface IEntityWithFirmaID

    #region language code and name
    /// <summary>
    /// Language code or abbreviation (e.g., 'DE', 'EN', 'FR') (SPR_KUERZEL) - c(10).
    /// </summary>
    [DbColumn("SPR_KUERZEL")]
    public string Kuerzel { get; set; } = null!;
    #endregion language code and name
    
    #region interface IEntityWithBezeichnung123
    /// <summary>
    /// Full language name (SPR_BEZEICHNUNG) - c(60).
    /// </summary>
    [DbColumn("SPR_BEZEICHNUNG")]
    public string? Bezeichnung { get; set; }
        
    /// <summary>
    /// Three numbered descriptions next to the unnumbered Bezeichnung; all are nullable.
    /// </summary>
    [DbColumn("SPR_BEZEICHNUNG1")]
    public string? Bezeichnung1 { get; set; }

    /// <summary>
    /// Second description.
    /// </summary>
    [DbColumn("SPR_BEZEICHNUNG2")]
    public string? Bezeichnung2 { get; set; }

    /// <summary>
    /// Third description.
    /// </summary>
    [DbColumn("SPR_BEZEICHNUNG3")]
    public string? Bezeichnung3 { get; set; }
    #endregion interface IEntityWithBezeichnung123
    
    #region alternative codes
    /// <summary>
    /// First alternative language code or abbreviation (SPR_KUERZEL1) - c(10).
    /// </summary>
    [DbColumn("SPR_KUERZEL1")]
    public string Kuerzel1 { get; set; } = null!;

    /// <summary>
    /// Second alternative language code or abbreviation (SPR_KUERZEL2) - c(10).
    /// </summary>
    [DbColumn("SPR_KUERZEL2")]
    public string Kuerzel2 { get; set; } = null!;

    /// <summary>
    /// Third alternative language code or abbreviation (SPR_KUERZEL3) - c(10).
    /// </summary>
    [DbColumn("SPR_KUERZEL3")]
    public string Kuerzel3 { get; set; } = null!;
    #endregion alternative codes
    
    #region language properties and flags
    /// <summary>
    /// Sort order (SPR_REIHENFOLGE) - c(5).
    /// </summary>
    [DbColumn("SPR_REIHENFOLGE")]
    public string? Reihenfolge { get; set; }

    /// <summary>
    /// Mandatory entry flag - whether this language must be specified (SPR_PFLICHTEINGABE) - l.
    /// </summary>
    [DbColumn("SPR_PFLICHTEINGABE")]
    public bool Pflichteingabe { get; set; }

    /// <summary>
    /// Dialog language flag (SPR_DIALOGSPRACHE) - l.
    /// </summary>
    [DbColumn("SPR_DIALOGSPRACHE")]
    public bool DialogSprache { get; set; }

    /// <summary>
    /// Used flag (SPR_BENUTZT) - l.
    /// </summary>
    [DbColumn("SPR_BENUTZT")]
    public bool Benutzt { get; set; }
    #endregion language properties and flags
    
    #region alternative and translation
    /// <summary>
    /// Alternative language ID for fallback (SPR_ALTERNATIVESPRID) - c(10).
    /// </summary>
    [DbColumn("SPR_ALTERNATIVESPRID")]
    public string? AlternativeSprID { get; set; }
    #endregion alternative and translation

    #region interface IEntityWithCreateUpdateUser
    
    /// <summary>
    /// Audit columns use the SPR_ prefix.
    /// </summary>
    [DbColumn("SPR_CRDATE")]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Nullable creating user.
    /// </summary>
    [DbColumn("SPR_CRUSER")]
    public string? CreateUser { get; set; }

    /// <summary>
    /// Nullable last update date.
    /// </summary>
    [DbColumn("SPR_UPDATE")]
    public DateTime? UpdateDate { get; set; }
    
    /// <summary>
    /// Nullable updating user.
    /// </summary>
    [DbColumn("SPR_UPUSER")]
    public string? UpdateUser { get; set; }
    
    /// <summary>
    /// Separate modification timestamp.
    /// </summary>
    [DbColumn("SPR_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify
    
    /// <summary>
    /// Nullable update counter.
    /// </summary>
    [DbColumn("SPR_UPDCNT")]
    public long? UpdateCnt { get; set; }
    #endregion interface IEntityWithCreateUpdateModify
    
    #region translation
    /// <summary>
    /// Translation control code or flags (TransKuerzel) - numeric (1).
    /// </summary>
    [DbColumn("TRANS_KUERZEL")]
    public int TransKuerzel { get; set; }
    #endregion translation
}
