/*
 * Maps SMNotizenDb onto the SMNOTIZEN table for Entity Framework Core. EF calls Configure once
 * while it builds the model. The calls here set the table, a single-column key, column names,
 * Oracle column types and lengths, a concurrency token and five many-to-one links. A property
 * given no column name keeps its property name as the column name by EF convention, so renaming
 * such a property also changes the column EF expects.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
  public class SMNotizenDbConfiguration : IEntityTypeConfiguration<SMNotizenDb>
  {
    public void Configure(EntityTypeBuilder<SMNotizenDb> builder)
    {
      builder.ToTable("SMNOTIZEN");
      // The key is ID alone. The anonymous-type form lists just one member here, so the table has
      // one key column.
      builder.HasKey(c => new
      {
        c.ID
      });

      // The key column SMNotizID is a fixed-width Char(14). When an entity is added with ID still
      // at its default value, EF fills it client-side from RadixNewIdValueGenerator, so the value
      // is already set when the INSERT is sent.
      builder.Property(p => p.ID).HasColumnName("SMNotizID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
      // FirmaID is Char(3), narrower than the 14-character IDs used for the other references.
      builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
      // TckID, AktID, MitArbID, KontaktID and CallID are Char(14), the same width as the generated
      // IDs. They serve as the foreign keys configured at the end of Configure.
      builder.Property(p => p.TckID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.AktID).HasColumnType("Char").HasMaxLength(14);
      // Datum and Zeit only get a prefixed column name; their database type comes from the CLR
      // property type by convention.
      builder.Property(p => p.Datum).HasColumnName ("SMNotizDatum");
      builder.Property(p => p.Zeit).HasColumnName ("SMNotizZeit");
      builder.Property(p => p.MitArbID).HasColumnType("Char").HasMaxLength(14);
      // The short text is held as Varchar2(4000), while the HTML and RTF variants below use Clob
      // for longer content.
      builder.Property(p => p.Text).HasColumnName ("SMNotizText").HasColumnType("Varchar2").HasMaxLength(4000);
      // EF adds UpdateCnt's original value to the WHERE clause of its UPDATE and DELETE
      // statements. If another writer changed it first, no row matches and SaveChanges throws
      // DbUpdateConcurrencyException.
      builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
      // CreateUser and UpdateUser are Char(14), the same width as MitArbID.
      builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.NtzGrpID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.ErledigtAm).HasColumnName ("SMNotizErledigtAm");
      builder.Property(p => p.KontaktID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.CallID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.Typ).HasColumnName ("SMNotizTyp");
      builder.Property(p => p.TextLongHTML).HasColumnName ("SMNotizTextLongHTML").HasColumnType("Clob");
      builder.Property(p => p.TextLongRTF).HasColumnName ("SMNotizTextLongRTF").HasColumnType("Clob");
      builder.Property(p => p.GelesenAm).HasColumnName ("SMNotizGelesenAm");
      builder.Property(p => p.SentOn).HasColumnName ("SMNotizSentOn");
      builder.Property(p => p.IntExt).HasColumnName ("SMNotizIntExt");
      // The ten Option, NumOption and DatumOption columns only get an SMNotiz prefix; their types
      // follow the CLR property types.
      builder.Property(p => p.Option1).HasColumnName ("SMNotizOption1");
      builder.Property(p => p.Option2).HasColumnName ("SMNotizOption2");
      builder.Property(p => p.Option3).HasColumnName ("SMNotizOption3");
      builder.Property(p => p.Option4).HasColumnName ("SMNotizOption4");
      builder.Property(p => p.Option5).HasColumnName ("SMNotizOption5");
      builder.Property(p => p.Option6).HasColumnName ("SMNotizOption6");
      builder.Property(p => p.Option7).HasColumnName ("SMNotizOption7");
      builder.Property(p => p.Option8).HasColumnName ("SMNotizOption8");
      builder.Property(p => p.Option9).HasColumnName ("SMNotizOption9");
      builder.Property(p => p.Option10).HasColumnName ("SMNotizOption10");
      builder.Property(p => p.NumOption1).HasColumnName ("SMNotizNumOption1");
      builder.Property(p => p.NumOption2).HasColumnName ("SMNotizNumOption2");
      builder.Property(p => p.NumOption3).HasColumnName ("SMNotizNumOption3");
      builder.Property(p => p.NumOption4).HasColumnName ("SMNotizNumOption4");
      builder.Property(p => p.NumOption5).HasColumnName ("SMNotizNumOption5");
      builder.Property(p => p.NumOption6).HasColumnName ("SMNotizNumOption6");
      builder.Property(p => p.NumOption7).HasColumnName ("SMNotizNumOption7");
      builder.Property(p => p.NumOption8).HasColumnName ("SMNotizNumOption8");
      builder.Property(p => p.NumOption9).HasColumnName ("SMNotizNumOption9");
      builder.Property(p => p.NumOption10).HasColumnName ("SMNotizNumOption10");
      // Each of StrOption1 to StrOption10 is capped at Varchar2(500).
      builder.Property(p => p.StrOption1).HasColumnName ("SMNotizStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption2).HasColumnName ("SMNotizStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption3).HasColumnName ("SMNotizStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption4).HasColumnName ("SMNotizStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption5).HasColumnName ("SMNotizStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption6).HasColumnName ("SMNotizStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption7).HasColumnName ("SMNotizStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption8).HasColumnName ("SMNotizStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption9).HasColumnName ("SMNotizStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.StrOption10).HasColumnName ("SMNotizStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.DatumOption1).HasColumnName ("SMNotizDatumOption1");
      builder.Property(p => p.DatumOption2).HasColumnName ("SMNotizDatumOption2");
      builder.Property(p => p.DatumOption3).HasColumnName ("SMNotizDatumOption3");
      builder.Property(p => p.DatumOption4).HasColumnName ("SMNotizDatumOption4");
      builder.Property(p => p.DatumOption5).HasColumnName ("SMNotizDatumOption5");
      builder.Property(p => p.DatumOption6).HasColumnName ("SMNotizDatumOption6");
      builder.Property(p => p.DatumOption7).HasColumnName ("SMNotizDatumOption7");
      builder.Property(p => p.DatumOption8).HasColumnName ("SMNotizDatumOption8");
      builder.Property(p => p.DatumOption9).HasColumnName ("SMNotizDatumOption9");
      builder.Property(p => p.DatumOption10).HasColumnName ("SMNotizDatumOption10");

      // Each link is many-to-one with no collection on the other side, since WithMany takes no
      // argument. The Char(14) ID property is the foreign key. Whether a link is required follows
      // by convention from that property's nullability.
      builder.HasOne<TicketsDb> (q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
      builder.HasOne<AktivitaetenDb> (q => q.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
      builder.HasOne<MitarbeiterDb> (q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
      builder.HasOne<KontakteDb> (q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
      builder.HasOne<CallsDb> (q => q.Calls).WithMany().HasForeignKey(q => q.CallID);
    }
  }
}
