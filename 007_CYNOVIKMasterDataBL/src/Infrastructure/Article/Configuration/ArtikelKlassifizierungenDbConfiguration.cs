/*
 * Maps ArtikelKlassifizierungenDb onto table ARTIKELKLASSIFIZIERUNGEN, a row per pairing of an
 * Artikel with a Klassifizierungen entry. Besides the generated key and the UpdateCnt concurrency
 * check, it renames the sequence field and five numeric and five string option slots to columns
 * prefixed with ArtKla.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ArtikelKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelKlassifizierungenDb> builder)
        {
            builder.ToTable("ARTIKELKLASSIFIZIERUNGEN");

            // The anonymous type holds one member, so this is a single-column key on ID, the same
            // as HasKey(c => c.ID).
            builder.HasKey(c => new { c.ID });

            builder.Property(b => b.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtKlaID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.KlaID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(b => b.UpdateCnt).IsConcurrencyToken();

            builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Unlike the Char ID columns, Folge and the NumOption fields get only a new column
            // name, so their database type follows the provider's default for the CLR type.
            builder.Property(b => b.Folge).HasColumnName("ArtKlaFolge");

            builder.Property(b => b.NumOption5).HasColumnName("ArtKlaNumOption5");

            builder.Property(b => b.NumOption1).HasColumnName("ArtKlaNumOption1");

            builder.Property(b => b.NumOption2).HasColumnName("ArtKlaNumOption2");

            builder.Property(b => b.NumOption3).HasColumnName("ArtKlaNumOption3");

            builder.Property(b => b.NumOption4).HasColumnName("ArtKlaNumOption4");

            // The string options are Varchar2 of up to 500 characters, so shorter values are
            // stored without the blank padding a Char column would add.
            builder.Property(b => b.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlastrOption1");

            builder.Property(b => b.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption2");

            builder.Property(b => b.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption3");

            builder.Property(b => b.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption4");

            builder.Property(b => b.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption5");

            // Both links are one-to-many with no collection on Artikel or Klassifizierungen; ArtID
            // and KlaID act as the foreign keys.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
