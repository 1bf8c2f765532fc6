/*
 * Maps the QualitaetsmerkmaleDetailDb entity onto the QUALITAETSMERKMALEDETAIL table for Entity
 * Framework Core, which calls Configure while it builds the model. The mapping sets the key and
 * its value generator, the column names, types and lengths, marks UpdateCnt for optimistic
 * concurrency, and links each detail row to one Qualitaetsmerkmale row through QualMerkID.
 * Properties mapped without HasColumnName keep a column named after the property, so FirmaID,
 * QualMerkID, UpdateUser, CreateUser and UpdateCnt must exist under exactly those names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    /// <summary>
    /// Class QualitaetsmerkmaleDetailDbConfiguration.
    /// </summary>
    /// <seealso cref="Microsoft.EntityFrameworkCore.IEntityTypeConfiguration&lt;CYNOVIK.MasterData.BL.QualitaetsmerkmaleDetailDb&gt;" />
    public class QualitaetsmerkmaleDetailDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleDetailDb>
    {
        /// <summary>
        /// Configures the specified builder.
        /// </summary>
        /// <param name="builder">The builder.</param>
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleDetailDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALEDETAIL");

            // ID alone is the primary key, so EF Core tracks, finds and updates rows by it.
            builder.HasKey(e => e.ID);
            // The key is a fixed-width 14-character Char column, and EF Core asks
            // RadixNewIdValueGenerator for a value when a new entity is added with ID still unset,
            // so callers normally leave ID empty.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("QualMerkDetID").HasValueGenerator<RadixNewIdValueGenerator>();

            // Kode maps to QualMerkDetKode as a fixed-width Char of 30 characters.
            builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("QualMerkDetKode");

            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // QualMerkID has the same 14-character width as the generated IDs, so it can hold the
            // ID of the referenced row.
            builder.Property(e => e.QualMerkID).HasColumnType("Char").HasMaxLength(14);

            // The three Bezeichnung columns are variable-length Varchar2 of up to 40 characters
            // each, unlike the fixed-width Char columns above.
            builder.Property(e => e.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung1");
            builder.Property(e => e.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung2");
            builder.Property(e => e.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung3");

            // Folge and Inaktiv only get column names, so EF Core derives their database types
            // from the property types by convention.
            builder.Property(e => e.Folge).HasColumnName("QualMerkDetFolge");
            builder.Property(e => e.Inaktiv).HasColumnName("QualMerkDetInaktiv");

            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // As a concurrency token, the original UpdateCnt is added to the WHERE clause of each
            // UPDATE and DELETE, and if another writer changed it so that no row matches,
            // SaveChanges throws DbUpdateConcurrencyException instead of overwriting.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();

            // The option groups Option, NumOption, StrOption and DatumOption, each numbered 1 to
            // 10, receive the QualMerkDet prefix in their column names.
            builder.Property(e => e.Option1).HasColumnName("QualMerkDetOption1");
            builder.Property(e => e.Option2).HasColumnName("QualMerkDetOption2");
            builder.Property(e => e.Option3).HasColumnName("QualMerkDetOption3");
            builder.Property(e => e.Option4).HasColumnName("QualMerkDetOption4");
            builder.Property(e => e.Option5).HasColumnName("QualMerkDetOption5");
            builder.Property(e => e.Option6).HasColumnName("QualMerkDetOption6");
            builder.Property(e => e.Option7).HasColumnName("QualMerkDetOption7");
            builder.Property(e => e.Option8).HasColumnName("QualMerkDetOption8");
            builder.Property(e => e.Option9).HasColumnName("QualMerkDetOption9");
            builder.Property(e => e.Option10).HasColumnName("QualMerkDetOption10");

            builder.Property(e => e.NumOption1).HasColumnName("QualMerkDetNumOption1");
            builder.Property(e => e.NumOption2).HasColumnName("QualMerkDetNumOption2");
            builder.Property(e => e.NumOption3).HasColumnName("QualMerkDetNumOption3");
            builder.Property(e => e.NumOption4).HasColumnName("QualMerkDetNumOption4");
            builder.Property(e => e.NumOption5).HasColumnName("QualMerkDetNumOption5");
            builder.Property(e => e.NumOption6).HasColumnName("QualMerkDetNumOption6");
            builder.Property(e => e.NumOption7).HasColumnName("QualMerkDetNumOption7");
            builder.Property(e => e.NumOption8).HasColumnName("QualMerkDetNumOption8");
            builder.Property(e => e.NumOption9).HasColumnName("QualMerkDetNumOption9");
            builder.Property(e => e.NumOption10).HasColumnName("QualMerkDetNumOption10");

            // Within the option groups, only the StrOption columns get an explicit type and
            // length: Varchar2 of up to 500 characters.
            builder.Property(e => e.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption1");
            builder.Property(e => e.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption2");
            builder.Property(e => e.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption3");
            builder.Property(e => e.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption4");
            builder.Property(e => e.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption5");
            builder.Property(e => e.StrOption6).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption6");
            builder.Property(e => e.StrOption7).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption7");
            builder.Property(e => e.StrOption8).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption8");
            builder.Property(e => e.StrOption9).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption9");
            builder.Property(e => e.StrOption10).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption10");

            builder.Property(e => e.DatumOption1).HasColumnName("QualMerkDetDatumOption1");
            builder.Property(e => e.DatumOption2).HasColumnName("QualMerkDetDatumOption2");
            builder.Property(e => e.DatumOption3).HasColumnName("QualMerkDetDatumOption3");
            builder.Property(e => e.DatumOption4).HasColumnName("QualMerkDetDatumOption4");
            builder.Property(e => e.DatumOption5).HasColumnName("QualMerkDetDatumOption5");
            builder.Property(e => e.DatumOption6).HasColumnName("QualMerkDetDatumOption6");
            builder.Property(e => e.DatumOption7).HasColumnName("QualMerkDetDatumOption7");
            builder.Property(e => e.DatumOption8).HasColumnName("QualMerkDetDatumOption8");
            builder.Property(e => e.DatumOption9).HasColumnName("QualMerkDetDatumOption9");
            builder.Property(e => e.DatumOption10).HasColumnName("QualMerkDetDatumOption10");
          
            // WithMany() with no argument declares the one-to-many link without a collection on
            // Qualitaetsmerkmale, so a detail reaches its parent, but the parent cannot list its
            // details.
            builder.HasOne(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID); 
        }
    }
}
