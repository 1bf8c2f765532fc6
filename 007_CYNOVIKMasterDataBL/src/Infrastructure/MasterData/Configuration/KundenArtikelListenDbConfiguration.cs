/*
 * Maps KundenArtikelListenDb onto the KUNDENARTIKELLISTEN table, where each row references an
 * article, a customer and a unit and carries a position, a quantity, notes and line text. Forty
 * generic extension columns follow: ten each of plain, numeric, string and date options, each
 * named by adding the property name to the KunArtList prefix. Only ArtID, KunID and MassID become
 * relationships, at the end. HstArtID and BenID are stored as plain CHAR(14) columns, with no
 * relationship set up here.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{ 
    public class KundenArtikelListenDbConfiguration : IEntityTypeConfiguration<KundenArtikelListenDb>        
    {
        public void Configure(EntityTypeBuilder<KundenArtikelListenDb> builder)
        {

            builder.ToTable("KUNDENARTIKELLISTEN"); 
            // The single-member anonymous type yields a one-column key on ID.
            builder.HasKey(m => new { m.ID });
            // The key is generated on add and stored blank-padded to 14 characters in a CHAR
            // column.
            builder.Property(m => m.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("KunArtListID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // EF Core does not truncate strings to these lengths, so a longer Bezeichnung, Notiz
            // or text value makes the save fail at the database.
            builder.Property(m => m.Bezeichnung).HasColumnName("KunArtListBezeichnung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(m => m.Typ).HasColumnName("KunArtListTyp"); 
            builder.Property(m => m.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.Position).HasColumnName("KunArtListPosition"); 
            builder.Property(m => m.Menge).HasColumnName("KunArtListMenge"); 
            builder.Property(m => m.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.Notiz).HasColumnName("KunArtListNotiz").HasColumnType("Varchar2").HasMaxLength(200);
            // ZeilenText and ZeilenTextNoHTML are separate columns, each capped at 4000 characters
            // on its own.
            builder.Property(m => m.ZeilenText).HasColumnName("KunArtListZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(m => m.ZeilenTextNoHTML).HasColumnName("KunArtListZeilenTextNoHTML").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // A stale UpdateCnt makes SaveChanges throw DbUpdateConcurrencyException instead of
            // overwriting another user's change.
            builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
            // These two IDs get only a type and length. No navigation or foreign key is set up for
            // them, so the model does not check them against another table.
            builder.Property(m => m.HstArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.BenID).HasColumnType("Char").HasMaxLength(14);
            // The customer note is stored with its own ID and date column, apart from the internal
            // Notiz.
            builder.Property(m => m.KundeNotiz).HasColumnName("KunArtListKundeNotiz").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(m => m.KundeNotizBenID).HasColumnName("KunArtListKundeNotizBenID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.KundeNotizDatum).HasColumnName("KunArtListKundeNotizDatum"); 
            // The plain options get only a column name, so their database type follows from the
            // property's CLR type.
            builder.Property(m => m.Option1).HasColumnName("KunArtListOption1"); 
            builder.Property(m => m.Option2).HasColumnName("KunArtListOption2"); 
            builder.Property(m => m.Option3).HasColumnName("KunArtListOption3"); 
            builder.Property(m => m.Option4).HasColumnName("KunArtListOption4"); 
            builder.Property(m => m.Option5).HasColumnName("KunArtListOption5"); 
            builder.Property(m => m.Option6).HasColumnName("KunArtListOption6"); 
            builder.Property(m => m.Option7).HasColumnName("KunArtListOption7"); 
            builder.Property(m => m.Option8).HasColumnName("KunArtListOption8"); 
            builder.Property(m => m.Option9).HasColumnName("KunArtListOption9"); 
            builder.Property(m => m.Option10).HasColumnName("KunArtListOption10"); 
            // The numeric options are mapped by name only, like the plain ones.
            builder.Property(m => m.NumOption1).HasColumnName("KunArtListNumOption1"); 
            builder.Property(m => m.NumOption2).HasColumnName("KunArtListNumOption2"); 
            builder.Property(m => m.NumOption3).HasColumnName("KunArtListNumOption3"); 
            builder.Property(m => m.NumOption4).HasColumnName("KunArtListNumOption4"); 
            builder.Property(m => m.NumOption5).HasColumnName("KunArtListNumOption5"); 
            builder.Property(m => m.NumOption6).HasColumnName("KunArtListNumOption6"); 
            builder.Property(m => m.NumOption7).HasColumnName("KunArtListNumOption7"); 
            builder.Property(m => m.NumOption8).HasColumnName("KunArtListNumOption8"); 
            builder.Property(m => m.NumOption9).HasColumnName("KunArtListNumOption9"); 
            builder.Property(m => m.NumOption10).HasColumnName("KunArtListNumOption10"); 
            // The string options are each limited to 500 characters in VARCHAR2 columns.
            builder.Property(m => m.StrOption1).HasColumnName("KunArtListStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption2).HasColumnName("KunArtListStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption3).HasColumnName("KunArtListStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption4).HasColumnName("KunArtListStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption5).HasColumnName("KunArtListStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption6).HasColumnName("KunArtListStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption7).HasColumnName("KunArtListStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption8).HasColumnName("KunArtListStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption9).HasColumnName("KunArtListStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.StrOption10).HasColumnName("KunArtListStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
            // The date options are mapped by name only and take their column type from the
            // provider.
            builder.Property(m => m.DatumOption1).HasColumnName("KunArtListDatumOption1"); 
            builder.Property(m => m.DatumOption2).HasColumnName("KunArtListDatumOption2"); 
            builder.Property(m => m.DatumOption3).HasColumnName("KunArtListDatumOption3"); 
            builder.Property(m => m.DatumOption4).HasColumnName("KunArtListDatumOption4"); 
            builder.Property(m => m.DatumOption5).HasColumnName("KunArtListDatumOption5"); 
            builder.Property(m => m.DatumOption6).HasColumnName("KunArtListDatumOption6"); 
            builder.Property(m => m.DatumOption7).HasColumnName("KunArtListDatumOption7"); 
            builder.Property(m => m.DatumOption8).HasColumnName("KunArtListDatumOption8"); 
            builder.Property(m => m.DatumOption9).HasColumnName("KunArtListDatumOption9"); 
            builder.Property(m => m.DatumOption10).HasColumnName("KunArtListDatumOption10"); 

            // None of the three relationships has a collection on the other side. When an article,
            // customer or unit is added in the same save, EF Core inserts it before the list row
            // that references it.
            builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID); //no change for deletion behavior needed
            builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID); //no change for deletion behavior needed
            // MassID links the row to its unit of measure in the same one-to-many way as ArtID and
            // KunID.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID); //no change for deletion behavior needed

        }
    }

}
