/*
 * Maps ZusatzFelderDefDetailDb onto the Oracle table ZUSATZFELDERDEFDETAIL and ties each row to
 * one ZusatzFelderDefDb through ZusFeldDefID, so one definition can own many detail rows. EF Core
 * runs Configure while building its model. The generated key, the CHAR and VARCHAR2 sizes and the
 * concurrency token follow the same pattern as the definition table, but the texts here allow 500
 * characters. Four groups of ten numbered option properties map one-to-one onto numbered columns
 * prefixed ZusFeldDefDetOption, ZusFeldDefDetStrOption, ZusFeldDefDetNumOption and
 * ZusFeldDefDetDatOption.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ZusatzFelderDefDetailDbConfiguration : IEntityTypeConfiguration<ZusatzFelderDefDetailDb>
{
    public void Configure(EntityTypeBuilder<ZusatzFelderDefDetailDb> builder)
    {
        builder.ToTable("ZUSATZFELDERDEFDETAIL");

        // This is a single-column key; the anonymous-type form yields the same key as e => e.ID.
        builder.HasKey(e => new { e.ID });  

        // When a detail is added with an unset ID, EF Core fills it from RadixNewIdValueGenerator
        // before the insert, so callers need not build the 14-character key themselves.
        builder.Property(e => e.ID).HasColumnName("ZusFeldDefDetID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(e => e.Kode).HasColumnName("ZusFeldDefDetKode").HasColumnType("Char").HasMaxLength(30);  
        builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // This is the foreign key used by the relationship at the end; its CHAR(14) width matches
        // the parent's ZusFeldDefID key, and the column keeps the property name by convention.
        builder.Property(e => e.ZusFeldDefID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.Bezeichnung1).HasColumnName("ZusFeldDefDetBezeichnung1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.Bezeichnung2).HasColumnName("ZusFeldDefDetBezeichnung2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.Bezeichnung3).HasColumnName("ZusFeldDefDetBezeichnung3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.Folge).HasColumnName("ZusFeldDefDetFolge");
        builder.Property(e => e.Inaktiv).HasColumnName("ZusFeldDefDetInaktiv");

        builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // The loaded UpdateCnt goes into the WHERE clause of each UPDATE and DELETE; a changed
        // count means no row matches, and SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(e => e.Farbe).HasColumnName("ZusFeldDefDetFarbe");
        // No column type is set for Option1 to Option10, so the store type comes from each
        // property's CLR type through the provider's default mapping; the same holds for the
        // NumOption and DatOption groups below.
        builder.Property(e => e.Option1).HasColumnName("ZusFeldDefDetOption1");
        builder.Property(e => e.Option2).HasColumnName("ZusFeldDefDetOption2");
        builder.Property(e => e.Option3).HasColumnName("ZusFeldDefDetOption3");
        builder.Property(e => e.Option4).HasColumnName("ZusFeldDefDetOption4");
        builder.Property(e => e.Option5).HasColumnName("ZusFeldDefDetOption5");
        builder.Property(e => e.Option6).HasColumnName("ZusFeldDefDetOption6");
        builder.Property(e => e.Option7).HasColumnName("ZusFeldDefDetOption7");
        builder.Property(e => e.Option8).HasColumnName("ZusFeldDefDetOption8");
        builder.Property(e => e.Option9).HasColumnName("ZusFeldDefDetOption9");
        builder.Property(e => e.Option10).HasColumnName("ZusFeldDefDetOption10");

        // Each string option is limited to 500 characters, and EF Core also records this as the
        // property's maximum length in its model.
        builder.Property(e => e.StrOption1).HasColumnName("ZusFeldDefDetStrOption1").HasColumnType("Varchar2").HasMaxLength(500); ;
        builder.Property(e => e.StrOption2).HasColumnName("ZusFeldDefDetStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption3).HasColumnName("ZusFeldDefDetStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption4).HasColumnName("ZusFeldDefDetStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption5).HasColumnName("ZusFeldDefDetStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption6).HasColumnName("ZusFeldDefDetStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption7).HasColumnName("ZusFeldDefDetStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption8).HasColumnName("ZusFeldDefDetStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption9).HasColumnName("ZusFeldDefDetStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(e => e.StrOption10).HasColumnName("ZusFeldDefDetStrOption10").HasColumnType("Varchar2").HasMaxLength(500);

        builder.Property(e => e.NumOption1).HasColumnName("ZusFeldDefDetNumOption1");
        builder.Property(e => e.NumOption2).HasColumnName("ZusFeldDefDetNumOption2");
        builder.Property(e => e.NumOption3).HasColumnName("ZusFeldDefDetNumOption3");
        builder.Property(e => e.NumOption4).HasColumnName("ZusFeldDefDetNumOption4");
        builder.Property(e => e.NumOption5).HasColumnName("ZusFeldDefDetNumOption5");
        builder.Property(e => e.NumOption6).HasColumnName("ZusFeldDefDetNumOption6");
        builder.Property(e => e.NumOption7).HasColumnName("ZusFeldDefDetNumOption7");
        builder.Property(e => e.NumOption8).HasColumnName("ZusFeldDefDetNumOption8");
        builder.Property(e => e.NumOption9).HasColumnName("ZusFeldDefDetNumOption9");
        builder.Property(e => e.NumOption10).HasColumnName("ZusFeldDefDetNumOption10");

        builder.Property(e => e.DatOption1).HasColumnName("ZusFeldDefDetDatOption1");
        builder.Property(e => e.DatOption2).HasColumnName("ZusFeldDefDetDatOption2");
        builder.Property(e => e.DatOption3).HasColumnName("ZusFeldDefDetDatOption3");
        builder.Property(e => e.DatOption4).HasColumnName("ZusFeldDefDetDatOption4");
        builder.Property(e => e.DatOption5).HasColumnName("ZusFeldDefDetDatOption5");
        builder.Property(e => e.DatOption6).HasColumnName("ZusFeldDefDetDatOption6");
        builder.Property(e => e.DatOption7).HasColumnName("ZusFeldDefDetDatOption7");
        builder.Property(e => e.DatOption8).HasColumnName("ZusFeldDefDetDatOption8");
        builder.Property(e => e.DatOption9).HasColumnName("ZusFeldDefDetDatOption9");
        builder.Property(e => e.DatOption10).HasColumnName("ZusFeldDefDetDatOption10");

        // WithMany() takes no argument, so ZusatzFelderDefDb has no collection of details and the
        // relation can be navigated only from detail to definition. No delete behaviour is set, so
        // it follows EF Core's convention based on whether ZusFeldDefID is required.
        builder.HasOne(q => q.ZusatzFelderDef).WithMany().HasForeignKey(q => q.ZusFeldDefID);
    }
}
