/*
 * Holds one EF Core row keyed by ID and FirmaID, with a Kode, a Kuerzel, four description texts
 * and a StGrpID beside the Steuergruppen navigation. The remaining int and bool columns are stored
 * as raw values with no logic in the class.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class LandesbezeichnungenDb : IEntityWithBezeichnung123, IEntityWithUpdateCnt, IEntityWithFirmaID, IEntityWithID, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    /// <summary>
    /// Bezeichnung is a fourth text column beside Bezeichnung1 to Bezeichnung3. This class does not
    /// keep the four in sync.
    /// </summary>
    public string Bezeichnung { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int Herkunft { get; set; }
    public string ExternKey { get; set; }
    public string StGrpID { get; set; }
    public string Kuerzel { get; set; }
    public bool SteuerParadies { get; set; }
    public string StaatKode { get; set; }
    public string AdrVorlId { get; set; }
    public int ExportFE { get; set; }
    public int BehandlungDok { get; set; }
    public virtual SteuergruppenDb Steuergruppen { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_LandIDGesVertr { get; set; }
    /// <summary>
    /// Because of [NotMapped], EF Core never fills either collection, so both stay null unless code
    /// assigns them.
    /// </summary>
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_Lief770GeburtsLandID { get; set; }
}
