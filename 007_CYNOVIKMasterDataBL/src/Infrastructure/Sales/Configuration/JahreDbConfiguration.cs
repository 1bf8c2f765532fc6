/*
 * Maps the JahreDb entity onto the JAHRE table for Entity Framework Core. It sets a single-column
 * key, renames most properties to columns prefixed with "Jahr", fixes text columns to Char or
 * Varchar2 types with length limits, and marks the update counter for optimistic concurrency.
 * Properties not named here keep EF Core's default conventions.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    public class JahreDbConfiguration : IEntityTypeConfiguration<JahreDb>
    {
        public void Configure(EntityTypeBuilder<JahreDb> builder)
        {
            builder.ToTable("JAHRE");

            // The anonymous type has one member, so the key is the single column ID; adding
            // members would make it composite.
            builder.HasKey(x => new {x.ID});
            // New entities get their 14-character ID from RadixNewIdValueGenerator when added, so
            // callers need not set it.
            builder.Property(_ => _.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("JahrID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(_ => _.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(_ => _.Typ).HasColumnName("JahrTyp");
            builder.Property(_ => _.Kode).HasColumnType("Char").HasMaxLength(8).HasColumnName("JahrKode");
            builder.Property(_ => _.DatumBeginn).HasColumnName("JahrDatumBeginn");
            builder.Property(_ => _.DatumEnde).HasColumnName("JahrDatumEnde");
            // EF Core adds the original UpdateCnt value to the WHERE clause of updates and
            // deletes, so a row changed by another writer makes SaveChanges throw
            // DbUpdateConcurrencyException.
            builder.Property(_ => _.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser use the same 14-character Char width as the key column.
            builder.Property(_ => _.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.EroeffKunMitOP).HasColumnName("JahrEroeffKunMitOP");
            builder.Property(_ => _.EroeffLiefMitOP).HasColumnName("JahrEroeffLiefMitOP");
            builder.Property(_ => _.ExporteurNummer).HasColumnType("Varchar2").HasMaxLength(15).HasColumnName("JahrExporteurNummer");
            builder.Property(_ => _.ExporteurDatum).HasColumnName("JahrExporteurDatum");
            builder.Property(_ => _.ExporteurPosition).HasColumnType("Char").HasMaxLength(5).HasColumnName("JahrExporteurPosition");
            builder.Property(_ => _.ExporteurPlafondhw).HasColumnName("JahrExporteurPlafondhw");
            builder.Property(_ => _.MwStLiqPeriodeArt).HasColumnName("JahrMwStLiqPeriodeArt");
            builder.Property(_ => _.MwStLiqZinsensatz).HasColumnName("JahrMwStLiqZinsensatz");
            builder.Property(_ => _.MwStLiqEinzUeberHW).HasColumnName("JahrMwStLiqEinzUeberHW");
            builder.Property(_ => _.MwstLiqProratasatz).HasColumnName("JahrMwstLiqProratasatz");
            builder.Property(_ => _.Exporteur).HasColumnName("JahrExporteur");
            builder.Property(_ => _.ExporteurArtPlafond).HasColumnName("JahrExporteurArtPlafond");
            builder.Property(_ => _.EroeffKontoMitOP).HasColumnName("JahrEroeffKontoMitOP");
        }
    }
}
