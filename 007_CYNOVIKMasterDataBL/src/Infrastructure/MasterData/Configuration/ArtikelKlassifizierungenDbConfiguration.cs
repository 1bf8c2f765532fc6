/*
 * Maps ArtikelKlassifizierungenDb onto the ARTIKELKLASSIFIZIERUNGEN table for Entity Framework
 * Core, which calls Configure once while building its model. Each row links one ArtID to one KlaID
 * within a FirmaID. Configure fixes Char widths for the key and ID columns, moves Folge and the
 * option properties onto ArtKla-prefixed columns, and declares one-way relationships to Artikel
 * and Klassifizierungen.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class ArtikelKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ArtikelKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelKlassifizierungenDb> builder)
        {
            builder.ToTable("ARTIKELKLASSIFIZIERUNGEN");

            builder.HasKey(q => q.ID);

            // When EF Core adds an entity whose ID is still unset, RadixNewIdValueGenerator fills
            // it. The value is stored in a fixed-width Char(14) column named ArtKlaID, so
            // generated keys must fit in 14 characters.
            builder.Property(q => q.ID).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtKlaID");

            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);

            // EF Core adds the loaded UpdateCnt to the WHERE clause of each UPDATE and DELETE. If
            // another writer changed the row first, nothing matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.Folge).HasColumnName("ArtKlaFolge");
            builder.Property(q => q.NumOption5).HasColumnName("ArtKlaNumOption5");
            builder.Property(q => q.NumOption1).HasColumnName("ArtKlaNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("ArtKlaNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("ArtKlaNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("ArtKlaNumOption4");

            builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlastrOption1");
            builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption2");
            builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption3");
            builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption4");
            builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtKlaStrOption5");

            //Relations
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Calling WithMany() with no argument keeps both links one-way. Many classification
            // rows can point at one Artikel or Klassifizierungen, but those entities get no
            // collection navigation back to these rows.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }

    }
}
