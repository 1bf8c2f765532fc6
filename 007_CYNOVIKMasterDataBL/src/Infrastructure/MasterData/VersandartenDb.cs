using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
/// <summary>
/// Shipping type; its display text is reached through TxtID, not stored here.
/// </summary>
public class VersandartenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string TxtID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Null means not blocked; a value holds when the block was set.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    /// <summary>
    /// Free-text delivery term carried along with the shipping type.
    /// </summary>
    public string Lieferbedingung { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
}
