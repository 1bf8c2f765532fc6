using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Entity model representing graphics from the GRAFIK table in the Radix/CYNOVIK database.
/// Stores graphic file data including binary content, metadata, and display properties.
/// </summary>
[DbTable("GRAFIK")]
public class GrafikenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region interface IEntityWithID
    /// <summary>
    /// Primary key of GRAFIK; FirmaID is also mapped but is not part of this key.
    /// </summary>
    [DbColumn("GRA_ID")]
    public string ID { get; set; } = null!;
    #endregion interface IEntityWithID

    #region interface IEntityWithCreateUpdateUser
    
    /// <summary>
    /// Audit columns share the GRA_ prefix with the rest of the table.
    /// </summary>
    [DbColumn("GRA_CRDATE")]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// The user name is nullable and may be missing on older rows.
    /// </summary>
    [DbColumn("GRA_CRUSER")]
    public string? CreateUser { get; set; }

    /// <summary>
    /// Last update date; ModifyDate below is mapped separately.
    /// </summary>
    [DbColumn("GRA_UPDATE")]
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Nullable like the other audit user fields.
    /// </summary>
    [DbColumn("GRA_UPUSER")]
    public string? UpdateUser { get; set; }

    /// <summary>
    /// Separate modification timestamp column.
    /// </summary>
    [DbColumn("GRA_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify

    /// <summary>
    /// Nullable update counter stored as a long.
    /// </summary>
    [DbColumn("GRA_UPDCNT")]
    public long? UpdateCnt { get; set; }

    #endregion interface IEntityWithCreateUpdateModify

    #region interface IEntityWithFirmaID

    /// <summary>
    /// Firm identification (FK to FIRMEN table).
    /// </summary>
    [DbColumn("FIR_ID")]
    public string FirmaID { get; set; } = null!;

    #endregion interface IEntityWithFirmaID

    #region basic graphic information properties

    /// <summary>
    /// Graphic format (e.g., PNG, JPG, GIF, SVG).
    /// Stored as integer value representing file format type.
    /// </summary>
    [DbColumn("GRA_FORMAT")]
    public int Format { get; set; }

    /// <summary>
    /// Graphic code/identifier for easy reference and lookup.
    /// </summary>
    [DbColumn("GRA_KODE")]
    public string Kode { get; set; } = null!;

    /// <summary>
    /// Reference counter for graphic usage tracking.
    /// </summary>
    [DbColumn("GRA_ZAEHLER")]
    public int Zaehler { get; set; }

    /// <summary>
    /// Graphic type identifier (categorization of graphic purpose).
    /// </summary>
    [DbColumn("GRA_TYP")]
    public int Typ { get; set; }

    /// <summary>
    /// Color information for the graphic (color palette or primary color).
    /// </summary>
    [DbColumn("GRA_FARBE")]
    public int Farbe { get; set; }

    /// <summary>
    /// Height of the graphic in pixels.
    /// </summary>
    [DbColumn("GRA_HOEHE")]
    public int Hoehe { get; set; }

    /// <summary>
    /// Width of the graphic in pixels.
    /// </summary>
    [DbColumn("GRA_BREITE")]
    public int Breite { get; set; }

    /// <summary>
    /// Proportion ratio (width/height) of the graphic.
    /// </summary>
    [DbColumn("GRA_PROPORTION")]
    public double Proportion { get; set; }

    /// <summary>
    /// Indicates whether this is the original source graphic or a modified version.
    /// </summary>
    [DbColumn("GRA_ORIGINAL")]
    public bool Original { get; set; }

    /// <summary>
    /// Original filename of the graphic.
    /// </summary>
    [DbColumn("GRA_DATEI")]
    public string DateiName { get; set; } = null!;

    /// <summary>
    /// Update flag indicating whether the graphic needs refresh or synchronization.
    /// </summary>
    [DbColumn("GRA_AKTUALISIEREN")]
    public bool Aktualisieren { get; set; }

    /// <summary>
    /// Binary image data stored as Large Binary Object (LOB).
    /// Contains the actual graphic file content.
    /// </summary>
    [DbColumn("GRA_DATEN")]
    public byte[] Daten { get; set; } = null!;

    #endregion basic graphic information properties
}
