using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for a customs statistics group, scoped to one company through FirmaID. MassID is
/// paired with the Masseinheiten navigation property, so changing either one means keeping the two
/// consistent for Entity Framework Core. The property is virtual, which lets lazy-loading proxies
/// override it when they are enabled. Ursprungsland, GewichtPflicht, ZusatzME, Typ,
/// DienstleistungsKode, ArtLieferung and ZeilePruefen are declared outside the region of values
/// sent unchanged to the client. Typ and ArtLieferung are plain ints. Their allowed values are not
/// defined in this class.
/// </summary>
public class IntrastatgruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
{
    #region IEntityWithID

    /// <summary>
    /// Gets or sets the ID
    /// </summary>
    public string ID { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the MassID
    /// </summary>
    public string MassID { get; set; }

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


    #region IEntityWithBezeichnung1/2/3

    /// <summary>
    /// Gets or sets the Bezeichnung1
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
    /// Gets or sets the Zolltarif
    /// </summary>
    public string Zolltarif { get; set; }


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

    #endregion

    /// <summary>
    /// Gets or sets the Ursprungsland
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string Ursprungsland { get; set; }

    /// <summary>
    /// Gets or sets the GewichtPflicht
    /// </summary>
    public bool GewichtPflicht { get; set; }

    /// <summary>
    /// Gets or sets the ZusatzME
    /// </summary>
    public string ZusatzME { get; set; }

    /// <summary>
    /// Gets or sets the Typ
    /// </summary>
    public int Typ { get; set; }

    /// <summary>
    /// Gets or sets the DienstleistungsKode
    /// </summary>
    public string DienstleistungsKode { get; set; }

    /// <summary>
    /// Gets or sets the ArtLieferung
    /// </summary>
    public int ArtLieferung { get; set; }

    /// <summary>
    /// Gets or sets the ZeilePruefen
    /// </summary>
    public bool ZeilePruefen { get; set; }

    #region navigation properties

    ///<inheritdoc cref="MasseinheitenDb"/>
    public virtual MasseinheitenDb Masseinheiten { get; set; }

    #endregion
}
