/*
 * Maps the link entity between ArtikelDb and KlassifizierungenDb onto the ARTIKELKLASSIFIZIERUNGEN
 * table for Entity Framework Core, which calls Configure once while it builds the model. It sets a
 * generated Char(14) key, Char and 500-character Varchar2 columns, a concurrency counter, and two
 * foreign keys that let each row reach its article and its classification.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

public class ArtikelKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ArtikelKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelKlassifizierungenDb> builder)
    {
        builder.ToTable("ARTIKELKLASSIFIZIERUNGEN");

        builder.HasKey(x => x.ID);
        // The key lives in column ArtKlaID; when an entity is added with a default ID, EF asks
        // RadixNewIdValueGenerator for a value, so callers need not set one.
        builder.Property(x => x.ID).HasColumnName("ArtKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // No column name is given here, so EF uses the property name ArtID; both link columns have
        // the same Char(14) shape as the keys they point to.
        builder.Property(x => x.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KlaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // EF adds the original UpdateCnt to the WHERE of each UPDATE and DELETE and throws
        // DbUpdateConcurrencyException when no row matches; this mapping does not make EF change
        // the value, so the saving code has to.
        builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
        builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.Folge).HasColumnName("ArtKlaFolge");
        builder.Property(m => m.NumOption5).HasColumnName("ArtKlaNumOption5");
        builder.Property(m => m.NumOption1).HasColumnName("ArtKlaNumOption1");
        builder.Property(m => m.NumOption2).HasColumnName("ArtKlaNumOption2");
        builder.Property(m => m.NumOption3).HasColumnName("ArtKlaNumOption3");
        builder.Property(m => m.NumOption4).HasColumnName("ArtKlaNumOption4");
        builder.Property(m => m.StrOption1).HasColumnName("ArtKlastrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(m => m.StrOption2).HasColumnName("ArtKlaStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(m => m.StrOption3).HasColumnName("ArtKlaStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(m => m.StrOption4).HasColumnName("ArtKlaStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(m => m.StrOption5).HasColumnName("ArtKlaStrOption5").HasColumnType("Varchar2").HasMaxLength(500);

		// Both relationships use WithMany() without a collection, so ArtikelDb and
		// KlassifizierungenDb get no back-navigation and the links can only be followed from this
		// entity.
		builder.HasOne<ArtikelDb>(m => m.Artikel)
               .WithMany()
			   .HasForeignKey(m => m.ArtID);
		builder.HasOne<KlassifizierungenDb>(m => m.Klassifizierungen)
			   .WithMany()
			   .HasForeignKey(m => m.KlaID);
	}
}
