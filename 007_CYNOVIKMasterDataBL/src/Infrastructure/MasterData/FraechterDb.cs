/*
 * Holds one carrier row for Entity Framework Core with address, supplier and article keys and
 * their navigations, plus tracking and zone settings. Three more collection properties are marked
 * NotMapped and are not part of the model. The class has no logic of its own.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
public class FraechterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
	public string ID { get; set; }
	public string AdrID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	public string Bemerkung { get; set; }
	public DateTime? Gesperrt { get; set; }
	public bool Inaktiv { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	public string BenID { get; set; }
	public string LiefID { get; set; }
	public int TransportAufteilung { get; set; }
	/// <summary>
	/// ArtID pairs by name with the Artikel navigation below, which stays null until loaded even
	/// when ArtID is set.
	/// </summary>
	public string ArtID { get; set; }
	public string TrackingURL { get; set; }
	public string BerufsVerzeichnissNummer { get; set; }
	public int ZuordnungZone { get; set; }

	public virtual AdressenDb Adressen { get; set; }
	public virtual LieferantenDb Lieferanten_LiefID { get; set; }
	public virtual ArtikelDb Artikel { get; set; }

	// Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
	// these relations with WithMany() and no collection, so they stay out of the model.
	[NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
	/// <summary>
	/// These collections have no initializer and EF Core does not fill NotMapped properties, so all
	/// three stay null unless code assigns them.
	/// </summary>
	[NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
	[NotMapped] public virtual ICollection<LieferbedingungenDb> Lieferbedingungen { get; set; }
}
