/*
 * Maps GarantieGruppenDb to the GARANTIEGRUPPEN table for Entity Framework Core once this
 * configuration is applied to a model builder. Configure sets the table, the key, column names,
 * types and lengths, and a concurrency token. Properties given no HasColumnName, such as FirmaID
 * or TxtID, take their property name as the column name.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

public class GarantieGruppenDbConfiguration : IEntityTypeConfiguration<GarantieGruppenDb>
{
    public void Configure(EntityTypeBuilder<GarantieGruppenDb> builder)
    {
        builder.ToTable("GARANTIEGRUPPEN");

        builder.HasKey(l => l.ID);

        // RadixNewIdValueGenerator fills ID when an entity is added without a key set, so callers
        // normally leave it unset; the 14-character CHAR column must fit whatever that generator
        // returns.
        builder
            .Property(l => l.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("GarGrpID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(l => l.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder
            .Property(l => l.Kode)
            .HasColumnType("Char")
            .HasMaxLength(6)
            .HasColumnName("GarGrpKode");

        builder.Property(l => l.TxtID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Garantie).HasColumnName("GarGrpGarantie");

        builder
            .Property(l => l.HerstellerAkt)
            .HasColumnName("GarGrpHerstellerAkt");

        builder
            .Property(l => l.LieferantAkt)
            .HasColumnName("GarGrpLieferantAkt");

        builder
            .Property(l => l.Bemerkung)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("GarGrpBemerkung");

        builder.Property(l => l.Gesperrt).HasColumnName("GarGrpGesperrt");

        builder.Property(l => l.Inaktiv).HasColumnName("GarGrpInAktiv");

        // EF Core puts the UpdateCnt value it read into the WHERE clause of UPDATE and DELETE, so
        // a row changed in between affects zero rows and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(l => l.UpdateCnt).IsConcurrencyToken();

        builder.Property(l => l.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.GarantieTage)
            .HasColumnName("GarGrpGarantieTage");
    }
}
