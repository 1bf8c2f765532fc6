using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for one line of a customer article list, scoped to one company through FirmaID.
/// Unlike the other master-data classes it has no Gesperrt or Inaktiv fields. Here CreateUser and
/// UpdateUser sit inside the create/update region, rather than in a separate region for values sent
/// to the client. ArtID and MassID pair with the Artikel and Masseinheiten navigations, and the ID
/// and its navigation must agree for the link to hold. Position is an int sort key, and nothing
/// shown here makes it unique. ZeilenText and ZeilenTextNoHTML hold the same line text twice, with
/// and without markup, so an update to one should update the other too. The ten Option, NumOption,
/// StrOption and DatumOption fields are generic extra slots with no fixed meaning in this class.
/// NumOption values are decimal and default to 0, while DatumOption values are nullable and default
/// to null.
/// </summary>
public class KundenArtikelListenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID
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
    /// Gets or sets the Bezeichnung
    /// </summary>
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Gets or sets the Typ
    /// </summary>
    public int Typ { get; set; }

    /// <summary>
    /// Gets or sets the ArtID
    /// </summary>
    public string ArtID { get; set; }

    /// <summary>
    /// Gets or sets the KunID
    /// </summary>
    public string KunID { get; set; }

    /// <summary>
    /// Gets or sets the Position
    /// </summary>
    public int Position { get; set; }

    /// <summary>
    /// Gets or sets the Menge
    /// </summary>
    public double Menge { get; set; }

    /// <summary>
    /// Gets or sets the MassID
    /// </summary>
    public string MassID { get; set; }

    /// <summary>
    /// Gets or sets the Notiz
    /// </summary>
    public string Notiz { get; set; }


    /// <summary>
    /// Gets or sets the ZeilenText
    /// </summary>
    public string ZeilenText { get; set; }

    /// <summary>
    /// Gets or sets ZeilenTextNoHTML
    /// </summary>
    public string ZeilenTextNoHTML { get; set; }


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
    /// Gets or sets the CreateUser
    /// </summary>
    public string CreateUser { get; set; }

    /// <summary>
    /// Gets or sets the ModifyDate
    /// </summary>
    public DateTime? ModifyDate { get; set; }

    /// <summary>
    /// Gets or sets the UpdateUser
    /// </summary>
    public string UpdateUser { get; set; }

    #endregion

    #region IEntityWithUpdateCnt

    /// <summary>
    /// Gets or sets the UpdateCnt
    /// </summary>
    public long? UpdateCnt { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the HstArtID
    /// </summary>
    public string HstArtID { get; set; }

    /// <summary>
    /// Gets or sets the Benutzer ID
    /// </summary>
    public string BenID { get; set; }

    /// <summary>
    /// Gets or sets the notes of the customer
    /// </summary>
    public string KundeNotiz { get; set; }

    /// <summary>
    /// Gets or sets the employees who create the note
    /// </summary>
    public string KundeNotizBenID { get; set; }

    /// <summary>
    /// Gets or sets the date
    /// </summary>
    public DateTime? KundeNotizDatum { get; set; }

    /// <summary>
    /// Gets or sets the Option1
    /// </summary>
    public bool Option1 { get; set; }

    /// <summary>
    /// Gets or sets the Option2
    /// </summary>
    public bool Option2 { get; set; }

    /// <summary>
    /// Gets or sets the Option3
    /// </summary>
    public bool Option3 { get; set; }

    /// <summary>
    /// Gets or sets the Option4
    /// </summary>
    public bool Option4 { get; set; }

    /// <summary>
    /// Gets or sets the Option5
    /// </summary>
    public bool Option5 { get; set; }

    /// <summary>
    /// Gets or sets the Option6
    /// </summary>
    public bool Option6 { get; set; }

    /// <summary>
    /// Gets or sets the Option7
    /// </summary>
    public bool Option7 { get; set; }

    /// <summary>
    /// Gets or sets the Option8
    /// </summary>
    public bool Option8 { get; set; }

    /// <summary>
    /// Gets or sets the Option9
    /// </summary>
    public bool Option9 { get; set; }

    /// <summary>
    /// Gets or sets the Option10
    /// </summary>
    public bool Option10 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption1
    /// </summary>
    public decimal NumOption1 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption2
    /// </summary>
    public decimal NumOption2 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption3
    /// </summary>
    public decimal NumOption3 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption4
    /// </summary>
    public decimal NumOption4 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption5
    /// </summary>
    public decimal NumOption5 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption6
    /// </summary>
    public decimal NumOption6 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption7
    /// </summary>
    public decimal NumOption7 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption8
    /// </summary>
    public decimal NumOption8 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption9
    /// </summary>
    public decimal NumOption9 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption10
    /// </summary>
    public decimal NumOption10 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption1
    /// </summary>
    public string StrOption1 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption2
    /// </summary>
    public string StrOption2 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption3
    /// </summary>
    public string StrOption3 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption4
    /// </summary>
    public string StrOption4 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption5
    /// </summary>
    public string StrOption5 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption6
    /// </summary>
    public string StrOption6 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption7
    /// </summary>
    public string StrOption7 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption8
    /// </summary>
    public string StrOption8 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption9
    /// </summary>
    public string StrOption9 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption10
    /// </summary>
    public string StrOption10 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption1
    /// </summary>
    public DateTime? DatumOption1 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption2
    /// </summary>
    public DateTime? DatumOption2 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption3
    /// </summary>
    public DateTime? DatumOption3 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption4
    /// </summary>
    public DateTime? DatumOption4 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption5
    /// </summary>
    public DateTime? DatumOption5 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption6
    /// </summary>
    public DateTime? DatumOption6 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption7
    /// </summary>
    public DateTime? DatumOption7 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption8
    /// </summary>
    public DateTime? DatumOption8 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption9
    /// </summary>
    public DateTime? DatumOption9 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption10
    /// </summary>
    public DateTime? DatumOption10 { get; set; }

    #region navigation properties

    ///<inheritdoc cref="ArtikelDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual ArtikelDb Artikel { get; set; }

    ///<inheritdoc cref="MasseinheitenDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual MasseinheitenDb Masseinheiten { get; set; }
    #endregion
}
