/*
 * Maps a TEXTDEFORDNER row, keyed by TXO_ID, to a property bag holding a number, three
 * descriptions, audit stamps, an update counter and a few int settings, with no logic. Unlike
 * JobsDb, it implements no IEntityWithFirmaID and has no FIR_ID column, so it is not scoped to a
 * company through that interface.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Text definition folder model.
/// </summary>
[DbTable("TEXTDEFORDNER")]
public class TextDefOrdnerDb : 
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region interface IEntityWithID
    
    [DbColumn("TXO_ID")]
    public string ID { get; set; } = null!;

    #endregion interface IEntityWithID

    [DbColumn("TXO_NUMMER")]
    public int Nummer { get; set; }
    
    #region interface IEntityWithBezeichnung123
    
    [DbColumn("TXO_BEZEICHNUNG1")]
    public string? Bezeichnung1 { get; set; }

    [DbColumn("TXO_BEZEICHNUNG2")]
    public string? Bezeichnung2 { get; set; }

    [DbColumn("TXO_BEZEICHNUNG3")]
    public string? Bezeichnung3 { get; set; }
    #endregion interface IEntityWithBezeichnung123

    #region interface IEntityWithCreateUpdateUser
    
    [DbColumn("TXO_CRDATE")]
    public DateTime? CreateDate { get; set; }

    [DbColumn("TXO_CRUSER")]
    public string? CreateUser { get; set; }

    [DbColumn("TXO_UPDATE")]
    public DateTime? UpdateDate { get; set; }

    [DbColumn("TXO_UPUSER")]
    public string? UpdateUser { get; set; }

    [DbColumn("TXO_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify

    [DbColumn("TXO_UPDCNT")]
    public long? UpdateCnt { get; set; }

    #endregion interface IEntityWithCreateUpdateModify

    [DbColumn("TXO_INFOBOXUEBER")]
    public int InfoboxUeber {get;set;}
    
    /// <summary>
    /// Typ and, below, Reihenfolge are ints, so ordering by Reihenfolge is numeric: 2 sorts before
    /// 10, which a string sort order would not do.
    /// </summary>
    [DbColumn("TXO_TYP")]
    public int Typ { get; set; }

    /// <summary>
    /// Reihenfolge
    /// </summary>
    [DbColumn("TXO_REIHENFOLGE")]
    public int Reihenfolge { get; set; }

    /// <summary>
    /// The property and the column are spelled differently. The DbColumn value is what addresses
    /// the database, so renaming the property leaves the mapping unchanged.
    /// </summary>
    [DbColumn("TXO_TEXTDEFPROPERTYSICHTARKEITEN")]
    public string? TXDefPropertySichtbarkeiten {get; set; }
}
