using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for a classification node, scoped to one company through FirmaID. KlaDefID links to
/// its definition through the KlassifizierungsDef navigation. KlaVaterID points to another row of
/// this same type through Klassifizierungen_KlaVaterID, so nodes form a self-referencing tree. A
/// null KlaVaterID can mark a root only if the mapping makes the foreign key optional. Kode1 to
/// Kode10 match the ten Ebene levels of KlassifizierungsDefDb. Abschlusswahrsch is a double here
/// but a bool on the definition, so the same name holds a value in one class and an on/off switch
/// in the other. Farbe differs in the same way: an int here, a bool on the definition. Keep these
/// types apart when mapping between the two classes.
/// </summary>
public class KlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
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
    /// Gets or sets the KlaDefID
    /// </summary>
    public string KlaDefID { get; set; }

    /// <summary>
    /// Gets or sets the KlaVaterID
    /// </summary>
    public string KlaVaterID { get; set; }

    /// <summary>
    /// Gets or sets the Kode1
    /// </summary>
    public string Kode1 { get; set; }

    /// <summary>
    /// Gets or sets the Kode2
    /// </summary>
    public string Kode2 { get; set; }

    /// <summary>
    /// Gets or sets the Kode3
    /// </summary>
    public string Kode3 { get; set; }

    /// <summary>
    /// Gets or sets the Kode4
    /// </summary>
    public string Kode4 { get; set; }

    /// <summary>
    /// Gets or sets the Kode5
    /// </summary>
    public string Kode5 { get; set; }

    /// <summary>
    /// Gets or sets the Kode6
    /// </summary>
    public string Kode6 { get; set; }

    /// <summary>
    /// Gets or sets the Kode7
    /// </summary>
    public string Kode7 { get; set; }

    /// <summary>
    /// Gets or sets the Kode8
    /// </summary>
    public string Kode8 { get; set; }

    /// <summary>
    /// Gets or sets the Kode9
    /// </summary>
    public string Kode9 { get; set; }

    /// <summary>
    /// Gets or sets the Kode10
    /// </summary>
    public string Kode10 { get; set; }

    /// <summary>
    /// Gets or sets the TxtId
    /// </summary>
    public string TxtID { get; set; }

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
    /// Gets or sets the Gliederung
    /// </summary>
    public string Gliederung { get; set; }

    /// <summary>
    /// Gets or sets the Farbe
    /// </summary>
    public int Farbe { get; set; }

    /// <summary>
    /// Gets or sets the AnzeigeInternet
    /// </summary>
    public bool AnzeigeInternet { get; set; }

    /// <summary>
    /// Gets or sets the Bemerkung
    /// </summary>
    public string Bemerkung { get; set; }

    /// <summary>
    /// Gets or set the OutlookKatTxt
    /// </summary>
    public string OutlookKatTxt { get; set; }


    /// <summary>
    /// Gets or sets the OutlookKatFarbe
    /// </summary>
    public int OutlookKatFarbe { get; set; }

    /// <summary>
    /// Gets or sets the ITscopeID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string ITscopeID { get; set; }

    /// <summary>
    /// Gets or sets the Abschlusswahrsch
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public double Abschlusswahrsch { get; set; }

    /// <summary>
    /// Gets or sets the COPGroupID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int COPGroupID { get; set; }

    /// <summary>
    /// Gets or sets the KennZSlaEditierbar
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public bool KennZSlaEditierbar { get; set; }

    #region navigation properties

    /// <inheritdoc cref="KlassifizierungsDefDb"/>
    public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }

    /// <inheritdoc cref="KlassifizierungenDb"/>
    public virtual KlassifizierungenDb Klassifizierungen_KlaVaterID { get; set; }
    #endregion
}
