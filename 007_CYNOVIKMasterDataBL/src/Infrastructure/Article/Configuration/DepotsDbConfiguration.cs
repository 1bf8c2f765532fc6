/*
 * Maps the DepotsDb entity onto the DEPOTS table for Entity Framework Core, which runs Configure
 * while it builds the model. Each property gets a Depot-prefixed column name where one is given,
 * and a Char or Varchar2 type with a length where needed. The key gets a generator for new IDs,
 * and UpdateCnt guards against overlapping writes. Three one-way relationships at the end link
 * AdrID, KlaID and DepotIDHistorisch to navigation properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// None of these mappings take effect unless the context applies this class, for example
    /// through ApplyConfiguration or an assembly scan.
    /// </summary>
    public class DepotsDbConfiguration : IEntityTypeConfiguration<DepotsDb>
    {
        public void Configure(EntityTypeBuilder<DepotsDb> builder)
        {
            builder.ToTable("DEPOTS");
            // ID is stored as DepotID in a Char(14) column; when an entity is added with ID still
            // at its default value, EF asks RadixNewIdValueGenerator for one before the insert.
            builder.Property(q => q.ID).HasColumnName("DepotID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // The anonymous type has a single member, so the primary key is just DepotID, not a
            // composite key.
            builder.HasKey(q => new { q.ID });
            // Without HasColumnName, a column keeps its property name by EF convention; FirmaID is
            // Char(3), while the other ID references are Char(14), matching the generated keys.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.WerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            // Kode is stored as DepotKode in a fixed-length Char(10) column, which the database
            // blank-pads, so a shorter code can come back with trailing spaces.
            builder.Property(q => q.Kode).HasColumnName("DepotKode").HasColumnType("Char").HasMaxLength(10);
            // The Summe columns and most flags below have no column type, so the provider derives
            // each one from the property's CLR type.
            builder.Property(q => q.SummeLager).HasColumnName("DepotSummeLager");
            builder.Property(q => q.SummeAuftrag).HasColumnName("DepotSummeAuftrag");
            builder.Property(q => q.SummeBestellung).HasColumnName("DepotSummeBestellung");
            builder.Property(q => q.SummeJeMonat).HasColumnName("DepotSummeJeMonat");
            builder.Property(q => q.SummeJeKW).HasColumnName("DepotSummeJeKW");
            builder.Property(q => q.SummeJeStellplatz).HasColumnName("DepotSummeJeStellplatz");
            // The Varchar2(500) remarks column is variable-length, so unlike the Char columns its
            // text is not padded.
            builder.Property(q => q.Bemerkung).HasColumnName("DepotBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Gesperrt).HasColumnName("DepotGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("DepotInAktiv");
            // Because UpdateCnt is a concurrency token, EF puts its original value in the WHERE
            // clause of each UPDATE and DELETE. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. Nothing in this configuration makes EF change the
            // value itself.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Fiskalisch).HasColumnName("DepotFiskalisch");
            builder.Property(q => q.Lagerbewegungen).HasColumnName("DepotLagerbewegungen");
            builder.Property(q => q.WareInProduktion).HasColumnName("DepotWareInProduktion");
            builder.Property(q => q.Ansicht).HasColumnName("DepotAnsicht");
            builder.Property(q => q.Reparatur).HasColumnName("DepotReparatur");
            builder.Property(q => q.Bearbeitung).HasColumnName("DepotBearbeitung");
            builder.Property(q => q.Konsignation).HasColumnName("DepotKonsignation");
            builder.Property(q => q.Verleih).HasColumnName("DepotVerleih");
            builder.Property(q => q.Folge).HasColumnName("DepotFolge");
            // The inventory settings repeat for each level: there is one AnzahlEbenen column and
            // one Stellen column for each of levels 1 to 5.
            builder.Property(q => q.InventarStellplatz).HasColumnName("DepotInventarStellplatz");
            builder.Property(q => q.InventarAnzahlEbenen).HasColumnName("DepotInventarAnzahlEbenen");
            builder.Property(q => q.InventarEbene1Stellen).HasColumnName("DepotInventarEbene1Stellen");
            builder.Property(q => q.InventarEbene2Stellen).HasColumnName("DepotInventarEbene2Stellen");
            builder.Property(q => q.InventarEbene3Stellen).HasColumnName("DepotInventarEbene3Stellen");
            builder.Property(q => q.InventarEbene4Stellen).HasColumnName("DepotInventarEbene4Stellen");
            builder.Property(q => q.InventarEbene5Stellen).HasColumnName("DepotInventarEbene5Stellen");
            // Fifteen Varchar2(20) name columns follow, three for each of the five levels, named
            // Ebene{n}Namen{m}.
            builder.Property(q => q.InventarEbene1Namen1).HasColumnName("DepotInventarEbene1Namen1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene2Namen1).HasColumnName("DepotInventarEbene2Namen1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene3Namen1).HasColumnName("DepotInventarEbene3Namen1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene4Namen1).HasColumnName("DepotInventarEbene4Namen1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene5Namen1).HasColumnName("DepotInventarEbene5Namen1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene1Namen2).HasColumnName("DepotInventarEbene1Namen2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene2Namen2).HasColumnName("DepotInventarEbene2Namen2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene3Namen2).HasColumnName("DepotInventarEbene3Namen2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene4Namen2).HasColumnName("DepotInventarEbene4Namen2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene5Namen2).HasColumnName("DepotInventarEbene5Namen2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene1Namen3).HasColumnName("DepotInventarEbene1Namen3").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene2Namen3).HasColumnName("DepotInventarEbene2Namen3").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene3Namen3).HasColumnName("DepotInventarEbene3Namen3").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene4Namen3).HasColumnName("DepotInventarEbene4Namen3").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarEbene5Namen3).HasColumnName("DepotInventarEbene5Namen3").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarRestName1).HasColumnName("DepotInventarRestName1").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarRestName2).HasColumnName("DepotInventarRestName2").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.InventarRestName3).HasColumnName("DepotInventarRestName3").HasColumnType("Varchar2").HasMaxLength(20);
            // These ID columns get only a type; unlike AdrID, KlaID and DepotIDHistorisch, no
            // relationship is declared for them here.
            builder.Property(q => q.BestellVorschlagDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DepotIDHistorisch).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.IcfID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Versartid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Versmittelid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CheckAvailability).HasColumnName("DepotCheckAvailability");
            builder.Property(q => q.ICPArtikelSuchModus).HasColumnName("DepotICPArtikelSuchModus");

            // WithMany() without an argument makes the link one-directional: a depot points to one
            // address through AdrID, and the address side has no collection of depots.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);

            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);

            // DepotIDHistorisch is both the typed Char(14) column above and this navigation's
            // foreign key; whether the link is required follows from whether that property's type
            // allows null.
            builder.HasOne(q => q.Depots_DepotIDHistorisch).WithMany().HasForeignKey(q => q.DepotIDHistorisch);
        }
    }
}
