/*
 * Maps the JahreDb entity onto the JAHRE table for Entity Framework Core. When the model is built
 * with this configuration applied, Configure renames columns, fixes store types and lengths, and
 * marks the key generator and the concurrency token. Properties without HasColumnName keep a
 * column named after the property, and those without HasColumnType get the provider's default type
 * for their CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class JahreDbConfiguration : IEntityTypeConfiguration<JahreDb>
    {
        public void Configure(EntityTypeBuilder<JahreDb> builder)
        {
            builder.ToTable("JAHRE");
            // The anonymous type has only one member, so the key is just ID, the same as HasKey(q
            // => q.ID).
            builder.HasKey(q => new { q.ID });
            // For a newly added entity whose ID is still unset, EF Core takes a value from
            // RadixNewIdValueGenerator before the insert. Char(14) is fixed-length, so shorter
            // values are padded with trailing spaces.
            builder.Property(q => q.ID).HasColumnName("JahrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Typ).HasColumnName("JahrTyp");
            builder.Property(q => q.Kode).HasColumnName("JahrKode").HasColumnType("Char").HasMaxLength(8);
            builder.Property(q => q.DatumBeginn).HasColumnName("JahrDatumBeginn");
            builder.Property(q => q.DatumEnde).HasColumnName("JahrDatumEnde");
            // The originally read UpdateCnt goes into the WHERE clause of every UPDATE and DELETE
            // for this row. If another writer has changed it, no row matches and SaveChanges
            // throws DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EroeffKunMitOP).HasColumnName("JahrEroeffKunMitOP");
            builder.Property(q => q.EroeffLiefMitOP).HasColumnName("JahrEroeffLiefMitOP");
            builder.Property(q => q.ExporteurNummer).HasColumnName("JahrExporteurNummer").HasColumnType("Varchar2").HasMaxLength(15);
            builder.Property(q => q.ExporteurDatum).HasColumnName("JahrExporteurDatum");
            builder.Property(q => q.ExporteurPosition).HasColumnName("JahrExporteurPosition").HasColumnType("Char").HasMaxLength(5);
            builder.Property(q => q.ExporteurPlafondhw).HasColumnName("JahrExporteurPlafondhw");
            builder.Property(q => q.MwStLiqPeriodeArt).HasColumnName("JahrMwStLiqPeriodeArt");
            builder.Property(q => q.MwStLiqZinsensatz).HasColumnName("JahrMwStLiqZinsensatz");
            builder.Property(q => q.MwStLiqEinzUeberHW).HasColumnName("JahrMwStLiqEinzUeberHW");
            builder.Property(q => q.MwstLiqProratasatz).HasColumnName("JahrMwstLiqProratasatz");
            builder.Property(q => q.Exporteur).HasColumnName("JahrExporteur");
            builder.Property(q => q.ExporteurArtPlafond).HasColumnName("JahrExporteurArtPlafond");
            builder.Property(q => q.EroeffKontoMitOP).HasColumnName("JahrEroeffKontoMitOP");

        }
    }
}
