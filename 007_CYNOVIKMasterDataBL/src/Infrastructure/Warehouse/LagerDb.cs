/*
 * Holds one record as a plain mutable object: keys, a long Nummer with a string NummerZusatz, date
 * and week fields, flags and audit data. It has two navigations to DokumenteDb. No member checks
 * or derives anything.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class LagerDb : IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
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

    /// <summary>
    /// Both navigations are DokumenteDb, so they need separate relationships; the second one's
    /// suffix repeats the string property DokIDVonPackmittel.
    /// </summary>
    public virtual DokumenteDb Dokumente { get; set; }
    public virtual DokumenteDb Dokumente_DokIDVonPackmittel { get; set; }
}
