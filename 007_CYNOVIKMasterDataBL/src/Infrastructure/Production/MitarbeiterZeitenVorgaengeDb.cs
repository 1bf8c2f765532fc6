/*
 * Holds one MitarbeiterZeitenVorgaenge row as a plain EF Core entity with code, labels, price and
 * booking references, linked to ArtikelDb through ArtID; ProductionContext maps it with
 * MitarbeiterZeitenVorgaengeDbConfiguration.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class MitarbeiterZeitenVorgaengeDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify,
    IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public decimal PreisHW { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public string UpdateUser { get; set; }
    public string CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    public int Mengeneingabe { get; set; }
    public bool Produktiv { get; set; }
    public bool AuftragNotwendig { get; set; }
    public string KoeID { get; set; }
    /// <summary>
    /// SollZeit is a bare int with no unit in this class; its scale depends on the code that reads
    /// it.
    /// </summary>
    public int SollZeit { get; set; }
    public string KontoID { get; set; }
    public string ZktrID { get; set; }
    public string ArtID { get; set; }
    public bool Fakturieren { get; set; }
    public int Farbe { get; set; }
    /// <summary>
    /// Icon holds raw bytes stored as they are; it may be null or empty, and nothing here checks
    /// what format they are in.
    /// </summary>
    public byte[] Icon { get; set; }
    public string Abkuerzung1 { get; set; }
    public string Abkuerzung2 { get; set; }
    public string Abkuerzung3 { get; set; }
    // Navigation properties
    public virtual ArtikelDb Artikel { get; set; }
}
