/*
 * Maps the group-to-company link entity to BENUTZERGRUPPENFIRMEN, with a generated key and two
 * one-way relationships declared on the same row.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class BenutzergruppenFirmenDbConfiguration : IEntityTypeConfiguration<BenutzergruppenFirmenDb>
{
    public void Configure(EntityTypeBuilder<BenutzergruppenFirmenDb> builder)
    {
        builder.ToTable("BENUTZERGRUPPENFIRMEN");

        builder.HasKey(object (e) => e.ID);
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenGrpFirmaID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(p => p.BenGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        
        // ERadixBenGrpID is a second Char(14) ID column besides BenGrpID; its only configured role
        // is the foreign key of the second relationship below.
        builder.Property(p => p.ERadixBenGrpID).HasColumnType("Char").HasMaxLength(14);

        builder.HasOne(q => q.Benutzergruppen)
            .WithMany()
            .HasForeignKey(q => q.BenGrpID);

        // Each navigation names its own foreign key explicitly, so EF keeps the two relationships
        // apart instead of pairing both with one column.
        builder.HasOne(q => q.Benutzergruppen_ERadixBenGrpID)
            .WithMany()
            .HasForeignKey(q => q.ERadixBenGrpID);
    }
}
