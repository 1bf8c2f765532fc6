/*
 * Holds one Masseinheiten row as a plain EF Core entity, the type behind three of the navigations
 * in LagerBewegungenDb. Besides code and labels it carries two matching blocks of six conversion
 * flags, one prefixed VK and one EK, and a link through MassID2 to another row of the same table.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

/// <summary>
/// Datenbankklasse für Masseinheiten
/// </summary>
public class MasseinheitenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID,
    IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public int Typ { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string TxtID { get; set; }
    /// <summary>
    /// MassID2 refers back into Masseinheiten through the Masseinheiten_MassID2 navigation; because
    /// name-based key discovery is off in ProductionContext, the link exists only as the
    /// configuration maps it.
    /// </summary>
    public string MassID2 { get; set; }
    public int Dezimalstellen { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string UNKode { get; set; }
    /// <summary>
    /// UmrechnungsFaktor is an int, while LagerBewegungenDb keeps its factors as decimal; copying
    /// this value into them converts implicitly and loses nothing.
    /// </summary>
    public int UmrechnungsFaktor { get; set; }
    public bool Me2Unabhaengig { get; set; }
    public int VKMengenUmrechnung { get; set; }
    /// <summary>
    /// The six VK flags cover every ordered pair of the three quantities Vpk1, Vpk2 and Menge (Vpk1
    /// to Vpk2, Vpk1 to Menge, Vpk2 to Vpk1 and so on), the same three as MengeVPK1, MengeVPK2 and
    /// Menge in LagerBewegungenDb; the EK block repeats the same six pairs.
    /// </summary>
    public bool VKMengeVpk1ChangeMengeVpk2 { get; set; }
    public bool VKMengeVpk1ChangeMenge { get; set; }
    public bool VKMengeVpk2ChangeMengeVpk1 { get; set; }
    public bool VKMengeVpk2ChangeMenge { get; set; }
    public bool VKMengeChangeMengeVpk1 { get; set; }
    public bool VKMengeChangeMengeVpk2 { get; set; }
    public int EKMengenUmrechnung { get; set; }
    public bool EKMengeVpk1ChangeMengeVpk2 { get; set; }
    public bool EKMengeVpk1ChangeMenge { get; set; }
    public bool EKMengeVpk2ChangeMengeVpk1 { get; set; }
    public bool EKMengeVpk2ChangeMenge { get; set; }
    public bool EKMengeChangeMengeVpk1 { get; set; }
    public bool EKMengeChangeMengeVpk2 { get; set; }
    public string BezeichnungPlur1 { get; set; }
    public string BezeichnungPlur2 { get; set; }
    public string BezeichnungPlur3 { get; set; }
    public string ASWCode { get; set; }
    public string XRecCode { get; set; }
    // Navigation properties
    public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
}
