/*
 * Maps table T00000020 for Entity Framework Core: each row ties string keys BenID, BenGrpID,
 * FirmaID and BenDefID to a Wert and WertLang value and the shared audit columns. It also exposes
 * the related BenutzerDb, BenutzergruppenDb and BenutzerDefPropertiesDb rows as navigations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

[Table("T00000020")]
public class BenutzerPropertiesDb :
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithCreateUpdateModify
{
    /// <summary>
    /// Without a Column attribute, ID maps to a column named ID. The other attributes pin the SQL
    /// names, so LINQ uses BenID while SQL reads BenIDKZ.
    /// </summary>
    public string ID { get; set; }
    [Column("BenIDKZ")] public string BenID { get; set; }
    [Column("BenGrpIDKZ")] public string BenGrpID { get; set; }
    [Column("FirmaIDKZ")] public string FirmaID { get; set; }
    [Column("BenDefIDKZ")] public string BenDefID { get; set; }
    [Column("Wert")] public string Wert { get; set; }
    [Column("CreateDate")] public DateTime? CreateDate { get; set; }
    [Column("UpdateDate")] public DateTime? UpdateDate { get; set; }
    [Column("ModifyDate")] public DateTime? ModifyDate { get; set; }
    [Column("UpdateCnt")] public long? UpdateCnt { get; set; }
    [Column("CreateUser")] public string CreateUser { get; set; }
    [Column("UpdateUser")] public string UpdateUser { get; set; }
    [Column("WertLang")] public string WertLang { get; set; }
    /// <summary>
    /// UserContext removes foreign-key discovery by name, so which ID string backs each navigation
    /// comes only from the configuration classes it applies.
    /// </summary>
    public virtual BenutzerDb Benutzer { get; set; }
    public virtual BenutzergruppenDb Benutzergruppen { get; set; }
    public virtual BenutzerDefPropertiesDb BenutzerDefProperties { get; set; }
}
