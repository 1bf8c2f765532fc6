/*
 * Maps AdressenMitarbeiterDb onto table ADRESSENMITARBEITER. Each row ties an Adressen row to a
 * Teams row and a Mitarbeiter row through three 14-character foreign keys. The row also carries a
 * Folge value stored as AdrMitArbFolge. The key is stored as AdrMitArbID and is produced by the
 * value generator on insert.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class AdressenMitarbeiterDbConfiguration : IEntityTypeConfiguration<AdressenMitarbeiterDb>
    {
        public void Configure(EntityTypeBuilder<AdressenMitarbeiterDb> builder)
        {
            // Table
            builder.ToTable("ADRESSENMITARBEITER");

            // Keys
            builder.HasKey(t => new { t.ID });

            // Columns
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("AdrMitArbID");
            // FirmaID is only 3 characters wide, unlike the 14-character id columns, and no
            // relationship is configured for it here.
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.TeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.MitArbID).HasColumnType("Char").HasMaxLength(14);
            // Only the column name is set, so Folge's store type follows from its CLR type on the
            // entity.
            builder.Property(t => t.Folge).HasColumnName("AdrMitArbFolge");
            // UpdateCnt is checked against its loaded value on update and delete, so a stale copy
            // fails to save instead of overwriting a newer row.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Navigations
            builder.HasOne(q => q.Adressen).WithMany()
                .HasForeignKey(q => q.AdrID);

            // Whether TeamID and MitArbID may be empty follows from their CLR nullability on the
            // entity, because these relationships do not call IsRequired.
            builder.HasOne(q => q.Teams).WithMany()
                .HasForeignKey(q => q.TeamID);

            builder.HasOne(q => q.Mitarbeiter).WithMany()
                .HasForeignKey(q => q.MitArbID);
        }
    }
}
