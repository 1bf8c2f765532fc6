/*
 * Maps the SeriennummernDb entity onto the SERIENNUMMERN table for Entity Framework Core. For each
 * property it gives the database column name, column type and maximum length, and it also sets the
 * key, a concurrency token and five navigation relationships. Configure only records metadata on
 * the builder while the model is built, and that model then shapes every read, insert and update
 * of these rows. Identifier-like properties are fixed-length Char columns that keep their property
 * name as the column name, while most data properties get an explicit column name with an SN
 * prefix. Changing a name, type or length here changes the SQL EF emits, so it has to stay in step
 * with the actual table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration keeps the mapping out of the entity class; it takes effect
/// only once the context's model building applies this configuration.
/// </summary>
public class SeriennummernDbConfiguration : IEntityTypeConfiguration<SeriennummernDb>
{
    /// <summary>
    /// Receives the builder for this one entity type and changes it in place; the calls accumulate
    /// metadata, so their order carries no meaning, but a facet set twice on the same property
    /// keeps the last value.
    /// </summary>
    public void Configure(EntityTypeBuilder<SeriennummernDb> builder)
    {
        // The table name is given explicitly instead of being derived by convention from the class
        // or DbSet name, and it is passed exactly as written.
        builder.ToTable("SERIENNUMMERN");
            
        // ID is the single-column primary key, which EF uses to track entity identity and,
        // together with the concurrency token below, to build the WHERE clause of updates and
        // deletes.
        builder.HasKey(q => q.ID);

        // The key is stored in column Snid as a 14-character Char. EF calls
        // RadixNewIdValueGenerator when a new entity is added to the context while ID still holds
        // its default value, so callers normally leave ID unset. Assigning a value before Add
        // bypasses the generator, and whatever the generator produces has to fit the 14 characters
        // declared here.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("Snid").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID has no HasColumnName, so its column name comes from the model's naming
        // convention, by default the property name. As a fixed-length Char of 3, a 2-character
        // value is stored with one trailing blank.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // The serial number goes in SNSeriennummer, a Char of 30, so a value such as ABC123 (6
        // characters) is stored with 24 trailing blanks. This matters when values read back are
        // compared in code.
        builder.Property(q => q.Seriennummer).HasColumnType("Char").HasMaxLength(30).HasColumnName("SNSeriennummer");
        // ArtID, like LiefID, KunID, MitArbID and the other 14-character Char identifiers below,
        // keeps its property name as the column name.
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
        // Properties mapped with only HasColumnName, such as this date, take the provider's
        // default column type for their CLR type, which is declared on the entity and not here.
        builder.Property(q => q.Eingangsdatum).HasColumnName("SNEingangsdatum");
        builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LieferantGarantieStart).HasColumnName("SNLieferantGarantieStart");
        builder.Property(q => q.LieferantGarantieEnde).HasColumnName("SNLieferantGarantieEnde");
        // Supplier and manufacturer serials allow 100 characters, against 30 for the own serial
        // number. They are Char too, so short values are blank-padded to 100.
        builder.Property(q => q.LieferantSeriennummer).HasColumnType("Char").HasMaxLength(100).HasColumnName("SNLieferantSeriennummer");
        // Remarks use Varchar2, which stores text without padding: up to 500 characters here and
        // 4000 for the longer remark fields.
        builder.Property(q => q.LieferantBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("SNLieferantBemerkung");
        builder.Property(q => q.Herstelldatum).HasColumnName("SNHerstelldatum");
        builder.Property(q => q.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerstellerGarantieStart).HasColumnName("SNHerstellerGarantieStart");
        builder.Property(q => q.HerstellerGarantieEnde).HasColumnName("SNHerstellerGarantieEnde");
        builder.Property(q => q.HerstellerSeriennummer).HasColumnType("Char").HasMaxLength(100).HasColumnName("SNHerstellerSeriennummer");
        builder.Property(q => q.HerstellerBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("SNHerstellerBemerkung");
        builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Ausgangsdatum).HasColumnName("SNAusgangsdatum");
        builder.Property(q => q.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KundeGarantieStart).HasColumnName("SNKundeGarantieStart");
        builder.Property(q => q.KundeGarantieEnde).HasColumnName("SNKundeGarantieEnde");
        // 4000 is the ordinary upper bound of an Oracle VARCHAR2 column, so every field declared
        // with 4000 already uses the largest size that type allows under the standard limit.
        builder.Property(q => q.KundeBemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNKundeBemerkung");
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNBemerkung");
        // UpdateCnt is an optimistic concurrency token. EF adds its original value to the WHERE
        // clause of each UPDATE and DELETE, and if no row matches because another writer changed
        // it, SaveChanges throws DbUpdateConcurrencyException. This mapping neither generates nor
        // increments the value, so the saving code must change it for later conflicts to be
        // detected.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser use the same 14-character Char width as the other identifier
        // columns.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // Amount columns such as these prices carry no precision or scale here, so the provider's
        // default for the property's CLR type applies.
        builder.Property(q => q.EingangsPreisHW).HasColumnName("SNEingangsPreisHW");
        builder.Property(q => q.AusgangsPreisHW).HasColumnName("SNAusgangsPreisHW");
        builder.Property(q => q.ArbSchID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArbSchMenge).HasColumnName("SNArbSchMenge");
        builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BestBewMenge).HasColumnName("SNBestBewMenge");
        builder.Property(q => q.KolloNrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KolloNrMenge).HasColumnName("SNKolloNrMenge");
        builder.Property(q => q.KZusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
        // InventarNummer and Standort are Varchar2 rather than Char, so their values come back
        // exactly as stored, with no trailing blanks.
        builder.Property(q => q.InventarNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNInventarNummer");
        builder.Property(q => q.Standort).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNStandort");
        builder.Property(q => q.KontaktIDZaehler).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefIDServiceCenter).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Statistik).HasColumnName("SNStatistik");
        builder.Property(q => q.NotizNextAktivitaet).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNNotizNextAktivitaet");
        builder.Property(q => q.Gesperrt).HasColumnName("SNGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("SNInaktiv");
        builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PaketMenge).HasColumnName("SNPaketMenge");
        builder.Property(q => q.PaketBreitenmeter).HasColumnName("SNPaketBreitenmeter");
        builder.Property(q => q.PaketStueck).HasColumnName("SNPaketStueck");
        builder.Property(q => q.PaketMasse).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNPaketMasse");
        builder.Property(q => q.PaketDatum).HasColumnName("SNPaketDatum");
        builder.Property(q => q.PaketUhrzeit).HasColumnName("SNPaketUhrzeit");
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Finanzierung).HasColumnName("SNFinanzierung");
        builder.Property(q => q.BnkKtoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FinanzierungVertragNr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNFinanzierungVertragNr");
        builder.Property(q => q.FinanzierungVertragDatum).HasColumnName("SNFinanzierungVertragDatum");
        builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FinanzierungBetragOW).HasColumnName("SNFinanzierungBetragOW");
        builder.Property(q => q.FinanzierungVon).HasColumnName("SNFinanzierungVon");
        builder.Property(q => q.FinanzierungBis).HasColumnName("SNFinanzierungBis");
        builder.Property(q => q.FinanzierungRateOW).HasColumnName("SNFinanzierungRateOW");
        builder.Property(q => q.FinanzierungRateMonate).HasColumnName("SNFinanzierungRateMonate");
        // Properties whose names already start with SN, like SNFinTrID here and the toner article
        // IDs below, get no HasColumnName; the convention then yields the same SN-prefixed column
        // name that other fields receive explicitly.
        builder.Property(q => q.SNFinTrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Monitoring).HasColumnName("SNMonitoring");
        builder.Property(q => q.MonitoringVersion).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringVersion");
        builder.Property(q => q.MonitoringErstesDatum).HasColumnName("SNMonitoringErstesDatum");
        builder.Property(q => q.MonitoringLetztesDatum).HasColumnName("SNMonitoringLetztesDatum");
        builder.Property(q => q.MonitoringAutoTonerlieferung).HasColumnName("SNMonitoringAutoTonerlieferung");
        builder.Property(q => q.MonitoringIPAdresse).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNMonitoringIPAdresse");
        builder.Property(q => q.MonitoringHostname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNMonitoringHostname");
        builder.Property(q => q.MonitoringFirmware).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("SNMonitoringFirmware");
        builder.Property(q => q.MonitoringBemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringBemerkung");
        builder.Property(q => q.TonerBlackStandProzent).HasColumnName("SNTonerBlackStandProzent");
        builder.Property(q => q.TonerBlackRestSeiten).HasColumnName("SNTonerBlackRestSeiten");
        // Each toner colour follows the same pattern: a percentage, a remaining-pages count, a
        // 14-character article ID that also serves as a foreign key, a count and a due date.
        builder.Property(q => q.SNTonerBlackArtID).HasColumnType("Char").HasMaxLength(14);
        // Configures a relationship whose foreign key is SNTonerBlackArtID. WithMany() without an
        // argument means the principal type has no collection navigation back to serial numbers.
        // Naming the foreign key explicitly makes EF use this existing column instead of creating
        // a shadow key property for the navigation.
        builder.HasOne(q => q.Artikel_SNTonerBlackArtID).WithMany().HasForeignKey(q => q.SNTonerBlackArtID);
        builder.Property(q => q.TonerBlackAnzahl).HasColumnName("SNTonerBlackAnzahl");
        builder.Property(q => q.TonerBlackFaelligkeit).HasColumnName("SNTonerBlackFaelligkeit");
        builder.Property(q => q.TonerCyanStandProzent).HasColumnName("SNTonerCyanStandProzent");
        builder.Property(q => q.TonerCyanRestSeiten).HasColumnName("SNTonerCyanRestSeiten");
        builder.Property(q => q.SNTonerCyanArtID).HasColumnType("Char").HasMaxLength(14);
        // Same relationship shape for the cyan toner article; the yellow and magenta pairs below
        // repeat it, each with its own foreign key.
        builder.HasOne(q => q.Artikel_SNTonerCyanArtID).WithMany().HasForeignKey(q => q.SNTonerCyanArtID);
        builder.Property(q => q.TonerCyanAnzahl).HasColumnName("SNTonerCyanAnzahl");
        builder.Property(q => q.TonerCyanFaelligkeit).HasColumnName("SNTonerCyanFaelligkeit");
        builder.Property(q => q.TonerYellowStandProzent).HasColumnName("SNTonerYellowStandProzent");
        builder.Property(q => q.TonerYellowRestSeiten).HasColumnName("SNTonerYellowRestSeiten");
        builder.Property(q => q.SNTonerYellowArtID).HasColumnType("Char").HasMaxLength(14);
        builder.HasOne(q => q.Artikel_SNTonerYellowArtID).WithMany().HasForeignKey(q => q.SNTonerYellowArtID);
        builder.Property(q => q.TonerYellowAnzahl).HasColumnName("SNTonerYellowAnzahl");
        builder.Property(q => q.TonerYellowFaelligkeit).HasColumnName("SNTonerYellowFaelligkeit");
        builder.Property(q => q.TonerMagentaStandProzent).HasColumnName("SNTonerMagentaStandProzent");
        builder.Property(q => q.TonerMagentaRestSeiten).HasColumnName("SNTonerMagentaRestSeiten");
        builder.Property(q => q.SNTonerMagentaArtID).HasColumnType("Char").HasMaxLength(14);
        builder.HasOne(q => q.Artikel_SNTonerMagentaArtID).WithMany().HasForeignKey(q => q.SNTonerMagentaArtID);
        builder.Property(q => q.TonerMagentaAnzahl).HasColumnName("SNTonerMagentaAnzahl");
        builder.Property(q => q.TonerMagentaFaelligkeit).HasColumnName("SNTonerMagentaFaelligkeit");
        builder.Property(q => q.MonitoringStartdatum).HasColumnName("SNMonitoringStartdatum");
        builder.Property(q => q.MonitoringNAVersion).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringNAVersion");
        // A second due-date column per colour, stored alongside the due dates mapped above.
        builder.Property(q => q.TonerBlackZukFaelligkeit).HasColumnName("SNTonerBlackZukFaelligkeit");
        builder.Property(q => q.TonerCyanZukFaelligkeit).HasColumnName("SNTonerCyanZukFaelligkeit");
        builder.Property(q => q.TonerYellowZukFaelligkeit).HasColumnName("SNTonerYellowZukFaelligkeit");
        builder.Property(q => q.TonerMagentaZukFaelligkeit).HasColumnName("SNTonerMagentaZukFaelligkeit");
        builder.Property(q => q.Mif).HasColumnName("SNMif");
        builder.Property(q => q.MonitoringBemWS).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringBemWS");
        builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNZeichnung");
        // From here on the four colours are grouped by field rather than by colour, so adding or
        // renaming a colour means touching each of these groups.
        builder.Property(q => q.TonerBlackBerechnet).HasColumnName("SNTonerBlackBerechnet");
        builder.Property(q => q.TonerCyanBerechnet).HasColumnName("SNTonerCyanBerechnet");
        builder.Property(q => q.TonerYellowBerechnet).HasColumnName("SNTonerYellowBerechnet");
        builder.Property(q => q.TonerMagentaBerechnet).HasColumnName("SNTonerMagentaBerechnet");
        builder.Property(q => q.TonerBlackLiefAbDatum).HasColumnName("SNTonerBlackLiefAbDatum");
        builder.Property(q => q.TonerCyanLiefAbDatum).HasColumnName("SNTonerCyanLiefAbDatum");
        builder.Property(q => q.TonerYellowLiefAbDatum).HasColumnName("SNTonerYellowLiefAbDatum");
        builder.Property(q => q.TonerMagentaLiefAbDatum).HasColumnName("SNTonerMagentaLiefAbDatum");
        builder.Property(q => q.DurchLaufzeitAbDatum).HasColumnName("SNDurchLaufzeitAbDatum");
        builder.Property(q => q.TonerBlackLiefMindestproz).HasColumnName("SNTonerBlackLiefMindestproz");
        builder.Property(q => q.TonerCyanLiefMindestproz).HasColumnName("SNTonerCyanLiefMindestproz");
        builder.Property(q => q.TonerYellowLiefMindestproz).HasColumnName("SNTonerYellowLiefMindestproz");
        builder.Property(q => q.TonerMagentaLiefMindestproz).HasColumnName("SNTonerMagentaLiefMindestproz");
        builder.Property(q => q.SNTonerKZusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
        // The device and operating cost, revenue and DB figures are mapped by column name only,
        // without precision settings.
        builder.Property(q => q.GeraetKosten).HasColumnName("SNGeraetKosten");
        builder.Property(q => q.GeraetUmsatz).HasColumnName("SNGeraetUmsatz");
        builder.Property(q => q.GeraetDB).HasColumnName("SNGeraetDB");
        builder.Property(q => q.GeraetDBProz).HasColumnName("SNGeraetDBProz");
        builder.Property(q => q.BetriebKosten).HasColumnName("SNBetriebKosten");
        builder.Property(q => q.BetriebUmsatz).HasColumnName("SNBetriebUmsatz");
        builder.Property(q => q.BetriebDB).HasColumnName("SNBetriebDB");
        builder.Property(q => q.BetriebDBProz).HasColumnName("SNBetriebDBProz");
        builder.Property(q => q.TotColorKosten).HasColumnName("SNTotColorKosten");
        builder.Property(q => q.TotColorUmsatz).HasColumnName("SNTotColorUmsatz");
        builder.Property(q => q.TotBlackKosten).HasColumnName("SNTotBlackKosten");
        builder.Property(q => q.TotBlackUmsatz).HasColumnName("SNTotBlackUmsatz");
        // These twelve Period columns mirror the twelve columns above one to one, so a change to
        // one group usually needs the same change in the other.
        builder.Property(q => q.GeraetKostenPeriod).HasColumnName("SNGeraetKostenPeriod");
        builder.Property(q => q.GeraetUmsatzPeriod).HasColumnName("SNGeraetUmsatzPeriod");
        builder.Property(q => q.GeraetDBPeriod).HasColumnName("SNGeraetDBPeriod");
        builder.Property(q => q.GeraetDBProzPeriod).HasColumnName("SNGeraetDBProzPeriod");
        builder.Property(q => q.BetriebKostenPeriod).HasColumnName("SNBetriebKostenPeriod");
        builder.Property(q => q.BetriebUmsatzPeriod).HasColumnName("SNBetriebUmsatzPeriod");
        builder.Property(q => q.BetriebDBPeriod).HasColumnName("SNBetriebDBPeriod");
        builder.Property(q => q.BetriebDBProzPeriod).HasColumnName("SNBetriebDBProzPeriod");
        builder.Property(q => q.TotColorKostenPeriod).HasColumnName("SNTotColorKostenPeriod");
        builder.Property(q => q.TotColorUmsatzPeriod).HasColumnName("SNTotColorUmsatzPeriod");
        builder.Property(q => q.TotBlackKostenPeriod).HasColumnName("SNTotBlackKostenPeriod");
        builder.Property(q => q.TotBlackUmsatzPeriod).HasColumnName("SNTotBlackUmsatzPeriod");
        builder.Property(q => q.UmsatzKostModify).HasColumnName("SNUmsatzKostModify");
        builder.Property(q => q.UmsatzKostPeriodModify).HasColumnName("SNUmsatzKostPeriodModify");
        builder.Property(q => q.SMVertrGeraetKostenTag).HasColumnName("SNSMVertrGeraetKostenTag");
        builder.Property(q => q.SMVertrGeraetKostenFrom).HasColumnName("SNSMVertrGeraetKostenFrom");
        builder.Property(q => q.SMVertrGeraetKostenTo).HasColumnName("SNSMVertrGeraetKostenTo");
        // A Varchar2 of 100 characters, so the mapping value is stored without padding, unlike the
        // Char identifiers.
        builder.Property(q => q.AlterIDfuerMappingMonitor).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNAlterIDfuerMappingMonitor");
        builder.Property(q => q.AcvBerechnenAb).HasColumnName("SNAcvBerechnenAb");
        builder.Property(q => q.ExcludeMonitoring).HasColumnName("SNExcludeMonitoring");
        // The equipment fields mix Varchar2 identifiers of 50 and 100 characters with a
        // registration column whose type follows its CLR property.
        builder.Property(q => q.CsRcEquipmentID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNCsRcEquipmentID");
        builder.Property(q => q.CsRcEquipmentRegistered).HasColumnName("SNCsRcEquipmentRegistered");
        builder.Property(q => q.CsRcEquipmentERPID).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNCsRcEquipmentERPID");
        builder.Property(q => q.DatumZaehlAnfrage).HasColumnName("SNDatumZaehlAnfrage");
        // The general article relationship on ArtID has the same shape as the toner ones: no
        // back-collection and an explicit foreign key. ArtID is therefore both the Char(14) column
        // mapped earlier and the key used when the Artikel navigation is loaded. Placing this call
        // last has no special effect, since configuration order does not matter.
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
