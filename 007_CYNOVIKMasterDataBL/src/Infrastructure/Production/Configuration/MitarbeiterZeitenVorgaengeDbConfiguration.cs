/*
 * Maps MitarbeiterZeitenVorgaengeDb onto the MITARBEITERZEITENVORGAENGE table, with columns mostly
 * prefixed MitArbZeitVg. Keys are 14-character Char columns, texts are Varchar2 columns and the
 * icon is a Blob. Only ArtID is set up as a relationship, to Artikel. KoeID, KontoID and ZktrID
 * are stored as plain 14-character values with no navigation configured here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class MitarbeiterZeitenVorgaengeDbConfiguration : IEntityTypeConfiguration<MitarbeiterZeitenVorgaengeDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterZeitenVorgaengeDb> builder)
        {
            builder.ToTable("MITARBEITERZEITENVORGAENGE");
            builder.HasKey(q => q.ID);
            // The key is stored in MitArbZeitVgID. When a new entity is added without an ID,
            // RadixNewIdValueGenerator fills it with a value that must fit 14 characters.
            builder.Property(q => q.ID).HasMaxLength(14).HasColumnType("Char").HasColumnName("MitArbZeitVgID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasMaxLength(3).HasColumnType("Char");
            builder.Property(q => q.Kode).HasMaxLength(10).HasColumnType("Char").HasColumnName("MitArbZeitVgKode");
            // The three names and the three abbreviations each allow up to 100 characters of
            // Varchar2.
            builder.Property(q => q.Bezeichnung1).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgBezeichnung3");
            builder.Property(q => q.PreisHW).HasColumnName("MitArbZeitVgPreisHW");
            // Bemerkung is the longest text column, at 500 characters.
            builder.Property(q => q.Bemerkung).HasMaxLength(500).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgBemerkung");
            builder.Property(q => q.Gesperrt).HasColumnName("MitArbZeitVgGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("MitArbZeitVgInAktiv");
            builder.Property(q => q.UpdateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.CreateUser).HasMaxLength(14).HasColumnType("Char");
            // UpdateCnt is checked in the WHERE clause of updates and deletes. If no row matches,
            // SaveChanges throws DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.Mengeneingabe).HasColumnName("MitArbZeitVgMengeneingabe");
            builder.Property(q => q.Produktiv).HasColumnName("MitArbZeitVgProduktiv");
            builder.Property(q => q.AuftragNotwendig).HasColumnName("MitArbZeitVgAuftragNotwendig");
            builder.Property(q => q.KoeID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.SollZeit).HasColumnName("MitArbZeitVgSollZeit");
            builder.Property(q => q.KontoID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.ZktrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.ArtID).HasMaxLength(14).HasColumnType("Char");
            // Fakturieren, Farbe and Icon use the prefix spelled MitarbZeitVg, and EF Core uses
            // these names exactly as written.
            builder.Property(q => q.Fakturieren).HasColumnName("MitarbZeitVgFakturieren");
            builder.Property(q => q.Farbe).HasColumnName("MitarbZeitVgFarbe");
            // Icon is stored in a Blob column, so every query that loads the full entity also
            // reads this binary data.
            builder.Property(q => q.Icon).HasColumnType("Blob").HasColumnName("MitarbZeitVgIcon");
            builder.Property(q => q.Abkuerzung1).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgAbkuerzung1");
            builder.Property(q => q.Abkuerzung2).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgAbkuerzung2");
            builder.Property(q => q.Abkuerzung3).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbZeitVgAbkuerzung3");

            // ArtID refers to an Artikel row. WithMany() leaves Artikel without a collection of
            // these entries.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        }
    }
}
