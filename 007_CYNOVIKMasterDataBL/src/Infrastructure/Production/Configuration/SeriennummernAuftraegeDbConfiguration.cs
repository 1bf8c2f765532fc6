/*
 * Maps SeriennummernAuftraegeDb onto the SERIENNUMMERNAUFTRAEGE table when EF Core builds its
 * model. It sets the column names, sizes and fixed-length types, how new keys are generated, the
 * optimistic concurrency check, and the foreign key to Masseinheiten.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class SeriennummernAuftraegeDbConfiguration : IEntityTypeConfiguration<SeriennummernAuftraegeDb>
    {
        public void Configure(EntityTypeBuilder<SeriennummernAuftraegeDb> builder)
        {
            builder.ToTable(@"SERIENNUMMERNAUFTRAEGE");
            // Although it is written as an anonymous type, the key has only one member, so SNAufID
            // alone is the primary key.
            builder.HasKey(p => new { p.ID });

            // When an entity is added with ID unset, EF Core takes the value from
            // RadixNewIdValueGenerator, so callers need not assign one. The generated text must
            // fit 14 characters.
            builder.Property(p => p.ID)
                .HasColumnName(@"SNAufID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(p => p.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(p => p.Snid)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.AufBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.MassID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Menge and MengeGeliefert drop the SNAuf prefix that their columns carry. Properties
            // with no HasColumnName, such as FirmaID, keep their property name as the column name
            // by convention.
            builder.Property(p => p.Menge)
                .HasColumnName(@"SNAufMenge");

            builder.Property(p => p.MengeGeliefert)
                .HasColumnName(@"SNAufMengeGeliefert");

            builder.Property(p => p.AufStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // EF Core puts the loaded UpdateCnt into the WHERE clause of each UPDATE and DELETE.
            // If the row changed meanwhile, nothing matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(p => p.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(p => p.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // WithMany() takes no argument, so Masseinheiten gets no collection pointing back
            // here. MassID is the foreign key.
            builder.HasOne(a => a.Masseinheiten)
                .WithMany()
                .HasForeignKey(b => b.MassID);
        }
    }
}
