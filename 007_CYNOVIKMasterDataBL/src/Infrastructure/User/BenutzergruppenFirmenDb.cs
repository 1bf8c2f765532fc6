/*
 * Maps table T00000015, linking a BenGrpID to a FirmaID, with a second group key ERadixBenGrpID
 * and the shared audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

[Table("T00000015")]
public class BenutzergruppenFirmenDb : IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    [Column("BenGrpIDKZ")] public string BenGrpID { get; set; }
    [Column("FirmaIDKZ")] public string FirmaID { get; set; }
    [Column("CreateDate")] public DateTime? CreateDate { get; set; }
    [Column("UpdateDate")] public DateTime? UpdateDate { get; set; }
    [Column("ModifyDate")] public DateTime? ModifyDate { get; set; }
    [Column("UpdateCnt")] public long? UpdateCnt { get; set; }
    [Column("CreateUser")] public string CreateUser { get; set; }
    [Column("UpdateUser")] public string UpdateUser { get; set; }
    [Column("ERadixBenGrpIDKZ")] public string ERadixBenGrpID { get; set; }
    /// <summary>
    /// Both navigations target BenutzergruppenDb, which EF cannot pair by convention alone. Each
    /// must be tied explicitly to BenGrpID or to ERadixBenGrpID.
    /// </summary>
    public virtual BenutzergruppenDb Benutzergruppen { get; set; }
    public virtual BenutzergruppenDb Benutzergruppen_ERadixBenGrpID { get; set; }
}
