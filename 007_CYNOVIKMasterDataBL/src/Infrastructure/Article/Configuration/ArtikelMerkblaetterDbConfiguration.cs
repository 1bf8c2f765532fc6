/*
 * Maps ArtikelMerkblaetterDb onto the ARTIKELMERKBLAETTER table for EF Core, following the same
 * pattern as the unit mapping. It configures a generated 14-character Char key, Char-typed
 * reference columns, a Clob text column, a concurrency token on UpdateCnt, and two one-way
 * many-to-one links.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    public class ArtikelMerkblaetterDbConfiguration : IEntityTypeConfiguration<ArtikelMerkblaetterDb>
    {
        /// <summary>
        /// <inheritdoc cref="IEntityTypeConfiguration{ArtikelMerkblaetterDb}.Configure(EntityTypeBuilder{ArtikelMerkblaetterDb})"/>
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelMerkblaetterDb> builder)
        {
            builder.ToTable("ARTIKELMERKBLAETTER");
            builder.HasKey(k => new { k.ID });
            // Key values for new rows come from RadixNewIdValueGenerator and are stored in column
            // ArtMerkBlID.
            builder.Property(b => b.ID).HasColumnName("ArtMerkBlID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(b => b.MerkBlDefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);
            // SprID is 3 characters wide, like FirmaID.
            builder.Property(b => b.SprID).HasColumnType("Char").HasMaxLength(3);
            // Clob is an Oracle large-object type, and no maximum length is set on Text here.
            builder.Property(b => b.Text).HasColumnName("ArtMerkBlText").HasColumnType("Clob");
            // As in the unit mapping, UpdateCnt must change on each write for concurrent edits to
            // be detected.
            builder.Property("UpdateCnt").IsConcurrencyToken();
		    builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		
		    // Each row references one definition through MerkBlDefID and one article through
		    // ArtID, and neither target gets a collection back.
		    builder.HasOne(q => q.MerkblaetterDefinitionen).WithMany().HasForeignKey(q => q.MerkBlDefID);
		    builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        }
    }
}
