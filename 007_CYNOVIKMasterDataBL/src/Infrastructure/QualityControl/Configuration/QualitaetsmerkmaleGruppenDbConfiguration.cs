/*
 * Maps QualitaetsmerkmaleGruppenDb onto the QUALITAETSMERKMALEGRUPPEN table, with a generated
 * 14-character key, and links each row to one Klassifizierungen row through KlaID and to one
 * Qualitaetsmerkmale row through QualMerkID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    /// <summary>
    /// Class QualitaetsmerkmaleGruppenDbConfiguration.
    /// </summary>
    /// <seealso cref="Microsoft.EntityFrameworkCore.IEntityTypeConfiguration&lt;CYNOVIK.MasterData.BL.QualitaetsmerkmaleGruppenDb&gt;" />
    public class QualitaetsmerkmaleGruppenDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleGruppenDb>
    {
        /// <summary>
        /// Configures the specified builder.
        /// </summary>
        /// <param name="builder">The builder.</param>
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleGruppenDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALEGRUPPEN");

            builder.HasKey(e => e.ID);
            // EF Core fills ID from RadixNewIdValueGenerator when a new group is added without a
            // key value.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("QualMerkGrpID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);

            // KlaID uses the same 14-character Char width as the generated IDs it points to.
            builder.Property(e => e.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.QualMerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Folge).HasColumnName("QualMerkGrpFolge");
            builder.Property(e => e.Gesperrt).HasColumnName("QualMerkGrpGesperrt");
            builder.Property(e => e.Inaktiv).HasColumnName("QualMerkGrpInAktiv");

            // A save fails with DbUpdateConcurrencyException when the original UpdateCnt no longer
            // matches the stored row.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Neither principal has a collection navigation, so groups are reached only from the
            // group side.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID); 
            builder.HasOne(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID); 
        }
    }
}
