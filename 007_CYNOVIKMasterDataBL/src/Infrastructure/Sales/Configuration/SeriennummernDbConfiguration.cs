/*
 * Maps the SeriennummernDb entity onto the SERIENNUMMERN table with Entity Framework Core's fluent
 * API. It sets the key and how that key gets its value, a column type, length and name for each
 * property, a concurrency token, and thirteen many-to-one relations. Configure only records
 * metadata on the builder; it never touches the database. Properties given no HasColumnName keep
 * EF Core's convention of a column named after the property. The pattern is that scalar data
 * columns carry an "SN" prefix, while the 14-character ID columns keep the property name
 * unchanged.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// Has no fields or state, so one instance can configure any number of models; its only job is to
/// describe SeriennummernDb to EF Core through the IEntityTypeConfiguration contract.
/// </summary>
public class SeriennummernDbConfiguration : IEntityTypeConfiguration<SeriennummernDb>
{
    /// <summary>
    /// Each Property call returns the builder for that one property, so the calls are independent
    /// and their order does not matter; calling Property again for the same property would add to
    /// its settings rather than replace the earlier ones.
    /// </summary>
    public void Configure(EntityTypeBuilder<SeriennummernDb> builder)
    {
        // Column type names such as "Char" and "Varchar2" are handed to the database provider
        // exactly as written, so they must be names the target database accepts.
        builder.ToTable("SERIENNUMMERN");
        // The key is the single ID property, which maps to the Snid column configured on the next
        // line.
        builder.HasKey(q => q.ID);
        // Because of HasValueGenerator, EF Core calls RadixNewIdValueGenerator when an entity is
        // added while ID still holds the CLR default (null for a string) and uses the result as
        // the key. For example, a new SeriennummernDb added with ID unset gets its value at Add
        // time, before SaveChanges sends the INSERT. An ID that is set before Add is kept as it
        // is.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("Snid").HasValueGenerator<RadixNewIdValueGenerator>();
        // "Char" columns are fixed-length, so a value shorter than the limit is stored
        // blank-padded to the full length. A FirmaID of two characters comes back with a trailing
        // space, which matters when the value is compared or trimmed in code.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // The serial number can be at most 30 characters in the schema, and the column takes the
        // SN prefix, unlike the ID columns around it.
        builder.Property(q => q.Seriennummer).HasColumnType("Char").HasMaxLength(30).HasColumnName("SNSeriennummer");
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        // LiefID, like ArtMatrixID and several other ID columns below, is only a plain column; no
        // relation is configured for it here, so EF Core neither creates a foreign-key constraint
        // nor offers a navigation for it.
        builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
        // Date and numeric properties get no column type, so the provider picks the store type
        // from the property's CLR type; only the name is changed.
        builder.Property(q => q.Eingangsdatum).HasColumnName("SNEingangsdatum");
        builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LieferantGarantieStart).HasColumnName("SNLieferantGarantieStart");
        builder.Property(q => q.LieferantGarantieEnde).HasColumnName("SNLieferantGarantieEnde");
        // HasMaxLength sets the column size used for schema creation and migrations; these
        // supplier serial numbers may be longer (100) than the internal one (30).
        builder.Property(q => q.LieferantSeriennummer).HasColumnType("Char").HasMaxLength(100).HasColumnName("SNLieferantSeriennummer");
        // "Varchar2" is variable-length, so unlike the Char columns these remarks are not
        // blank-padded.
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
        // The free-text remark columns (customer, general, monitoring and next-activity notes) all
        // use the 4000-character size.
        builder.Property(q => q.KundeBemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNKundeBemerkung");
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNBemerkung");
        // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of every
        // UPDATE and DELETE for this entity. If two contexts both load UpdateCnt = 5 and the first
        // saves with 6, the second's statement still filters on 5, matches no row, and SaveChanges
        // throws DbUpdateConcurrencyException. This configuration only compares the value, so the
        // code that saves must change it for later conflicts to be detected.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser use the same 14-character shape as the key columns, but no
        // relation is configured for them, so they are plain stored values.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // No precision or scale is set for the price columns, so these come from the provider's
        // defaults for the CLR type.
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
        builder.Property(q => q.InventarNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNInventarNummer");
        builder.Property(q => q.Standort).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNStandort");
        builder.Property(q => q.KontaktIDZaehler).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefIDServiceCenter).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
        // Flag-like properties such as Statistik, Gesperrt and Inaktiv are only renamed; their
        // storage type depends on the property's CLR type and the provider.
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
        // Packaging date and time are kept in two separate columns, so code that needs one moment
        // must combine PaketDatum and PaketUhrzeit itself.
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
        // This property name already starts with "SN", and with no HasColumnName its column is
        // called SNFinTrID as well.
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
        // Each of the four toner colours has the same group of columns: fill percentage, remaining
        // pages, an article reference, a count and a due date. The article reference,
        // SNTonerBlackArtID here, is linked to Artikel by one of the relations at the end of
        // Configure.
        builder.Property(q => q.SNTonerBlackArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TonerBlackAnzahl).HasColumnName("SNTonerBlackAnzahl");
        builder.Property(q => q.TonerBlackFaelligkeit).HasColumnName("SNTonerBlackFaelligkeit");
        builder.Property(q => q.TonerCyanStandProzent).HasColumnName("SNTonerCyanStandProzent");
        builder.Property(q => q.TonerCyanRestSeiten).HasColumnName("SNTonerCyanRestSeiten");
        builder.Property(q => q.SNTonerCyanArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TonerCyanAnzahl).HasColumnName("SNTonerCyanAnzahl");
        builder.Property(q => q.TonerCyanFaelligkeit).HasColumnName("SNTonerCyanFaelligkeit");
        builder.Property(q => q.TonerYellowStandProzent).HasColumnName("SNTonerYellowStandProzent");
        builder.Property(q => q.TonerYellowRestSeiten).HasColumnName("SNTonerYellowRestSeiten");
        builder.Property(q => q.SNTonerYellowArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TonerYellowAnzahl).HasColumnName("SNTonerYellowAnzahl");
        builder.Property(q => q.TonerYellowFaelligkeit).HasColumnName("SNTonerYellowFaelligkeit");
        builder.Property(q => q.TonerMagentaStandProzent).HasColumnName("SNTonerMagentaStandProzent");
        builder.Property(q => q.TonerMagentaRestSeiten).HasColumnName("SNTonerMagentaRestSeiten");
        builder.Property(q => q.SNTonerMagentaArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TonerMagentaAnzahl).HasColumnName("SNTonerMagentaAnzahl");
        builder.Property(q => q.TonerMagentaFaelligkeit).HasColumnName("SNTonerMagentaFaelligkeit");
        builder.Property(q => q.MonitoringStartdatum).HasColumnName("SNMonitoringStartdatum");
        builder.Property(q => q.MonitoringNAVersion).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringNAVersion");
        // These due dates sit next to the TonerXFaelligkeit columns above, each in its own column;
        // the mapping does not tie the two together.
        builder.Property(q => q.TonerBlackZukFaelligkeit).HasColumnName("SNTonerBlackZukFaelligkeit");
        builder.Property(q => q.TonerCyanZukFaelligkeit).HasColumnName("SNTonerCyanZukFaelligkeit");
        builder.Property(q => q.TonerYellowZukFaelligkeit).HasColumnName("SNTonerYellowZukFaelligkeit");
        builder.Property(q => q.TonerMagentaZukFaelligkeit).HasColumnName("SNTonerMagentaZukFaelligkeit");
        builder.Property(q => q.Mif).HasColumnName("SNMif");
        builder.Property(q => q.MonitoringBemWS).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNMonitoringBemWS");
        builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNZeichnung");
        builder.Property(q => q.TonerBlackBerechnet).HasColumnName("SNTonerBlackBerechnet");
        builder.Property(q => q.TonerCyanBerechnet).HasColumnName("SNTonerCyanBerechnet");
        builder.Property(q => q.TonerYellowBerechnet).HasColumnName("SNTonerYellowBerechnet");
        builder.Property(q => q.TonerMagentaBerechnet).HasColumnName("SNTonerMagentaBerechnet");
        builder.Property(q => q.TonerBlackLiefAbDatum).HasColumnName("SNTonerBlackLiefAbDatum");
        builder.Property(q => q.TonerCyanLiefAbDatum).HasColumnName("SNTonerCyanLiefAbDatum");
        builder.Property(q => q.TonerYellowLiefAbDatum).HasColumnName("SNTonerYellowLiefAbDatum");
        builder.Property(q => q.TonerMagentaLiefAbDatum).HasColumnName("SNTonerMagentaLiefAbDatum");
        // This column has no colour in its name, unlike the delivery-from dates above it, so it is
        // not part of the per-colour groups.
        builder.Property(q => q.DurchLaufzeitAbDatum).HasColumnName("SNDurchLaufzeitAbDatum");
        builder.Property(q => q.TonerBlackLiefMindestproz).HasColumnName("SNTonerBlackLiefMindestproz");
        builder.Property(q => q.TonerCyanLiefMindestproz).HasColumnName("SNTonerCyanLiefMindestproz");
        builder.Property(q => q.TonerYellowLiefMindestproz).HasColumnName("SNTonerYellowLiefMindestproz");
        builder.Property(q => q.TonerMagentaLiefMindestproz).HasColumnName("SNTonerMagentaLiefMindestproz");
        // The toner address ID is separate from KZusAdrID, and the two are linked to
        // KundenZusatzAdressen by two different navigations below.
        builder.Property(q => q.SNTonerKZusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
        // The cost, revenue and margin figures come in two sets with the same names, one plain and
        // one ending in "Period"; each is stored in its own column and nothing here keeps the two
        // sets in step.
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
        // The SN prefix is applied here as well, giving the column SNAlterIDfuerMappingMonitor,
        // with a limit of 100 characters.
        builder.Property(q => q.AlterIDfuerMappingMonitor).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNAlterIDfuerMappingMonitor");
        builder.Property(q => q.AcvBerechnenAb).HasColumnName("SNAcvBerechnenAb");
        builder.Property(q => q.ExcludeMonitoring).HasColumnName("SNExcludeMonitoring");
        builder.Property(q => q.CsRcEquipmentID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNCsRcEquipmentID");
        builder.Property(q => q.CsRcEquipmentRegistered).HasColumnName("SNCsRcEquipmentRegistered");
        builder.Property(q => q.CsRcEquipmentERPID).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNCsRcEquipmentERPID");
        builder.Property(q => q.DatumZaehlAnfrage).HasColumnName("SNDatumZaehlAnfrage");
        builder.Property(q => q.SystemName).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNSystemName");
        // WithMany() with no argument makes each relation one-directional: SeriennummernDb can
        // navigate to the related row, but the related type gets no collection back. EF Core
        // decides whether each relation is required from the nullability of its foreign-key
        // property, and from that the default delete behaviour: cascade when required, client-side
        // set-null when optional.
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // Kunden is reached through two navigations (KunID here and KunRechnTraegerID below), so
        // naming the foreign key on each is what lets EF Core tell them apart instead of guessing
        // one pairing.
        builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        // The navigation names carry the foreign-key name as a suffix so that both relations to
        // KundenZusatzAdressen, this one and the toner address at the end, can exist on the same
        // entity.
        builder.HasOne(q => q.KundenZusatzAdressen_KZusAdrID).WithMany().HasForeignKey(q => q.KZusAdrID);
        builder.HasOne(q => q.VKRechnungsGruppen).WithMany().HasForeignKey(q => q.VKRecGruppeID);
        builder.HasOne(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID);
        builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
        // Artikel is the target of five relations in all: the main article and one toner article
        // per colour. Each has its own navigation and an explicit foreign key so that none of them
        // is taken as another.
        builder.HasOne(q => q.Artikel_SNTonerBlackArtID).WithMany().HasForeignKey(q => q.SNTonerBlackArtID);
        builder.HasOne(q => q.Artikel_SNTonerCyanArtID).WithMany().HasForeignKey(q => q.SNTonerCyanArtID);
        builder.HasOne(q => q.Artikel_SNTonerYellowArtID).WithMany().HasForeignKey(q => q.SNTonerYellowArtID);
        builder.HasOne(q => q.Artikel_SNTonerMagentaArtID).WithMany().HasForeignKey(q => q.SNTonerMagentaArtID);
        // This is the second relation to KundenZusatzAdressen; KZusAdrID and SNTonerKZusAdrID are
        // independent columns, so the two navigations can point at different addresses.
        builder.HasOne(q => q.KundenZusatzAdressen_SNTonerKZusAdrID).WithMany().HasForeignKey(q => q.SNTonerKZusAdrID);
    }
}
