/*
 * Maps PreisaktionenKlassifizierungDb onto PREISAKTIONENKLASSIFIZIERUNG, whose rows pair a
 * PreisAktID with a KlaID under a FirmaID. The key is generated and UpdateCnt guards concurrent
 * writes.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class PreisaktionenKlassifizierungDbConfiguration : IEntityTypeConfiguration<PreisaktionenKlassifizierungDb>
{
    public void Configure(EntityTypeBuilder<PreisaktionenKlassifizierungDb> builder)
    {
        builder.ToTable("PREISAKTIONENKLASSIFIZIERUNG");
        builder.HasKey(q => q.ID);

        // RadixNewIdValueGenerator fills the Char(14) key PreisAktKlaID for new rows whose ID is
        // still at its default.
        builder.Property(entity => entity.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("PreisAktKlaID")
            .HasValueGenerator(typeof(RadixNewIdValueGenerator));
        // PreisAktID is mapped only as a column. KlaID is the only link configured as a
        // relationship, at the end of this method.
        builder.Property(entity => entity.PreisAktID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.KlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // UpdateCnt guards updates and deletes the same way as in the note tables.
        builder.Property(entity => entity.UpdateCnt).IsConcurrencyToken();
        builder.Property(entity => entity.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Klassifizierungen is a one-way reference whose foreign key is the existing KlaID
        // property. EF Core infers the target type from the navigation's type.
        builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
    }
}
