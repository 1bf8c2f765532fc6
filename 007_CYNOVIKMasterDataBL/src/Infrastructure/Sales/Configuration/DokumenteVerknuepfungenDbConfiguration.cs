/*
 * Maps DokumenteVerknuepfungenDb onto DOKUMENTEVERKNUEPFUNGEN, where each row points to two
 * related records through DokID1 and DokID2 and can hold further 14-character reference IDs. Only
 * the two DokID columns get relationships. Each has its own navigation and foreign key, so EF Core
 * treats them as two separate one-way links.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class DokumenteVerknuepfungenDbConfiguration : IEntityTypeConfiguration<DokumenteVerknuepfungenDb>
{
    public void Configure(EntityTypeBuilder<DokumenteVerknuepfungenDb> builder)
    {
        builder.ToTable("DOKUMENTEVERKNUEPFUNGEN");
        builder.HasKey(p => p.ID);

        builder.Property(p => p.ID)
               .HasColumnName("DokVerknuepfID")
               .HasColumnType("Char")
               .HasMaxLength(14)
               .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(p => p.FirmaID)
               .HasColumnType("Char")
               .HasMaxLength(3);

        builder.Property(p => p.DokID1)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.DokID2)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.UpdateCnt)
               .IsConcurrencyToken();

        builder.Property(p => p.CreateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.UpdateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // Additional properties
        builder.Property(p => p.PrjID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // ArbSchID, SMVertrID, VKChnID, KmpID and SMVertrID2, like PrjID above, are plain Char(14)
        // columns, and no relationship is declared for any of them here.
        builder.Property(p => p.ArbSchID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.SMVertrID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.VKChnID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.KmpID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.SMVertrID2)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // Naming DokID1 and DokID2 as foreign keys binds each navigation to its own column.
        // Without HasForeignKey, EF would look for keys by naming convention and could add shadow
        // columns. WithMany() with no argument leaves the related side without a collection back
        // to these links.
        builder.HasOne(q => q.Dokumente_DokID1)
               .WithMany()
               .HasForeignKey(q => q.DokID1);

        builder.HasOne(q => q.Dokumente_DokID2)
               .WithMany()
               .HasForeignKey(q => q.DokID2);
    }
} // end of DokumenteVerknuepfungenDbConfiguration
