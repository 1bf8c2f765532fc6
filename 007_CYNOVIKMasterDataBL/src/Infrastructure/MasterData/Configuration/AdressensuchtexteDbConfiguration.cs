/*
 * Maps AdressensuchtexteDb onto ADRESSENSUCHTEXTE. Each row holds a search text for one Adressen
 * row, reached through AdrID. The Typ, Position and Text properties are stored under
 * AdrSuch-prefixed column names. The key AdrSuchID is filled by the value generator when a row is
 * added.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class AdressensuchtexteDbConfiguration : IEntityTypeConfiguration<AdressensuchtexteDb>
    {
        public void Configure(EntityTypeBuilder<AdressensuchtexteDb> builder)
        {
            // Table
            builder.ToTable("ADRESSENSUCHTEXTE");

            // Keys
            builder.HasKey(t => new { t.ID });

            // Columns
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("AdrSuchID");
            builder.Property(t => t.AdrID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID is a 3-character fixed-width column, while AdrID matches the 14-character
            // key width it references.
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.Typ).HasColumnName("AdrSuchTyp");
            builder.Property(t => t.Position).HasColumnName("AdrSuchPosition");
            // Text is a variable-length Varchar2 capped at 30 characters, so the text must fit
            // within 30 characters to be stored in this column.
            builder.Property(t => t.Text).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("AdrSuchText");
            // UpdateCnt acts as an optimistic concurrency token. A save whose loaded UpdateCnt no
            // longer matches the database row affects no rows and raises a concurrency exception.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Navigations
            builder.HasOne(q => q.Adressen).WithMany()
                .HasForeignKey(q => q.AdrID);
        }
    }
}
