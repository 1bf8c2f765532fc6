/*
 * Tells Entity Framework Core how the AktivitaetenDb entity is stored in the AKTIVITAETEN table.
 * EF Core calls Configure when this configuration is applied while the model is built. Configure
 * sets the key and how its values are generated, the column names, store types and lengths, a
 * concurrency token, and five many-to-one relationships to other entities. Properties given no
 * column name keep the property name as the column name, and properties given no store type get
 * the provider's default mapping.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    /// <summary>
    /// Holds no state, so one instance can configure the entity type for every model that applies
    /// it.
    /// </summary>
    public class AktivitaetenDbConfiguration : IEntityTypeConfiguration<AktivitaetenDb>
    {
        public void Configure(EntityTypeBuilder<AktivitaetenDb> builder)
        {
            // Without this call, EF Core would look for a table named by convention instead of
            // AKTIVITAETEN.
            builder.ToTable("AKTIVITAETEN");
            builder.HasKey(o => o.ID);
            // The key is stored in column AktID as fixed-length Char(14). When a new entity is
            // added with the key still at its default, EF Core asks RadixNewIdValueGenerator for
            // the value.
            builder.Property(o => o.ID)
                   .HasColumnName("AktID")
                   .HasColumnType("Char")
                   .HasMaxLength(14)
                   .HasValueGenerator<RadixNewIdValueGenerator>();
            // No column name is set, so the column is called FirmaID. Char is fixed-length, so a
            // shorter value is padded with blanks to 3 characters when stored.
            builder.Property(o => o.FirmaID)
                   .HasColumnType("Char")
                   .HasMaxLength(3);
            // Columns that refer to other rows use Char(14), the same width as AktID. AktRegID is
            // also the foreign key of the Register_AktRegID relationship configured below.
            builder.Property(o => o.AktRegID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.KJahr)
                   .HasColumnName("AktKJahr")
                   .HasColumnType("Char")
                   .HasMaxLength(8);
            // Only the column name is set here, so the store type comes from the CLR type of
            // Nummer.
            builder.Property(o => o.Nummer)
                   .HasColumnName("AktNummer");
            builder.Property(o => o.NummerZusatz)
                   .HasColumnName("AktNummerZusatz")
                   .HasColumnType("Char")
                   .HasMaxLength(1);
            builder.Property(o => o.MitArbID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.TckID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            // AktVaterAktID points to another row of this same table. The self-referencing
            // relationship below uses it.
            builder.Property(o => o.AktVaterAktID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.Datum)
                   .HasColumnName("AktDatum");
            // Varchar2 with length 4000 stores text of varying length up to 4000, with no blank
            // padding.
            builder.Property(o => o.TechnischenText)
                   .HasColumnName("AktTechnischenText")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(4000);
            builder.Property(o => o.KundenText)
                   .HasColumnName("AktKundenText")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(4000);
            builder.Property(o => o.KundenTextFakturierung)
                   .HasColumnName("AktKundenTextFakturierung");
            builder.Property(o => o.SMZustandID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            // EF Core puts the original UpdateCnt value in the WHERE clause of each UPDATE and
            // DELETE on this entity. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. Nothing here changes the value itself.
            builder.Property(o => o.UpdateCnt).IsConcurrencyToken();
            builder.Property(o => o.CreateUser)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.UpdateUser)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.AktuelleEbene)
                   .HasColumnName("AktAktuelleEbene");
            // VaterAktID1 to VaterAktID5 are plain Char(14) columns. No relationship is set up for
            // them, so EF Core gives them no navigation and no foreign key.
            builder.Property(o => o.VaterAktID1)
                   .HasColumnName("AktVaterAktID1")
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VaterAktID2)
                   .HasColumnName("AktVaterAktID2")
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VaterAktID3)
                   .HasColumnName("AktVaterAktID3")
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VaterAktID4)
                   .HasColumnName("AktVaterAktID4")
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VaterAktID5)
                   .HasColumnName("AktVaterAktID5")
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.AktArtID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.SMFakArtID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.AufBewID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.AufStuID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VKRecID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.VKRecBewID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            // Varchar2(200). Text longer than 200 characters does not fit this column.
            builder.Property(o => o.OutlookTerminText)
                   .HasColumnName("AktOutlookTerminText")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(200);
            builder.Property(o => o.UnitUp)
                   .HasColumnName("AktUnitUp");
            builder.Property(o => o.AufstStdPaketGesendet)
                   .HasColumnName("AktAufstStdPaketGesendet");
            // Fixed-length Char(20), unlike TokenArchivierung below, which is a Varchar2(50).
            builder.Property(o => o.BarcodeArchivierung)
                   .HasColumnName("AktBarcodeArchivierung")
                   .HasColumnType("Char")
                   .HasMaxLength(20);
            builder.Property(o => o.TokenArchivierung)
                   .HasColumnName("AktTokenArchivierung")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(50);
            builder.Property(o => o.ExportiertDatumZeit)
                   .HasColumnName("AktExportiertDatumZeit");
            builder.Property(o => o.ArchiviertDatumZeit)
                   .HasColumnName("AktArchiviertDatumZeit");
            builder.Property(o => o.ManuelleArchivierung)
                   .HasColumnName("AktManuelleArchivierung");
            builder.Property(o => o.GeplanteDauer)
                   .HasColumnName("AktGeplanteDauer");
            builder.Property(o => o.GrafikID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.RestDauer)
                   .HasColumnName("AktRestDauer");
            builder.Property(o => o.Nachbesuch)
                   .HasColumnName("AktNachbesuch");
            builder.Property(o => o.NameBezugsperson)
                   .HasColumnName("AktNameBezugsperson")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(200);
            builder.Property(o => o.PlanTermin)
                   .HasColumnName("AktPlanTermin")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(100);
            builder.Property(o => o.PlanBeginn)
                   .HasColumnName("AktPlanBeginn");
            builder.Property(o => o.PlanEnde)
                   .HasColumnName("AktPlanEnde");
            builder.Property(o => o.SMZESchabID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.Gedruckt)
                   .HasColumnName("AktGedruckt");
            builder.Property(o => o.DatumUhrzeitUnitUp)
                   .HasColumnName("AktDatumUhrzeitUnitUp");
            builder.Property(o => o.OutlookTerminBeschreibung)
                   .HasColumnName("AktOutlookTerminBeschreibung")
                   .HasColumnType("Varchar2")
                   .HasMaxLength(4000);
            // This property keeps its own name as the column name. It is the foreign key to
            // Klassifizierungen at the end of Configure.
            builder.Property(o => o.KlaidWartungstyp)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.PSPDetID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            builder.Property(o => o.Template)
                   .HasColumnName("AktTemplate");
            builder.Property(o => o.StplID)
                   .HasColumnType("Char")
                   .HasMaxLength(14);
            // WithMany() with no argument means a Register row can have many activities, but
            // Register has no collection navigation back to them.
            builder.HasOne(q => q.Register_AktRegID)
                .WithMany()
                 .HasForeignKey(q => q.AktRegID);
            // The Tickets navigation holds one ticket, even though its name is plural. TckID holds
            // the key of that ticket.
            builder.HasOne(q => q.Tickets)
                .WithMany()
                .HasForeignKey(q => q.TckID);
            // This is the self-reference: an activity can have one parent activity through
            // AktVaterAktID, and a parent can have many children. No child collection is
            // configured.
            builder.HasOne(q => q.Aktivitaeten_AktVaterAktID)
                .WithMany()
                .HasForeignKey(q => q.AktVaterAktID);
            // This links the state entity SMZustaende through SMZustandID, with no navigation back
            // from the state to its activities.
            builder.HasOne(q => q.SMZustaende)
                .WithMany()
                .HasForeignKey(q => q.SMZustandID);

            // This uses KlaidWartungstyp as the foreign key to Klassifizierungen. The column is
            // still named KlaidWartungstyp, because no column name was set for it above.
            builder.HasOne(q => q.Klassifizierungen_KlaidWartungstyp)
                .WithMany()
                .HasForeignKey(q => q.KlaidWartungstyp);
        }
    }
}
