using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

// ReSharper disable once IdentifierTypo
public class GrafikDefinitionenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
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
    /// Gets or sets the Typ
    /// </summary>
    public int Typ { get; set; }

    /// <summary>
    /// Gets or sets the Folge
    /// </summary>
    public int Folge { get; set; }

    #region IEntityWithBezeichnung1/2/3

    /// <summary>
    /// Gets or sets the Bezeichnung
    /// </summary>
    public string Bezeichnung1 { get; set; }

    /// <summary>
    /// Gets or sets the Bezeichnung2
    /// </summary>
    public string Bezeichnung2 { get; set; }

    /// <summary>
    /// Gets or sets the Bezeichnung3
    /// </summary>
    public string Bezeichnung3 { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the Format
    /// </summary>
    public int Format { get; set; }

    /// <summary>
    /// Gets or sets the Höhe
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int Hoehe { get; set; }

    /// <summary>
    /// Gets or sets the Breite
    /// </summary>
    public int Breite { get; set; }

    /// <summary>
    /// Gets or sets the Farbe
    /// </summary>
    public int Farbe { get; set; }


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
    /// Gets or sets the Ladentyp
    /// </summary>
    public int Ladentyp { get; set; }

    #endregion
}
