/*
 * Maps the AktivitaetenDb entity onto the AKTIVITAETEN table for Entity Framework Core. It sets
 * the key and how new key values are generated, then column names, store types and lengths, and
 * the concurrency token. Last come eight many-to-one links to other entities, including one from
 * an activity to its parent activity. Nothing here runs per query; the mapping takes effect only
 * when a model builder applies this configuration.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class AktivitaetenDbConfiguration : IEntityTypeConfiguration<AktivitaetenDb>
    {
        /// <summary>
        /// Only fluent calls on builder, in two groups: columns first, then relationships whose
        /// foreign keys reuse the properties configured above, so those keys keep their Char(14)
        /// column types.
        /// </summary>
        public void Configure(EntityTypeBuilder<AktivitaetenDb> builder)
        {
            builder.ToTable("AKTIVITAETEN");

            // The key property ID is stored in the column AktID, not in a column named ID.
            builder.HasKey(q => q.ID);
            // When an entity is added with ID still at its default value, EF Core calls
            // RadixNewIdValueGenerator to fill it. The Char type is fixed width, so shorter stored
            // values come back blank-padded to 14 characters.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID has no HasColumnName, so its column keeps the property name. The same holds
            // for every property below that skips HasColumnName.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.AktRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("AktKJahr");
            // With no HasColumnType, the store type comes from EF Core's default for the
            // property's CLR type; only the column name changes here.
            builder.Property(q => q.Nummer).HasColumnName("AktNummer");
            // A one-character suffix that goes with the number mapped above.
            builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("AktNummerZusatz");
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktVaterAktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Datum).HasColumnName("AktDatum");
            // Free text uses variable-length Varchar2, unlike the blank-padded Char identifier
            // columns.
            builder.Property(q => q.TechnischenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktTechnischenText");
            builder.Property(q => q.KundenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktKundenText");
            builder.Property(q => q.KundenTextFakturierung).HasColumnName("AktKundenTextFakturierung");
            builder.Property(q => q.SMZustandID).HasColumnType("Char").HasMaxLength(14);
            // This property is configured by name rather than by lambda. The original value of
            // UpdateCnt goes into the WHERE clause of every UPDATE and DELETE, and a save that
            // matches no row throws DbUpdateConcurrencyException. Nothing in this mapping
            // increments the value, so a conflict is caught only if the stored value changes
            // between read and save.
            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktuelleEbene).HasColumnName("AktAktuelleEbene");
            // VaterAktID1 to VaterAktID5 get no HasOne call below, unlike AktVaterAktID, so this
            // method gives them only a column mapping.
            builder.Property(q => q.VaterAktID1).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktVaterAktID1");
            builder.Property(q => q.VaterAktID2).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktVaterAktID2");
            builder.Property(q => q.VaterAktID3).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktVaterAktID3");
            builder.Property(q => q.VaterAktID4).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktVaterAktID4");
            builder.Property(q => q.VaterAktID5).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktVaterAktID5");
            builder.Property(q => q.AktArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKRecID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.OutlookTerminText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AktOutlookTerminText");
            builder.Property(q => q.UnitUp).HasColumnName("AktUnitUp");
            builder.Property(q => q.AufstStdPaketGesendet).HasColumnName("AktAufstStdPaketGesendet");
            // Fixed at 20 characters, so a shorter barcode is padded on read.
            builder.Property(q => q.BarcodeArchivierung).HasColumnType("Char").HasMaxLength(20).HasColumnName("AktBarcodeArchivierung");
            builder.Property(q => q.TokenArchivierung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AktTokenArchivierung");
            builder.Property(q => q.ExportiertDatumZeit).HasColumnName("AktExportiertDatumZeit");
            builder.Property(q => q.ArchiviertDatumZeit).HasColumnName("AktArchiviertDatumZeit");
            builder.Property(q => q.ManuelleArchivierung).HasColumnName("AktManuelleArchivierung");
            builder.Property(q => q.GeplanteDauer).HasColumnName("AktGeplanteDauer");
            builder.Property(q => q.GrafikID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RestDauer).HasColumnName("AktRestDauer");
            builder.Property(q => q.Nachbesuch).HasColumnName("AktNachbesuch");
            builder.Property(q => q.NameBezugsperson).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AktNameBezugsperson");
            builder.Property(q => q.PlanTermin).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AktPlanTermin");
            builder.Property(q => q.PlanBeginn).HasColumnName("AktPlanBeginn");
            builder.Property(q => q.PlanEnde).HasColumnName("AktPlanEnde");
            builder.Property(q => q.SMZESchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Gedruckt).HasColumnName("AktGedruckt");
            builder.Property(q => q.DatumUhrzeitUnitUp).HasColumnName("AktDatumUhrzeitUnitUp");
            builder.Property(q => q.OutlookTerminBeschreibung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktOutlookTerminBeschreibung");
            builder.Property(q => q.KlaidWartungstyp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Template).HasColumnName("AktTemplate");
            // StplID is sized like the other identifiers but gets no relationship in this method.
            builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);

            // WithMany() with no argument means the principal entity has no collection navigation
            // back to these activities.
            builder.HasOne(q => q.Register_AktRegID).WithMany().HasForeignKey(q => q.AktRegID);
            builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
            builder.HasOne(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
            // A self-reference: AktVaterAktID points at another row of this same table, its parent
            // activity.
            builder.HasOne(q => q.Aktivitaeten_AktVaterAktID).WithMany().HasForeignKey(q => q.AktVaterAktID);
            builder.HasOne(q => q.SMZustaende).WithMany().HasForeignKey(q => q.SMZustandID);
            builder.HasOne(q => q.AktivitaetenArten).WithMany().HasForeignKey(q => q.AktArtID);
            builder.HasOne(q => q.SMFakturierArten).WithMany().HasForeignKey(q => q.SMFakArtID);
            // The foreign key name does not follow the …ID pattern, so HasForeignKey names
            // KlaidWartungstyp explicitly.
            builder.HasOne(q => q.Klassifizierungen_KlaidWartungstyp).WithMany().HasForeignKey(q => q.KlaidWartungstyp);
        }
    }
}
