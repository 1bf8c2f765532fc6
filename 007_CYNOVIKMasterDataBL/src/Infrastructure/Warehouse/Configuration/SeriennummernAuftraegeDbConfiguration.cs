/*
 * Maps the SeriennummernAuftraegeDb entity onto the SERIENNUMMERNAUFTRAEGE table for EF Core.
 * Configure sets the column names and types, a generated 14-character key, an update counter
 * checked for concurrency, and one reference to Seriennummern through Snid.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class SeriennummernAuftraegeDbConfiguration : IEntityTypeConfiguration<SeriennummernAuftraegeDb>
{
    public void Configure(EntityTypeBuilder<SeriennummernAuftraegeDb> builder)
    {
        builder.ToTable("SERIENNUMMERNAUFTRAEGE");

        // Primary Key
        builder.HasKey(c => c.ID);
        // When an entity with no key value set is added, EF asks RadixNewIdValueGenerator for the
        // ID, so callers need not set it themselves.
        builder.Property(c => c.ID).HasColumnName("SNAufID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(c => c.Snid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MassID).HasColumnType("Char").HasMaxLength(14);
        // Columns configured only by name take their database type from the property's CLR type
        // through the provider's default mapping.
        builder.Property(c => c.Menge).HasColumnName("SNAufMenge");
        builder.Property(c => c.MengeGeliefert).HasColumnName("SNAufMengeGeliefert");
        builder.Property(c => c.AufStuID).HasColumnType("Char").HasMaxLength(14);

        // EF puts the loaded UpdateCnt value into the WHERE clause of each UPDATE and DELETE, so a
        // row changed in between affects zero rows and raises DbUpdateConcurrencyException.
        builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        //RELATIONS
        builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
    }
}
