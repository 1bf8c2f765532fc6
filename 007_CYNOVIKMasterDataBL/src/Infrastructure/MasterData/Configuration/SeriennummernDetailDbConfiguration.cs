/*
 * Maps SeriennummernDetailDb onto the table SERIENNUMMERNDETAIL for Entity Framework Core. Most
 * columns take the SNDet prefix in front of the property name. Columns ending in ID keep their
 * plain name as Char(14), apart from FirmaID, which is Char(3), and HerkunftID, which is prefixed.
 * Four properties become many-to-one links, and two of them point to Seriennummern. EF Core
 * applies all of this once while building the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
   public class SeriennummernDetailDbConfiguration : IEntityTypeConfiguration<SeriennummernDetailDb>
   {
      public void Configure(EntityTypeBuilder<SeriennummernDetailDb> builder)
      {
         builder.ToTable("SERIENNUMMERNDETAIL");
         builder.HasKey("ID");
         // Key SNDetID is Char(14). RadixNewIdValueGenerator fills it when a new entity is added
         // without one.
         builder.Property("ID").HasColumnName("SNDetID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
         builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
         builder.Property("Snid").HasColumnType("Char").HasMaxLength(14);
         builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
         // SNDetSNID holds a second key into the same target as Snid, through the
         // Seriennummern_SNDetSNID link below, so the two columns must not be swapped.
         builder.Property("SNDetSNID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("SNBewID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("EinbauDatum").HasColumnName("SNDetEinbauDatum");
         builder.Property("AusbauDatum").HasColumnName("SNDetAusbauDatum");
         builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("Menge").HasColumnName("SNDetMenge");
         // Bemerkung allows 500 characters here, not the 4000 of the SMVERTRAEGEAKTUALISIERUNG
         // table, so longer text does not fit this column.
         builder.Property("Bemerkung").HasColumnName("SNDetBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
         builder.Property("Statistik").HasColumnName("SNDetStatistik");
         // UpdateCnt is the concurrency token. Its loaded value goes into the WHERE clause of
         // updates and deletes, and a mismatch makes SaveChanges throw rather than overwrite the
         // row.
         builder.Property("UpdateCnt").IsConcurrencyToken();
         builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
         builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
         builder.Property("ArtikelTyp").HasColumnName("SNDetArtikelTyp");
         builder.Property("AktErsatzID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("GesamtBetragVKHW").HasColumnName("SNDetGesamtBetragVKHW");
         builder.Property("GesamtBetragEKHW").HasColumnName("SNDetGesamtBetragEKHW");
         // The option columns come in typed groups (Option, NumOption, DatOption, StrOption),
         // numbered 1 to 3 here and 4 and 5 further down. Only the Str ones get an explicit type,
         // Varchar2(200).
         builder.Property("Option1").HasColumnName("SNDetOption1");
         builder.Property("Option2").HasColumnName("SNDetOption2");
         builder.Property("Option3").HasColumnName("SNDetOption3");
         builder.Property("NumOption1").HasColumnName("SNDetNumOption1");
         builder.Property("NumOption2").HasColumnName("SNDetNumOption2");
         builder.Property("NumOption3").HasColumnName("SNDetNumOption3");
         builder.Property("DatOption1").HasColumnName("SNDetDatOption1");
         builder.Property("DatOption2").HasColumnName("SNDetDatOption2");
         builder.Property("DatOption3").HasColumnName("SNDetDatOption3");
         builder.Property("StrOption1").HasColumnName("SNDetStrOption1").HasColumnType("Varchar2").HasMaxLength(200);
         builder.Property("StrOption2").HasColumnName("SNDetStrOption2").HasColumnType("Varchar2").HasMaxLength(200);
         builder.Property("StrOption3").HasColumnName("SNDetStrOption3").HasColumnType("Varchar2").HasMaxLength(200);
         builder.Property("Eingebaut").HasColumnName("SNDetEingebaut");
         builder.Property("Inaktiv").HasColumnName("SNDetInaktiv");
         builder.Property("InaktivBemerkung").HasColumnName("SNDetInaktivBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
         builder.Property("MengeEingebaut").HasColumnName("SNDetMengeEingebaut");
         builder.Property("EKLfsStuID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("EKRecStuID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("Herkunft").HasColumnName("SNDetHerkunft");
         builder.Property("HerkunftID").HasColumnName("SNDetHerkunftID").HasColumnType("Char").HasMaxLength(14);
         // These cost columns only get the SNDet prefix. No HasColumnType is given, so the CLR
         // types of the properties decide the database types.
         builder.Property("SMVertrGeraetKostenTag").HasColumnName("SNDetSMVertrGeraetKostenTag");
         builder.Property("SMVertrZubehKostenTag").HasColumnName("SNDetSMVertrZubehKostenTag");
         builder.Property("SMVertrGZKostenFrom").HasColumnName("SNDetSMVertrGZKostenFrom");
         builder.Property("SMVertrGZKostenTo").HasColumnName("SNDetSMVertrGZKostenTo");
         builder.Property("SNErsVerbrKostenTag").HasColumnName("SNDetSNErsVerbrKostenTag");
         builder.Property("SNErsVerbrKostenFrom").HasColumnName("SNDetSNErsVerbrKostenFrom");
         builder.Property("SNErsVerbrKostenTo").HasColumnName("SNDetSNErsVerbrKostenTo");
         builder.Property("SMVertrErsVerbrKostenTag").HasColumnName("SNDetSMVertrErsVerbrKostenTag");
         builder.Property("SMVertrErsVerbrKostenFrom").HasColumnName("SNDetSMVertrErsVerbrKostenFrom");
         builder.Property("SMVertrErsVerbrKostenTo").HasColumnName("SNDetSMVertrErsVerbrKostenTo");
         builder.Property("Option4").HasColumnName("SNDetOption4");
         builder.Property("Option5").HasColumnName("SNDetOption5");
         builder.Property("NumOption4").HasColumnName("SNDetNumOption4");
         builder.Property("NumOption5").HasColumnName("SNDetNumOption5");
         builder.Property("DatOption4").HasColumnName("SNDetDatOption4");
         builder.Property("DatOption5").HasColumnName("SNDetDatOption5");
         builder.Property("StrOption4").HasColumnName("SNDetStrOption4").HasColumnType("Varchar2").HasMaxLength(200);
         builder.Property("StrOption5").HasColumnName("SNDetStrOption5").HasColumnType("Varchar2").HasMaxLength(200);
         // SMVertrID is mapped as a plain Char(14) column, and this method configures no
         // relationship for it.
         builder.Property("SMVertrID").HasColumnType("Char").HasMaxLength(14);

         builder.HasOne(s => s.Seriennummern).WithMany()
           .HasForeignKey(q => new { q.Snid });

         builder.HasOne(s => s.Artikel).WithMany()
           .HasForeignKey(q => new { q.ArtID });

         // This is a second link to the same target, so it needs its own navigation,
         // Seriennummern_SNDetSNID. Passing Seriennummern again would reconfigure the first
         // relationship instead of adding a new one.
         builder.HasOne(s => s.Seriennummern_SNDetSNID).WithMany()
           .HasForeignKey(q => new { q.SNDetSNID });

         // MassID links to Masseinheiten. Like the other links, it is many-to-one with no
         // collection on the target side.
         builder.HasOne(s => s.Masseinheiten).WithMany()
           .HasForeignKey(q => new { q.MassID });


      }
   }
}
