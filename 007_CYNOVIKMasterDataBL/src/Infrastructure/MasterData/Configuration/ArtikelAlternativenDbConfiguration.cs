/*
 * Maps ArtikelAlternativenDb onto ARTIKELALTERNATIVEN. Each row pairs an article, given by ArtID
 * and ArtMatrixID, with an alternative article, given by ArtAltArtID and ArtAltArtMatrixID. It
 * also holds ordering, type, factor and flag values and five slots each of generic, numeric,
 * string and date options. Descriptive fields are stored under ArtAlt-prefixed column names. The
 * two article ids back separate one-way relationships, while the two matrix ids are plain columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class ArtikelAlternativenDbConfiguration : IEntityTypeConfiguration<ArtikelAlternativenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelAlternativenDb> builder)
        {
            // Table
            builder.ToTable("ARTIKELALTERNATIVEN");

            // Keys
            builder.HasKey(t => new { t.ID });

            // Columns
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("ArtAltID");
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.ArtID).HasColumnType("Char").HasMaxLength(14);
            // ArtMatrixID and ArtAltArtMatrixID are stored as 14-character columns, but no
            // relationship is configured for either here.
            builder.Property(t => t.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ArtAltArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ArtAltArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            // ErsatzArtikel and the renamed properties that follow only get column names, so their
            // store types come from their CLR types on the entity.
            builder.Property(t => t.ErsatzArtikel).HasColumnName("ArtAltErsatzArtikel");
            // Bemerkung is a Varchar2 of at most 500 characters.
            builder.Property(t => t.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltBemerkung");
            // UpdateCnt is compared with its loaded value when a row is updated or deleted. A
            // mismatch makes SaveChanges throw instead of silently overwriting.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.Typ).HasColumnName("ArtAltTyp");
            builder.Property(t => t.Folge).HasColumnName("ArtAltFolge");
            // FaktorStartLaufzeit, FaktorDispo and FaktorVorschlagVK only get renamed columns, so
            // their numeric precision comes from the entity types or the database.
            builder.Property(t => t.FaktorStartLaufzeit).HasColumnName("ArtAltFaktorStartLaufzeit");
            builder.Property(t => t.FaktorDispo).HasColumnName("ArtAltFaktorDispo");
            builder.Property(t => t.AutoVorschlagVK).HasColumnName("ArtAltAutoVorschlagVK");
            builder.Property(t => t.FaktorVorschlagVK).HasColumnName("ArtAltFaktorVorschlagVK");
            builder.Property(t => t.StandardToner).HasColumnName("ArtAltStandardToner");
            // Option1 to Option5 keep their CLR-derived store types and differ from each other
            // only by the numeric suffix in their column names.
            builder.Property(t => t.Option1).HasColumnName("ArtAltOption1");
            builder.Property(t => t.Option2).HasColumnName("ArtAltOption2");
            builder.Property(t => t.Option3).HasColumnName("ArtAltOption3");
            builder.Property(t => t.Option4).HasColumnName("ArtAltOption4");
            builder.Property(t => t.Option5).HasColumnName("ArtAltOption5");
            // NumOption1 to NumOption5 follow the same pattern. Each maps to ArtAltNumOptionN,
            // with N matching the property's suffix.
            builder.Property(t => t.NumOption1).HasColumnName("ArtAltNumOption1");
            builder.Property(t => t.NumOption2).HasColumnName("ArtAltNumOption2");
            builder.Property(t => t.NumOption3).HasColumnName("ArtAltNumOption3");
            builder.Property(t => t.NumOption4).HasColumnName("ArtAltNumOption4");
            builder.Property(t => t.NumOption5).HasColumnName("ArtAltNumOption5");
            // The five StrOption columns are fixed to Varchar2 with a 500-character limit, unlike
            // the other option groups, whose types come from their CLR types.
            builder.Property(t => t.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltStrOption1");
            builder.Property(t => t.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltStrOption2");
            builder.Property(t => t.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltStrOption3");
            builder.Property(t => t.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltStrOption4");
            builder.Property(t => t.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtAltStrOption5");
            // DatumOption1 to DatumOption5 only get column names, so their date store type follows
            // from the CLR type.
            builder.Property(t => t.DatumOption1).HasColumnName("ArtAltDatumOption1");
            builder.Property(t => t.DatumOption2).HasColumnName("ArtAltDatumOption2");
            builder.Property(t => t.DatumOption3).HasColumnName("ArtAltDatumOption3");
            builder.Property(t => t.DatumOption4).HasColumnName("ArtAltDatumOption4");
            builder.Property(t => t.DatumOption5).HasColumnName("ArtAltDatumOption5");

            // Navigations
            builder.HasOne(q => q.Artikel).WithMany()
                .HasForeignKey(q => q.ArtID);

            // Artikel_ArtAltArtID is a second navigation to a parent row, keyed explicitly by
            // ArtAltArtID. Naming the key keeps it apart from the Artikel relationship on ArtID,
            // and WithMany() with no argument leaves the parent without a collection for either
            // link.
            builder.HasOne(q => q.Artikel_ArtAltArtID).WithMany()
                .HasForeignKey(q => q.ArtAltArtID);
        }
    }
}
