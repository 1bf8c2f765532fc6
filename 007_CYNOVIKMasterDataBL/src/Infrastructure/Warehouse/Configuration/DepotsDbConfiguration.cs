/*
 * Maps the depot entity onto the DEPOTS table for Entity Framework Core, setting key generation,
 * column names, column types and lengths, and a concurrency token. Most scalar properties map to
 * columns prefixed Depot. ID references are fixed CHAR(14) except FirmaID, and free text uses
 * Varchar2 with a length cap. AdrID is the foreign key behind the Adressen navigation, and
 * DepotIDHistorisch points back into DEPOTS itself.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class DepotsDbConfiguration : IEntityTypeConfiguration<DepotsDb>
{
  public void Configure(EntityTypeBuilder<DepotsDb> builder)
  {
    builder.ToTable("DEPOTS");
    builder.HasKey(id => id.ID);
    // DepotID is the key, and foreign keys elsewhere, such as ARTIKELRESERVIERUNGENDETAIL.DepotID,
    // share its CHAR(14) shape, so a change of type or length here must be mirrored there. New
    // keys come from RadixNewIdValueGenerator when an entity is added without one.
    builder.Property(x => x.ID).HasColumnName("DepotID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
    builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
    builder.Property(x => x.WerkID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.AdrID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.KlaID).HasColumnType("Char").HasMaxLength(14);
    // Kode is CHAR(10), a fixed-length type, so the database blank-pads shorter values and they
    // can read back with trailing spaces.
    builder.Property(x => x.Kode).HasColumnName("DepotKode").HasColumnType("Char").HasMaxLength(10);
    builder.Property(x => x.SummeLager).HasColumnName("DepotSummeLager");
    builder.Property(x => x.SummeAuftrag).HasColumnName("DepotSummeAuftrag");
    builder.Property(x => x.SummeBestellung).HasColumnName("DepotSummeBestellung");
    builder.Property(x => x.SummeJeMonat).HasColumnName("DepotSummeJeMonat");
    builder.Property(x => x.SummeJeKW).HasColumnName("DepotSummeJeKW");
    builder.Property(x => x.SummeJeStellplatz).HasColumnName("DepotSummeJeStellplatz");
    // Bemerkung is variable-length text of at most 500 characters. EF Core does not check this
    // length on save by default, so a longer value fails at the database.
    builder.Property(x => x.Bemerkung).HasColumnName("DepotBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(x => x.Gesperrt).HasColumnName("DepotGesperrt");
    builder.Property(x => x.Inaktiv).HasColumnName("DepotInAktiv");
    // As with the reservation details, the original value of this counter is part of each
    // UPDATE/DELETE condition, and a mismatch makes SaveChanges fail with a concurrency exception.
    builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
    builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.Fiskalisch).HasColumnName("DepotFiskalisch");
    builder.Property(x => x.Lagerbewegungen).HasColumnName("DepotLagerbewegungen");
    builder.Property(x => x.WareInProduktion).HasColumnName("DepotWareInProduktion");
    builder.Property(x => x.Ansicht).HasColumnName("DepotAnsicht");
    builder.Property(x => x.Reparatur).HasColumnName("DepotReparatur");
    builder.Property(x => x.Bearbeitung).HasColumnName("DepotBearbeitung");
    builder.Property(x => x.Konsignation).HasColumnName("DepotKonsignation");
    builder.Property(x => x.Verleih).HasColumnName("DepotVerleih");
    builder.Property(x => x.Folge).HasColumnName("DepotFolge");
    builder.Property(x => x.InventarStellplatz).HasColumnName("DepotInventarStellplatz");
    // Five per-level column sets follow: a Stellen column per level, then three name columns per
    // level, then three Rest names. Each name column is Varchar2(20).
    builder.Property(x => x.InventarAnzahlEbenen).HasColumnName("DepotInventarAnzahlEbenen");
    builder.Property(x => x.InventarEbene1Stellen).HasColumnName("DepotInventarEbene1Stellen");
    builder.Property(x => x.InventarEbene2Stellen).HasColumnName("DepotInventarEbene2Stellen");
    builder.Property(x => x.InventarEbene3Stellen).HasColumnName("DepotInventarEbene3Stellen");
    builder.Property(x => x.InventarEbene4Stellen).HasColumnName("DepotInventarEbene4Stellen");
    builder.Property(x => x.InventarEbene5Stellen).HasColumnName("DepotInventarEbene5Stellen");
    builder.Property(x => x.InventarEbene1Namen1).HasColumnName("DepotInventarEbene1Namen1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene2Namen1).HasColumnName("DepotInventarEbene2Namen1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene3Namen1).HasColumnName("DepotInventarEbene3Namen1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene4Namen1).HasColumnName("DepotInventarEbene4Namen1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene5Namen1).HasColumnName("DepotInventarEbene5Namen1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene1Namen2).HasColumnName("DepotInventarEbene1Namen2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene2Namen2).HasColumnName("DepotInventarEbene2Namen2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene3Namen2).HasColumnName("DepotInventarEbene3Namen2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene4Namen2).HasColumnName("DepotInventarEbene4Namen2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene5Namen2).HasColumnName("DepotInventarEbene5Namen2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene1Namen3).HasColumnName("DepotInventarEbene1Namen3").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene2Namen3).HasColumnName("DepotInventarEbene2Namen3").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene3Namen3).HasColumnName("DepotInventarEbene3Namen3").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene4Namen3).HasColumnName("DepotInventarEbene4Namen3").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarEbene5Namen3).HasColumnName("DepotInventarEbene5Namen3").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarRestName1).HasColumnName("DepotInventarRestName1").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarRestName2).HasColumnName("DepotInventarRestName2").HasColumnType("Varchar2").HasMaxLength(20);
    builder.Property(x => x.InventarRestName3).HasColumnName("DepotInventarRestName3").HasColumnType("Varchar2").HasMaxLength(20);
    // BestellVorschlagDepotID and DepotIDHistorisch have the key's CHAR(14) shape, but only
    // DepotIDHistorisch gets a navigation below.
    builder.Property(x => x.BestellVorschlagDepotID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.KoeID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.DepotIDHistorisch).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.IcfID).HasColumnType("Char").HasMaxLength(14);
    // Versartid and Versmittelid keep their lower-case spelling, and the column names EF Core
    // derives follow the property names as written.
    builder.Property(x => x.Versartid).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.Versmittelid).HasColumnType("Char").HasMaxLength(14);
    builder.Property(x => x.CheckAvailability).HasColumnName("DepotCheckAvailability");
    builder.Property(x => x.ICPArtikelSuchModus).HasColumnName("DepotICPArtikelSuchModus");

    //Foreign Key Navigation Configuration
    builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(x=> x.AdrID);
    // Self-reference: DepotIDHistorisch holds the key of another DEPOTS row, loaded through
    // Depots_DepotIDHistorisch. WithMany() without an argument means the target has no collection
    // of the depots that refer to it.
    builder.HasOne(q => q.Depots_DepotIDHistorisch).WithMany().HasForeignKey(x=> x.DepotIDHistorisch);
  }
}
