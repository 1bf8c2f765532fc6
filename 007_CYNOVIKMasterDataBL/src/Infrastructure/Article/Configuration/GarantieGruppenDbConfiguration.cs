/*
 * Maps GarantieGruppenDb onto the GARANTIEGRUPPEN table using GarGrp-prefixed column names, Char
 * and Varchar2 types with fixed lengths, a generated Char(14) key and UpdateCnt as the concurrency
 * token. No relationships are declared, so TxtID is only a typed column.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class GarantieGruppenDbConfiguration : IEntityTypeConfiguration<GarantieGruppenDb>
    {
        public void Configure(EntityTypeBuilder<GarantieGruppenDb> builder)
        {
            builder.ToTable("GARANTIEGRUPPEN");
            builder.Property(q => q.ID).HasColumnName("GarGrpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.HasKey(q => new { q.ID });
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode is stored as GarGrpKode in a fixed-length Char(6) column, so shorter codes are
            // blank-padded by the database.
            builder.Property(q => q.Kode).HasColumnName("GarGrpKode").HasColumnType("Char").HasMaxLength(6);
            builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
            // Garantie, the two Akt flags and GarantieTage get only column names; their types come
            // from the CLR property types.
            builder.Property(q => q.Garantie).HasColumnName("GarGrpGarantie");
            builder.Property(q => q.HerstellerAkt).HasColumnName("GarGrpHerstellerAkt");
            builder.Property(q => q.LieferantAkt).HasColumnName("GarGrpLieferantAkt");
            builder.Property(q => q.Bemerkung).HasColumnName("GarGrpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Gesperrt).HasColumnName("GarGrpGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("GarGrpInAktiv");
            // A stale UpdateCnt makes SaveChanges find no matching row and throw
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GarantieTage).HasColumnName("GarGrpGarantieTage");
        }
    }


}
