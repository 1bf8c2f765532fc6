/*
 * Maps table T00000031 as a row with an ID, a Kode, the three Bezeichnung columns of
 * IEntityWithBezeichnung123, an Aktiv flag, an AnzahlLizenzen count and the shared audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

[Table("T00000031")]
public class ProgrammModuleDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    /// <summary>
    /// ID reads column ProgrammModulIDKZ and Kode reads ProgrammModulKode, so the attributes, not
    /// the property names, decide the SQL.
    /// </summary>
    [Column("ProgrammModulIDKZ")] public string ID { get; set; }
    [Column("ProgrammModulKode")] public string Kode { get; set; }
    [Column("IOSPrjKode")] public string IOSPrjKode { get; set; }
    [Column("IOSKundenKode")] public string IOSKundenKode { get; set; }
    [Column("Bezeichnung1")] public string Bezeichnung1 { get; set; }
    [Column("Bezeichnung2")] public string Bezeichnung2 { get; set; }
    [Column("Bezeichnung3")] public string Bezeichnung3 { get; set; }
    [Column("Aktiv")] public bool Aktiv { get; set; }
    [Column("PruefNr")] public string PruefNr { get; set; }
    [Column("CreateDate")] public DateTime? CreateDate { get; set; }
    [Column("UpdateDate")] public DateTime? UpdateDate { get; set; }
    [Column("ModifyDate")] public DateTime? ModifyDate { get; set; }
    [Column("UpdateCnt")] public long? UpdateCnt { get; set; }
    [Column("CreateUser")] public string CreateUser { get; set; }
    [Column("UpdateUser")] public string UpdateUser { get; set; }
    [Column("IOSGeaendertdatum")] public DateTime? IOSGeaendertdatum { get; set; }
    /// <summary>
    /// AnzahlLizenzen is a non-nullable int: a new entity starts at 0, and a NULL column fails
    /// materialization.
    /// </summary>
    [Column("AnzahlLizenzen")] public int AnzahlLizenzen { get; set; }
}
