using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
/// <summary>
/// Entity for a cost level. Typ sets the level kind (1 to 4) and Art sets the area (0 or 1).
/// </summary>
public class KostenebenenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    /// <summary>
    /// 1 = Division, 2 = Region, 3 = Kostenstelle, 4 = Kostenträger
    ///               
    /// </summary>
    public int Typ { get; set; }
    /// <summary>
    /// 0 = Verkauf, 1 = Service
    ///               
    /// </summary>
    public int Art { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int BewegungsArt { get; set; }
    /// <summary>
    /// Employee assignment here follows the same scheme as KontenDb.WrkFlowMitArbZuweisung. Note
    /// that the last filter field here is spelled ...Where, while on accounts it is ...Wher.
    /// </summary>
    public int WrkFlowMitArbZuweisung { get; set; }
    public string MitArbIDWrkFlow { get; set; }
    public string MitArbIDWrkFlowFilter { get; set; }
    public string MitArbIDWrkFlowFilterWhere { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
}
