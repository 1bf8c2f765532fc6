/*
 * Maps PraesenzZeitenBuchSchlZeitenDb onto the table PRAESENZZEITENBUCHSCHLZEITEN for Entity
 * Framework Core, linking each row to two parent entities through Pzid and PZBuchSchlID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class PraesenzZeitenBuchSchlZeitenDbConfiguration() : IEntityTypeConfiguration<PraesenzZeitenBuchSchlZeitenDb>
{
    public void Configure(EntityTypeBuilder<PraesenzZeitenBuchSchlZeitenDb> builder)
    {
        builder.ToTable("PRAESENZZEITENBUCHSCHLZEITEN");

        builder.HasKey(q => q.ID);
        // When the key is left at its default on add, RadixNewIdValueGenerator creates it. It is
        // stored in PZBSchlZeitenID, a Char column with a max length of 14, the same width as both
        // foreign keys below.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14)
             .HasValueGenerator<RadixNewIdValueGenerator>()
             .HasColumnName("PZBSchlZeitenID");

        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder.Property(q => q.Pzid).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.PZBuchSchlID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.Dauer)
            .HasColumnName("PZBSchlZeitenDauer");

        builder.Property(q => q.Kontrollenotwend)
            .HasColumnName("PZBSchlZeitenKontrollenotwend");

        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("PZBSchlZeitenBemerkung");

        // As in the other two mappings, UpdateCnt is checked on save, so an update or delete from
        // a stale copy fails instead of overwriting.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.Herkunft)
            .HasColumnName("PZBSchlZeitenHerkunft");

        builder.Property(q => q.ZeitVon)
            .HasColumnName("PZBSchlZeitenZeitVon");

        builder.Property(q => q.ZeitBis)
            .HasColumnName("PZBSchlZeitenZeitBis");

        // EWSItemID allows up to 1000 characters, the widest text column in this mapping.
        builder.Property(q => q.EWSItemID).HasColumnType("Varchar2").HasMaxLength(1000)
            .HasColumnName("PZBSchlZeitenEWSItemID");

        builder.Property(q => q.EWSLastMod)
            .HasColumnName("PZBSchlZeitenEWSLastMod");

        // Both relationships are one-way, with no inverse collection. Pzid points at
        // PraesenzZeiten, and PZBuchSchlID points at PraesenzZeitenBuchSchluessel, whose table
        // PraesenzZeitenBuchSchluesselDbConfiguration maps.
        builder.HasOne(q => q.PraesenzZeiten).WithMany()
            .HasForeignKey(q => q.Pzid);

        builder.HasOne(q => q.PraesenzZeitenBuchSchluessel).WithMany()
            .HasForeignKey(q => q.PZBuchSchlID);
    }
}
