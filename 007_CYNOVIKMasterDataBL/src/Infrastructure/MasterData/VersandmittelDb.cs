using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
/// <summary>
/// Shipping means record; it has the same shape as the shipping type plus transport fields.
/// </summary>
public class VersandmittelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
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
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    /// <summary>
    /// Integer code for the transport kind; its meanings are defined outside this record.
    /// </summary>
    public int Befoerderung { get; set; }
    /// <summary>
    /// Marks whether a carrier may be used with this shipping means.
    /// </summary>
    public bool FraechterZulaessig { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
}
