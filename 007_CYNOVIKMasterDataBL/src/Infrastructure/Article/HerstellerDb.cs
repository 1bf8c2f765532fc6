using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
// ReSharper disable once IdentifierTypo
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for a manufacturer record, scoped to one company through FirmaID. It carries lock
/// and inactive flags (Gesperrt, Inaktiv), audit timestamps and an UpdateCnt counter. Url, TxtID,
/// ITscopeManufacturerID and COPManID sit in the region whose values are sent unchanged between
/// client and server. COPManID is a non-nullable int, so a record without a value holds 0 rather
/// than null. Only the fields themselves are shown here; no navigation links to other entities are
/// declared on this class.
/// </summary>
public class HerstellerDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
{
    #region IEntityWithID

    /// <summary>
    /// Gets or sets the ID
    /// </summary>
    public string ID { get; set; }

    #endregion

    #region IEntityWithFirmaID
    /// <summary>
    /// Gets or sets the FirmaId
    /// </summary>
    public string FirmaID { get; set; }
    #endregion

    /// <summary>
    /// Gets or sets the Kode
    /// </summary>
    public string Kode { get; set; }

    /// <summary>
    /// Gets or sets the Bezeichnung
    /// </summary>
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Gets or sets the UrsprungsLand
    /// </summary>
    public string UrsprungsLand { get; set; }

    #region IEntityWithRadixInaktivGesperrt

    /// <summary>
    /// Gets or sets the Gesperrt
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    /// <summary>
    /// Gets or sets the Inaktiv
    /// </summary>
    public bool Inaktiv { get; set; }

    #endregion

    #region IEntityWithCreateUpdateModify
    /// <summary>
    /// Gets or sets the CreateDate
    /// </summary>
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Gets or sets the UpdateDate
    /// </summary>
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Gets or sets the ModifyDate
    /// </summary>
    public DateTime? ModifyDate { get; set; }
    #endregion

    #region IEntityWithUpdateCnt
    /// <summary>
    /// Gets or sets the UpdateCnt
    /// </summary>
    public long? UpdateCnt { get; set; }
    #endregion

    #region Zusatzdaten, die unverändert an Client-Server gesendet werden

    /// <summary>
    /// Gets or sets the CreateUser
    /// </summary>
    public string CreateUser { get; set; }

    /// <summary>
    /// Gets or sets the UpdateUser
    /// </summary>
    public string UpdateUser { get; set; }

    /// <summary>
    /// Gets or sets the Url
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// Gets or sets the TxtId
    /// </summary>
    public string TxtID { get; set; }

    /// <summary>
    /// Gets or sets the ITscopeManufacturerID
    /// </summary>
    public string ITscopeManufacturerID { get; set; }

    /// <summary>
    /// Gets or sets the COPManID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int COPManID { get; set; }
    #endregion

}
