/*
 * Maps ArtikelKlassifizierungenDb to the ARTIKELKLASSIFIZIERUNGEN table for EF Core. It sets the
 * key and how new keys are made, the column names, types and lengths, the concurrency token, and
 * the link from each row to its classification through KlaID. EF Core calls Configure while it
 * builds the model, so these rules apply to every query and save of this entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class ArtikelKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ArtikelKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelKlassifizierungenDb> builder)
        {
            builder.ToTable("ARTIKELKLASSIFIZIERUNGEN");
            builder.HasKey(it => it.ID);

            // The key is stored in a 14-character Char column named ArtKlaID. When an entity is
            // added with ID still null, EF Core asks RadixNewIdValueGenerator for a value, so
            // callers need not assign one.
            builder.Property(it => it.ID)
                .HasColumnName("ArtKlaID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties without HasColumnName, such as ArtID, KlaID and FirmaID, map to columns
            // of the same name by EF Core convention. KlaID's 14 characters match the 14-character
            // key of KlassifizierungenDb, which it references.
            builder.Property(it => it.ArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.KlaID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // EF Core puts the original UpdateCnt into the WHERE clause of updates and deletes. If
            // another save changed the row first, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(it => it.UpdateCnt)
                .IsConcurrencyToken();
            builder.Property(it => it.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.Folge)
                .HasColumnName("ArtKlaFolge");
            builder.Property(it => it.NumOption5)
                .HasColumnName("ArtKlaNumOption5");
            builder.Property(it => it.NumOption1)
                .HasColumnName("ArtKlaNumOption1");
            builder.Property(it => it.NumOption2)
                .HasColumnName("ArtKlaNumOption2");
            builder.Property(it => it.NumOption3)
                .HasColumnName("ArtKlaNumOption3");
            builder.Property(it => it.NumOption4)
                .HasColumnName("ArtKlaNumOption4");
            builder.Property(it => it.StrOption1)
                .HasColumnName("ArtKlastrOption1")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(it => it.StrOption2)
                .HasColumnName("ArtKlaStrOption2")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(it => it.StrOption3)
                .HasColumnName("ArtKlaStrOption3")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(it => it.StrOption4)
               .HasColumnName("ArtKlaStrOption4")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(it => it.StrOption5)
                .HasColumnName("ArtKlaStrOption5")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            // One-way many-to-one link: each row references one KlassifizierungenDb through KlaID,
            // and WithMany() with no argument gives the classification no collection back.
            builder.HasOne(q => q.Klassifizierungen)
                .WithMany()
                .HasForeignKey(q => q.KlaID);
        }
    }
}
