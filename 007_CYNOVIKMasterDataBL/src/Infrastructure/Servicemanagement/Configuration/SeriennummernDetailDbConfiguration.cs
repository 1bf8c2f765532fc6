/*
 * Maps the SeriennummernDetailDb entity onto the SERIENNUMMERNDETAIL table for Entity Framework
 * Core, and EF Core runs Configure once while it builds the model. Configure sets the table name
 * and a single generated key, then column names, types and lengths for the scalar properties. It
 * also adds an optimistic concurrency check on UpdateCnt and six one-to-many links to other
 * entities. Properties without HasColumnName keep EF Core's convention of a column named after the
 * property.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{

    public class SeriennummernDetailDbConfiguration : IEntityTypeConfiguration<SeriennummernDetailDb>
    {

        public void Configure(EntityTypeBuilder<SeriennummernDetailDb> builder)
        {
            builder.ToTable("SERIENNUMMERNDETAIL");

            // A single-column primary key: an anonymous type with one member ID gives the same key
            // as t => t.ID.
            builder.HasKey(t => new { t.ID });

            // When an entity is added and ID still holds its default value, EF Core asks
            // RadixNewIdValueGenerator for one, so callers need not set it. The key is stored in
            // SNDetID, not in a column named ID.
            builder.Property(t => t.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("SNDetID");
            // This second call on ID adds type and length to the same property, and the fluent
            // settings accumulate. Char(14) is the same width used by Snid, ArtID and the other
            // key columns below, so the foreign keys match the generated IDs.
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID has no HasColumnName, so its column is also named FirmaID. Char is fixed
            // length, so the database pads shorter values with trailing blanks.
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.SNDetSNID).HasColumnType("Char").HasMaxLength(14);
            // SNBewID is mapped only as a column, and this configuration sets no relationship for
            // it. The same holds for FirmaID, CreateUser, UpdateUser, EKLfsStuID, EKRecStuID and
            // HerkunftID.
            builder.Property(t => t.SNBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.EinbauDatum).HasColumnName("SNDetEinbauDatum");
            builder.Property(t => t.AusbauDatum).HasColumnName("SNDetAusbauDatum");
            builder.Property(t => t.MassID).HasColumnType("Char").HasMaxLength(14);
            // Numeric, date and flag properties here get only a column name, so their database
            // type comes from the CLR type and the provider's defaults.
            builder.Property(t => t.Menge).HasColumnName("SNDetMenge");
            // Varchar2 is Oracle's variable-length string type, and HasMaxLength(500) sizes the
            // column as Varchar2(500).
            builder.Property(t => t.Bemerkung).HasColumnName("SNDetBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(t => t.Statistik).HasColumnName("SNDetStatistik");
            // EF Core puts the original UpdateCnt value into the WHERE clause of every UPDATE and
            // DELETE for this entity. If no row matches, for example because another session
            // changed UpdateCnt, SaveChanges throws DbUpdateConcurrencyException. This
            // configuration only compares the value and never changes it.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ArtikelTyp).HasColumnName("SNDetArtikelTyp");
            builder.Property(t => t.AktErsatzID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.GesamtBetragVKHW).HasColumnName("SNDetGesamtBetragVKHW");
            builder.Property(t => t.GesamtBetragEKHW).HasColumnName("SNDetGesamtBetragEKHW");
            builder.Property(t => t.Option1).HasColumnName("SNDetOption1");
            builder.Property(t => t.Option2).HasColumnName("SNDetOption2");
            builder.Property(t => t.Option3).HasColumnName("SNDetOption3");
            builder.Property(t => t.NumOption1).HasColumnName("SNDetNumOption1");
            builder.Property(t => t.NumOption2).HasColumnName("SNDetNumOption2");
            builder.Property(t => t.NumOption3).HasColumnName("SNDetNumOption3");
            builder.Property(t => t.DatOption1).HasColumnName("SNDetDatOption1");
            builder.Property(t => t.DatOption2).HasColumnName("SNDetDatOption2");
            builder.Property(t => t.DatOption3).HasColumnName("SNDetDatOption3");
            // The StrOption columns are capped at 200 characters, while Bemerkung and
            // InaktivBemerkung allow 500.
            builder.Property(t => t.StrOption1).HasColumnName("SNDetStrOption1").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(t => t.StrOption2).HasColumnName("SNDetStrOption2").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(t => t.StrOption3).HasColumnName("SNDetStrOption3").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(t => t.Eingebaut).HasColumnName("SNDetEingebaut");
            builder.Property(t => t.Inaktiv).HasColumnName("SNDetInaktiv");
            builder.Property(t => t.InaktivBemerkung).HasColumnName("SNDetInaktivBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(t => t.MengeEingebaut).HasColumnName("SNDetMengeEingebaut");
            builder.Property(t => t.EKLfsStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.EKRecStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.Herkunft).HasColumnName("SNDetHerkunft");
            builder.Property(t => t.HerkunftID).HasColumnName("SNDetHerkunftID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.SMVertrGeraetKostenTag).HasColumnName("SNDetSMVertrGeraetKostenTag");
            builder.Property(t => t.SMVertrZubehKostenTag).HasColumnName("SNDetSMVertrZubehKostenTag");
            builder.Property(t => t.SMVertrGZKostenFrom).HasColumnName("SNDetSMVertrGZKostenFrom");
            builder.Property(t => t.SMVertrGZKostenTo).HasColumnName("SNDetSMVertrGZKostenTo");
            builder.Property(t => t.SNErsVerbrKostenTag).HasColumnName("SNDetSNErsVerbrKostenTag");
            builder.Property(t => t.SNErsVerbrKostenFrom).HasColumnName("SNDetSNErsVerbrKostenFrom");
            builder.Property(t => t.SNErsVerbrKostenTo).HasColumnName("SNDetSNErsVerbrKostenTo");
            builder.Property(t => t.SMVertrErsVerbrKostenTag).HasColumnName("SNDetSMVertrErsVerbrKostenTag");
            builder.Property(t => t.SMVertrErsVerbrKostenFrom).HasColumnName("SNDetSMVertrErsVerbrKostenFrom");
            builder.Property(t => t.SMVertrErsVerbrKostenTo).HasColumnName("SNDetSMVertrErsVerbrKostenTo");
            builder.Property(t => t.Option4).HasColumnName("SNDetOption4");
            builder.Property(t => t.Option5).HasColumnName("SNDetOption5");
            builder.Property(t => t.NumOption4).HasColumnName("SNDetNumOption4");
            builder.Property(t => t.NumOption5).HasColumnName("SNDetNumOption5");
            builder.Property(t => t.DatOption4).HasColumnName("SNDetDatOption4");
            builder.Property(t => t.DatOption5).HasColumnName("SNDetDatOption5");
            builder.Property(t => t.StrOption4).HasColumnName("SNDetStrOption4").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(t => t.StrOption5).HasColumnName("SNDetStrOption5").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(t => t.SMVertrID).HasColumnType("Char").HasMaxLength(14);

            // Each link is one-to-many, with no collection on the principal side, and uses the
            // property named in HasForeignKey. Whether the link is required, and so its delete
            // behaviour, follows EF Core conventions from that property's nullability.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // A second link to SeriennummernDb goes through SNDetSNID and has its own navigation,
            // so one detail row can point at two serial-number rows. The separate navigations keep
            // EF Core from merging this link with the one through Snid.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern_SNDetSNID).WithMany().HasForeignKey(q => q.SNDetSNID);
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne<AktErsatzteileDb>(q => q.AktErsatzteile).WithMany().HasForeignKey(q => q.AktErsatzID);
            builder.HasOne<SMVertraegeDb>(q => q.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
        }
    }
}
