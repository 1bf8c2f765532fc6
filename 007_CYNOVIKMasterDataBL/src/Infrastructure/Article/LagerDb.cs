using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for a stock document header, scoped to one company through FirmaID. The movement
/// lines of LagerBewegungenDb refer to it through LagerID. Nummer, together with NummerZusatz and
/// BJahr, forms the document number. No code here enforces that this combination is unique. Datum
/// is nullable, while KW and KWJahr are plain ints that default to 0. Nothing here derives the
/// calendar week from Datum, so KW and KWJahr must be set together with it. Definitiv is a plain
/// bool flag. No code here blocks edits once it is set. AufID, VKLfsID and BestID are plain ID
/// strings with no navigation properties declared on this class.
/// </summary>
public class LagerDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID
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
    /// Gets or sets the LagerRegID
    /// </summary>
    public string LagerRegID { get; set; }

    /// <summary>
    /// Gets or sets the BJahr
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string BJahr { get; set; }

    /// <summary>
    /// Gets or sets the Nummer
    /// </summary>
    public long Nummer { get; set; }

    /// <summary>
    /// Gets or sets the NummerZusatz
    /// </summary>
    public string NummerZusatz { get; set; }

    /// <summary>
    /// Gets or sets the DokID
    /// </summary>
    public string DokID { get; set; }

    /// <summary>
    /// Gets or sets the Automatisch
    /// </summary>
    public bool Automatisch { get; set; }

    /// <summary>
    /// Gets or sets the Datum
    /// </summary>
    public DateTime? Datum { get; set; }

    /// <summary>
    /// Gets or sets the KW
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int KW { get; set; }

    /// <summary>
    /// Gets or sets the KWJahr
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int KWJahr { get; set; }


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
    /// Gets or sets the Definitiv
    /// </summary>
    public bool Definitiv { get; set; }

    /// <summary>
    /// Gets or sets the AufID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string AufID { get; set; }

    /// <summary>
    /// Gets or sets the VKLfsID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string VKLfsID { get; set; }

    /// <summary>
    /// Gets or sets the BestID
    /// </summary>
    public string BestID { get; set; }

    /// <summary>
    /// Gets or sets the DokIDVonPackmittel
    /// </summary>
    public string DokIDVonPackmittel { get; set; }
}
