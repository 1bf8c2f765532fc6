using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

// ReSharper disable once IdentifierTypo
public class GarantieGruppenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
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
    /// Gets or sets the TxtId
    /// </summary>
    public string TxtID { get; set; }

    /// <summary>
    /// Gets or sets the Garantie
    /// </summary>
    public int Garantie { get; set; }

    /// <summary>
    /// Gets or sets the HerstellerAkt
    /// </summary>
    public bool HerstellerAkt { get; set; }

    /// <summary>
    /// Gets or sets the LieferantAkt
    /// </summary>
    public bool LieferantAkt { get; set; }

    /// <summary>
    /// Gets or sets the Comment
    /// </summary>
    public string Bemerkung { get; set; }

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
    /// Gets or sets the GarantieTage
    /// </summary>
    public int GarantieTage { get; set; }

    #endregion
}
