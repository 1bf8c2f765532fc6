/*
 * Maps the KundenArtikelListenDb entity onto the KUNDENARTIKELLISTEN table for Entity Framework
 * Core by setting column names, store types, lengths, key, concurrency token and two references.
 * EF Core calls Configure once while it builds the model, usually when the context applies
 * configurations from its assembly, so nothing here runs per query. Properties given no column
 * name keep their property name as the column name by convention, so renaming such a property also
 * renames the column it reads and writes. The value generator type comes from the first using
 * directive.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

/// <summary>
/// Only configuration lives here; the entity class and its Artikel and Masseinheiten navigations
/// are declared elsewhere in this namespace.
/// </summary>
public class KundenArtikelListenDbConfiguration : IEntityTypeConfiguration<KundenArtikelListenDb>
{
    public void Configure(EntityTypeBuilder<KundenArtikelListenDb> builder)
    {
        // The table name is fixed in upper case, so the provider quotes and matches it exactly as
        // written rather than deriving it from the entity name.
        builder.ToTable("KUNDENARTIKELLISTEN");
        // The key is a single column even though an anonymous type is used, so lookups by key take
        // just one ID value.
        builder.HasKey(p => new { p.ID });

        // RadixNewIdValueGenerator fills ID when a new entity starts being tracked as Added with
        // ID still null. An ID set beforehand is kept, and the Char(14) length bounds what any
        // supplied or generated value may hold.
        builder.Property(p => p.ID).HasColumnName("KunArtListID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // Without HasColumnName the column is named FirmaID, and the same holds for ArtID, KunID,
        // MassID, the user columns, HstArtID and BenID below.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.Bezeichnung).HasColumnName("KunArtListBezeichnung").HasColumnType("Varchar2").HasMaxLength(200);
        // Typ, Position and Menge get no column type, so the provider's default mapping for their
        // CLR types decides the store type.
        builder.Property(p => p.Typ).HasColumnName("KunArtListTyp");
        builder.Property(p => p.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Position).HasColumnName("KunArtListPosition");
        builder.Property(p => p.Menge).HasColumnName("KunArtListMenge");
        builder.Property(p => p.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Notiz).HasColumnName("KunArtListNotiz").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(p => p.ZeilenText).HasColumnName("KunArtListZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.ZeilenTextNoHTML).HasColumnName("KunArtListZeilenTextNoHTML").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // On each update or delete, EF Core puts the originally read UpdateCnt into the WHERE
        // clause. If no row matches because another writer changed it, SaveChanges throws
        // DbUpdateConcurrencyException instead of overwriting.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(p => p.HstArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KundeNotiz).HasColumnName("KunArtListKundeNotiz").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.KundeNotizBenID).HasColumnName("KunArtListKundeNotizBenID").HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KundeNotizDatum).HasColumnName("KunArtListKundeNotizDatum");
        // The ten Option, NumOption, StrOption and DatumOption groups differ only by the
        // KunArtList prefix and numeric suffix in the column name. Only StrOption columns get an
        // explicit type and a 500 length.
        builder.Property(p => p.Option1).HasColumnName("KunArtListOption1");
        builder.Property(p => p.Option2).HasColumnName("KunArtListOption2");
        builder.Property(p => p.Option3).HasColumnName("KunArtListOption3");
        builder.Property(p => p.Option4).HasColumnName("KunArtListOption4");
        builder.Property(p => p.Option5).HasColumnName("KunArtListOption5");
        builder.Property(p => p.Option6).HasColumnName("KunArtListOption6");
        builder.Property(p => p.Option7).HasColumnName("KunArtListOption7");
        builder.Property(p => p.Option8).HasColumnName("KunArtListOption8");
        builder.Property(p => p.Option9).HasColumnName("KunArtListOption9");
        builder.Property(p => p.Option10).HasColumnName("KunArtListOption10");
        builder.Property(p => p.NumOption1).HasColumnName("KunArtListNumOption1");
        builder.Property(p => p.NumOption2).HasColumnName("KunArtListNumOption2");
        builder.Property(p => p.NumOption3).HasColumnName("KunArtListNumOption3");
        builder.Property(p => p.NumOption4).HasColumnName("KunArtListNumOption4");
        builder.Property(p => p.NumOption5).HasColumnName("KunArtListNumOption5");
        builder.Property(p => p.NumOption6).HasColumnName("KunArtListNumOption6");
        builder.Property(p => p.NumOption7).HasColumnName("KunArtListNumOption7");
        builder.Property(p => p.NumOption8).HasColumnName("KunArtListNumOption8");
        builder.Property(p => p.NumOption9).HasColumnName("KunArtListNumOption9");
        builder.Property(p => p.NumOption10).HasColumnName("KunArtListNumOption10");
        builder.Property(p => p.StrOption1).HasColumnName("KunArtListStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption2).HasColumnName("KunArtListStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption3).HasColumnName("KunArtListStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption4).HasColumnName("KunArtListStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption5).HasColumnName("KunArtListStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption6).HasColumnName("KunArtListStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption7).HasColumnName("KunArtListStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption8).HasColumnName("KunArtListStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption9).HasColumnName("KunArtListStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.StrOption10).HasColumnName("KunArtListStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(p => p.DatumOption1).HasColumnName("KunArtListDatumOption1");
        builder.Property(p => p.DatumOption2).HasColumnName("KunArtListDatumOption2");
        builder.Property(p => p.DatumOption3).HasColumnName("KunArtListDatumOption3");
        builder.Property(p => p.DatumOption4).HasColumnName("KunArtListDatumOption4");
        builder.Property(p => p.DatumOption5).HasColumnName("KunArtListDatumOption5");
        builder.Property(p => p.DatumOption6).HasColumnName("KunArtListDatumOption6");
        builder.Property(p => p.DatumOption7).HasColumnName("KunArtListDatumOption7");
        builder.Property(p => p.DatumOption8).HasColumnName("KunArtListDatumOption8");
        builder.Property(p => p.DatumOption9).HasColumnName("KunArtListDatumOption9");
        builder.Property(p => p.DatumOption10).HasColumnName("KunArtListDatumOption10");

        // WithMany has no collection on ArtikelDb, so articles cannot navigate back to these rows.
        // ArtID is the foreign key, and its Char(14) mapping matches the key length used in this
        // table.
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // Like the article reference, MassID links each row to a MasseinheitenDb, with no inverse
        // collection on the unit side.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
    }
}
