/*
 * Holds one Lager row as a plain EF Core entity, the target of LagerBewegungenDb.Lager and exposed
 * as ProductionContext.Lager; it has no logic, and LagerDbConfiguration maps its relationships.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

/// <summary>
/// Datenbankklasse für Lager
/// </summary>
public class LagerDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string LagerRegID { get; set; }
    public string BJahr { get; set; }
    public long Nummer { get; set; }
    public string NummerZusatz { get; set; }
    public string DokID { get; set; }
    public bool Automatisch { get; set; }
    public DateTime? Datum { get; set; }
    public int KW { get; set; }
    public int KWJahr { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Definitiv { get; set; }
    public string AufID { get; set; }
    public string VKLfsID { get; set; }
    public string BestID { get; set; }
    public string DokIDVonPackmittel { get; set; }
    // Navigation properties
    public virtual RegisterDb Register_LagerRegID { get; set; }
    /// <summary>
    /// This navigation and Dokumente_DokIDVonPackmittel share the type DokumenteDb, so convention
    /// cannot pair them with DokID and DokIDVonPackmittel; the configuration binds each one.
    /// </summary>
    public virtual DokumenteDb Dokumente { get; set; }
    public virtual DokumenteDb Dokumente_DokIDVonPackmittel { get; set; }
}
