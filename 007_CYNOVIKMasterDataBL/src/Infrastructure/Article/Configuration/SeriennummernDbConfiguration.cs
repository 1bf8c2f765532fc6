/*
 * Maps the SeriennummernDb entity onto the SERIENNUMMERN table for Entity Framework Core. Its one
 * method, Configure, is called while the model is being built. It sets the key and how new keys
 * are made, and gives each property a column name, store type and width. It also marks a
 * concurrency token and declares outgoing references to article, supplier, guarantee group, unit
 * and currency entities. Nothing here runs per query or per save; the settings shape the SQL that
 * EF Core generates for every later read and write of this entity.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    /// <summary>
    /// Implements EF Core's IEntityTypeConfiguration for SeriennummernDb, so its settings take
    /// effect only when an instance is applied to the model builder.
    /// </summary>
    public class SeriennummernDbConfiguration : IEntityTypeConfiguration<SeriennummernDb>
    {
        /// <summary>
        /// Applies every mapping in one pass on the supplied builder. Later calls for the same
        /// property override earlier ones, so each property is configured exactly once here to keep
        /// the result unambiguous.
        /// </summary>
        public void Configure(EntityTypeBuilder<SeriennummernDb> builder)
        {
            // Without this call EF Core would take the table name by convention from the context's
            // set property or the class name rather than SERIENNUMMERN.
            builder.ToTable("SERIENNUMMERN");

            // ID is the only key. None of the relationships in this method point at it; they all
            // run from this table outward.
            builder.HasKey(w => w.ID);
            // The key column is Snid, a fixed 14-character Char. When an entity is added with ID
            // still at its CLR default, EF Core fills it from RadixNewIdValueGenerator, so callers
            // need not set it. A non-default ID set by the caller is kept. The width of 14 equals
            // the width of the other ID columns configured below.
            builder.Property(w => w.ID)
                .HasColumnType("Char")
                .HasColumnName("Snid")
                .HasMaxLength(14)
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            // No HasColumnName is given, so the column keeps the property name. The same holds for
            // the ID-style and audit properties in this method, while the data properties are
            // renamed to SN plus the property name. FirmaID is the only ID limited to 3
            // characters.
            builder.Property(w => w.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Char is fixed width, and the database pads shorter values with trailing spaces. A
            // 12-character serial number can therefore come back as 30 characters unless it is
            // trimmed somewhere else.
            builder.Property(w => w.Seriennummer)
                .HasColumnType("Char")
                .HasColumnName("SNSeriennummer")
                .HasMaxLength(30);
            builder.Property(w => w.ArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // ArtMatrixID is one of several ID columns that get no relationship in this method,
            // along with KunID, KZusAdrID, KontaktID, KontaktIDZaehler, VKRecGruppeID,
            // KunRechnTraegerID, MitArbID, PrjID, BnkKtoID, KorrAdrID, ArbSchID, BestBewID,
            // KolloNrID, SNFinTrID and SNTonerKZusAdrID. EF Core treats them as plain values, so
            // no navigation or join exists for them.
            builder.Property(w => w.ArtMatrixID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.LiefID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Properties that only get a column name, like this one, take their store type from
            // the provider's default mapping for the property's CLR type. That type is declared on
            // the entity class.
            builder.Property(w => w.Eingangsdatum)
                .HasColumnName("SNEingangsdatum");
            builder.Property(w => w.LieferantGarGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.LieferantGarantieStart)
                .HasColumnName("SNLieferantGarantieStart");
            builder.Property(w => w.LieferantGarantieEnde)
                .HasColumnName("SNLieferantGarantieEnde");
            builder.Property(w => w.LieferantSeriennummer)
                .HasColumnType("Char")
                .HasColumnName("SNLieferantSeriennummer")
                .HasMaxLength(100);
            // Varchar2 holds variable-length text, so unlike the Char columns these values are not
            // blank-padded. The free-text properties in this method use this type with limits from
            // 50 up to 4000.
            builder.Property(w => w.LieferantBemerkung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNLieferantBemerkung")
                .HasMaxLength(500);
            builder.Property(w => w.Herstelldatum)
                .HasColumnName("SNHerstelldatum");
            builder.Property(w => w.HerstellerGarGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.HerstellerGarantieStart)
                .HasColumnName("SNHerstellerGarantieStart");
            builder.Property(w => w.HerstellerGarantieEnde)
                .HasColumnName("SNHerstellerGarantieEnde");
            builder.Property(w => w.HerstellerSeriennummer)
                .HasColumnType("Char")
                .HasColumnName("SNHerstellerSeriennummer")
                .HasMaxLength(100);
            builder.Property(w => w.HerstellerBemerkung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNHerstellerBemerkung")
                .HasMaxLength(500);
            builder.Property(w => w.KunID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.Ausgangsdatum)
                .HasColumnName("SNAusgangsdatum");
            builder.Property(w => w.KundeGarGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.KundeGarantieStart)
                .HasColumnName("SNKundeGarantieStart");
            builder.Property(w => w.KundeGarantieEnde)
                .HasColumnName("SNKundeGarantieEnde");
            builder.Property(w => w.KundeBemerkung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNKundeBemerkung")
                .HasMaxLength(4000);
            builder.Property(w => w.Bemerkung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNBemerkung")
                .HasMaxLength(4000);
            // EF Core adds the original UpdateCnt value to the WHERE clause of each UPDATE and
            // DELETE for this entity. If no row matches, SaveChanges throws a concurrency
            // exception. EF Core does not change this value itself, so the check only detects a
            // concurrent write if something changes UpdateCnt on every update.
            builder.Property(w => w.UpdateCnt)
                .IsConcurrencyToken();
            // The audit user columns use the same 14-character Char width as the IDs and keep
            // their property names as column names.
            builder.Property(w => w.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.EingangsPreisHW)
                .HasColumnName("SNEingangsPreisHW");
            builder.Property(w => w.AusgangsPreisHW)
                .HasColumnName("SNAusgangsPreisHW");
            builder.Property(w => w.ArbSchID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // ArbSch, BestBew and KolloNr each pair an ID column with a quantity column, and each
            // quantity column gets the SN prefix.
            builder.Property(w => w.ArbSchMenge)
                .HasColumnName("SNArbSchMenge");
            builder.Property(w => w.BestBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.BestBewMenge)
                .HasColumnName("SNBestBewMenge");
            builder.Property(w => w.KolloNrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.KolloNrMenge)
                .HasColumnName("SNKolloNrMenge");
            builder.Property(w => w.KZusAdrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.KontaktID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.InventarNummer)
                .HasColumnType("Varchar2")
                .HasColumnName("SNInventarNummer")
                .HasMaxLength(50);
            builder.Property(w => w.Standort)
                .HasColumnType("Varchar2")
                .HasColumnName("SNStandort")
                .HasMaxLength(100);
            builder.Property(w => w.KontaktIDZaehler)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.LiefIDServiceCenter)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.VKRecGruppeID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.Statistik)
                .HasColumnName("SNStatistik");
            builder.Property(w => w.NotizNextAktivitaet)
                .HasColumnType("Varchar2")
                .HasColumnName("SNNotizNextAktivitaet")
                .HasMaxLength(4000);
            builder.Property(w => w.Gesperrt)
                .HasColumnName("SNGesperrt");
            builder.Property(w => w.Inaktiv)
                .HasColumnName("SNInaktiv");
            builder.Property(w => w.KunRechnTraegerID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.MassID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.PaketMenge)
                .HasColumnName("SNPaketMenge");
            builder.Property(w => w.PaketBreitenmeter)
                .HasColumnName("SNPaketBreitenmeter");
            builder.Property(w => w.PaketStueck)
                .HasColumnName("SNPaketStueck");
            builder.Property(w => w.PaketMasse)
                .HasColumnType("Varchar2")
                .HasColumnName("SNPaketMasse")
                .HasMaxLength(50);
            builder.Property(w => w.PaketDatum)
                .HasColumnName("SNPaketDatum");
            builder.Property(w => w.PaketUhrzeit)
                .HasColumnName("SNPaketUhrzeit");
            builder.Property(w => w.MitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.PrjID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // The financing properties run from here to SNFinTrID. WaehrID in this range is the
            // only property tied to WaehrungenDb, through the relationship at the end of this
            // method.
            builder.Property(w => w.Finanzierung)
                .HasColumnName("SNFinanzierung");
            builder.Property(w => w.BnkKtoID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.FinanzierungVertragNr)
                .HasColumnType("Varchar2")
                .HasColumnName("SNFinanzierungVertragNr")
                .HasMaxLength(50);
            builder.Property(w => w.FinanzierungVertragDatum)
                .HasColumnName("SNFinanzierungVertragDatum");
            builder.Property(w => w.WaehrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.FinanzierungBetragOW)
                .HasColumnName("SNFinanzierungBetragOW");
            builder.Property(w => w.FinanzierungVon)
                .HasColumnName("SNFinanzierungVon");
            builder.Property(w => w.FinanzierungBis)
                .HasColumnName("SNFinanzierungBis");
            builder.Property(w => w.FinanzierungRateOW)
                .HasColumnName("SNFinanzierungRateOW");
            builder.Property(w => w.FinanzierungRateMonate)
                .HasColumnName("SNFinanzierungRateMonate");
            // SNFinTrID already carries the SN prefix in its property name and has no
            // HasColumnName, so its column is also named SNFinTrID. The same applies to the four
            // SNToner...ArtID properties and to SNTonerKZusAdrID.
            builder.Property(w => w.SNFinTrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // The monitoring properties mix flags, dates and long text. MonitoringVersion,
            // MonitoringBemerkung, MonitoringNAVersion and MonitoringBemWS all allow up to 4000
            // characters.
            builder.Property(w => w.Monitoring)
                .HasColumnName("SNMonitoring");
            builder.Property(w => w.MonitoringVersion)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringVersion")
                .HasMaxLength(4000);
            builder.Property(w => w.MonitoringErstesDatum)
                .HasColumnName("SNMonitoringErstesDatum");
            builder.Property(w => w.MonitoringLetztesDatum)
                .HasColumnName("SNMonitoringLetztesDatum");
            builder.Property(w => w.MonitoringAutoTonerlieferung)
                .HasColumnName("SNMonitoringAutoTonerlieferung");
            builder.Property(w => w.MonitoringIPAdresse)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringIPAdresse")
                .HasMaxLength(50);
            builder.Property(w => w.MonitoringHostname)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringHostname")
                .HasMaxLength(100);
            builder.Property(w => w.MonitoringFirmware)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringFirmware")
                .HasMaxLength(500);
            builder.Property(w => w.MonitoringBemerkung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringBemerkung")
                .HasMaxLength(4000);
            // Each of the four toner colours, Black, Cyan, Yellow and Magenta, has the same nine
            // properties spread through this method. They are StandProzent, RestSeiten, an
            // SNToner...ArtID, Anzahl, Faelligkeit, ZukFaelligkeit, Berechnet, LiefAbDatum and
            // LiefMindestproz. A colour that is added, renamed or removed needs all nine changed,
            // plus its article relationship at the end.
            builder.Property(w => w.TonerBlackStandProzent)
                .HasColumnName("SNTonerBlackStandProzent");
            builder.Property(w => w.TonerBlackRestSeiten)
                .HasColumnName("SNTonerBlackRestSeiten");
            // This toner article ID is both a Char(14) column and the foreign key of a
            // relationship to ArtikelDb at the end of this method. Its width must keep matching
            // the other article ID, ArtID.
            builder.Property(w => w.SNTonerBlackArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.TonerBlackAnzahl)
                .HasColumnName("SNTonerBlackAnzahl");
            builder.Property(w => w.TonerBlackFaelligkeit)
                .HasColumnName("SNTonerBlackFaelligkeit");
            builder.Property(w => w.TonerCyanStandProzent)
                .HasColumnName("SNTonerCyanStandProzent");
            builder.Property(w => w.TonerCyanRestSeiten)
                .HasColumnName("SNTonerCyanRestSeiten");
            builder.Property(w => w.SNTonerCyanArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.TonerCyanAnzahl)
                .HasColumnName("SNTonerCyanAnzahl");
            builder.Property(w => w.TonerCyanFaelligkeit)
                .HasColumnName("SNTonerCyanFaelligkeit");
            builder.Property(w => w.TonerYellowStandProzent)
                .HasColumnName("SNTonerYellowStandProzent");
            builder.Property(w => w.TonerYellowRestSeiten)
                .HasColumnName("SNTonerYellowRestSeiten");
            builder.Property(w => w.SNTonerYellowArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.TonerYellowAnzahl)
                .HasColumnName("SNTonerYellowAnzahl");
            builder.Property(w => w.TonerYellowFaelligkeit)
                .HasColumnName("SNTonerYellowFaelligkeit");
            builder.Property(w => w.TonerMagentaStandProzent)
                .HasColumnName("SNTonerMagentaStandProzent");
            builder.Property(w => w.TonerMagentaRestSeiten)
                .HasColumnName("SNTonerMagentaRestSeiten");
            builder.Property(w => w.SNTonerMagentaArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.TonerMagentaAnzahl)
                .HasColumnName("SNTonerMagentaAnzahl");
            builder.Property(w => w.TonerMagentaFaelligkeit)
                .HasColumnName("SNTonerMagentaFaelligkeit");
            builder.Property(w => w.MonitoringStartdatum)
                .HasColumnName("SNMonitoringStartdatum");
            builder.Property(w => w.MonitoringNAVersion)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringNAVersion")
                .HasMaxLength(4000);
            // The ZukFaelligkeit group is the second due-date column for each colour. It sits
            // apart from the first group, so a per-colour change must cover both places.
            builder.Property(w => w.TonerBlackZukFaelligkeit)
                .HasColumnName("SNTonerBlackZukFaelligkeit");
            builder.Property(w => w.TonerCyanZukFaelligkeit)
                .HasColumnName("SNTonerCyanZukFaelligkeit");
            builder.Property(w => w.TonerYellowZukFaelligkeit)
                .HasColumnName("SNTonerYellowZukFaelligkeit");
            builder.Property(w => w.TonerMagentaZukFaelligkeit)
                .HasColumnName("SNTonerMagentaZukFaelligkeit");
            builder.Property(w => w.Mif)
                .HasColumnName("SNMif");
            builder.Property(w => w.MonitoringBemWS)
                .HasColumnType("Varchar2")
                .HasColumnName("SNMonitoringBemWS")
                .HasMaxLength(4000);
            builder.Property(w => w.Zeichnung)
                .HasColumnType("Varchar2")
                .HasColumnName("SNZeichnung")
                .HasMaxLength(100);
            // The Berechnet, LiefAbDatum and LiefMindestproz groups repeat the four colours in the
            // same order as the groups above.
            builder.Property(w => w.TonerBlackBerechnet)
                .HasColumnName("SNTonerBlackBerechnet");
            builder.Property(w => w.TonerCyanBerechnet)
                .HasColumnName("SNTonerCyanBerechnet");
            builder.Property(w => w.TonerYellowBerechnet)
                .HasColumnName("SNTonerYellowBerechnet");
            builder.Property(w => w.TonerMagentaBerechnet)
                .HasColumnName("SNTonerMagentaBerechnet");
            builder.Property(w => w.TonerBlackLiefAbDatum)
                .HasColumnName("SNTonerBlackLiefAbDatum");
            builder.Property(w => w.TonerCyanLiefAbDatum)
                .HasColumnName("SNTonerCyanLiefAbDatum");
            builder.Property(w => w.TonerYellowLiefAbDatum)
                .HasColumnName("SNTonerYellowLiefAbDatum");
            builder.Property(w => w.TonerMagentaLiefAbDatum)
                .HasColumnName("SNTonerMagentaLiefAbDatum");
            builder.Property(w => w.DurchLaufzeitAbDatum)
                .HasColumnName("SNDurchLaufzeitAbDatum");
            builder.Property(w => w.TonerBlackLiefMindestproz)
                .HasColumnName("SNTonerBlackLiefMindestproz");
            builder.Property(w => w.TonerCyanLiefMindestproz)
                .HasColumnName("SNTonerCyanLiefMindestproz");
            builder.Property(w => w.TonerYellowLiefMindestproz)
                .HasColumnName("SNTonerYellowLiefMindestproz");
            builder.Property(w => w.TonerMagentaLiefMindestproz)
                .HasColumnName("SNTonerMagentaLiefMindestproz");
            builder.Property(w => w.SNTonerKZusAdrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(w => w.KorrAdrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Each of the twelve figures from GeraetKosten to TotBlackUmsatz has a twin mapped
            // below, with Period appended to both the property name and the column name. For
            // example, BetriebDB pairs with BetriebDBPeriod in column SNBetriebDBPeriod.
            builder.Property(w => w.GeraetKosten)
                .HasColumnName("SNGeraetKosten");
            builder.Property(w => w.GeraetUmsatz)
                .HasColumnName("SNGeraetUmsatz");
            builder.Property(w => w.GeraetDB)
                .HasColumnName("SNGeraetDB");
            builder.Property(w => w.GeraetDBProz)
                .HasColumnName("SNGeraetDBProz");
            builder.Property(w => w.BetriebKosten)
                .HasColumnName("SNBetriebKosten");
            builder.Property(w => w.BetriebUmsatz)
                .HasColumnName("SNBetriebUmsatz");
            builder.Property(w => w.BetriebDB)
                .HasColumnName("SNBetriebDB");
            builder.Property(w => w.BetriebDBProz)
                .HasColumnName("SNBetriebDBProz");
            builder.Property(w => w.TotColorKosten)
                .HasColumnName("SNTotColorKosten");
            builder.Property(w => w.TotColorUmsatz)
                .HasColumnName("SNTotColorUmsatz");
            builder.Property(w => w.TotBlackKosten)
                .HasColumnName("SNTotBlackKosten");
            builder.Property(w => w.TotBlackUmsatz)
                .HasColumnName("SNTotBlackUmsatz");
            builder.Property(w => w.GeraetKostenPeriod)
                .HasColumnName("SNGeraetKostenPeriod");
            builder.Property(w => w.GeraetUmsatzPeriod)
                .HasColumnName("SNGeraetUmsatzPeriod");
            builder.Property(w => w.GeraetDBPeriod)
                .HasColumnName("SNGeraetDBPeriod");
            builder.Property(w => w.GeraetDBProzPeriod)
                .HasColumnName("SNGeraetDBProzPeriod");
            builder.Property(w => w.BetriebKostenPeriod)
                .HasColumnName("SNBetriebKostenPeriod");
            builder.Property(w => w.BetriebUmsatzPeriod)
                .HasColumnName("SNBetriebUmsatzPeriod");
            builder.Property(w => w.BetriebDBPeriod)
                .HasColumnName("SNBetriebDBPeriod");
            builder.Property(w => w.BetriebDBProzPeriod)
                .HasColumnName("SNBetriebDBProzPeriod");
            builder.Property(w => w.TotColorKostenPeriod)
                .HasColumnName("SNTotColorKostenPeriod");
            builder.Property(w => w.TotColorUmsatzPeriod)
                .HasColumnName("SNTotColorUmsatzPeriod");
            builder.Property(w => w.TotBlackKostenPeriod)
                .HasColumnName("SNTotBlackKostenPeriod");
            builder.Property(w => w.TotBlackUmsatzPeriod)
                .HasColumnName("SNTotBlackUmsatzPeriod");
            // UmsatzKostModify and UmsatzKostPeriodModify follow the same plain and Period split
            // as the figures above.
            builder.Property(w => w.UmsatzKostModify)
                .HasColumnName("SNUmsatzKostModify");
            builder.Property(w => w.UmsatzKostPeriodModify)
                .HasColumnName("SNUmsatzKostPeriodModify");
            builder.Property(w => w.SMVertrGeraetKostenTag)
                .HasColumnName("SNSMVertrGeraetKostenTag");
            builder.Property(w => w.SMVertrGeraetKostenFrom)
                .HasColumnName("SNSMVertrGeraetKostenFrom");
            builder.Property(w => w.SMVertrGeraetKostenTo)
                .HasColumnName("SNSMVertrGeraetKostenTo");
            // Apart from the key, this is the only property whose column name changes letter case
            // beyond the SN prefix, so the column is SNAlterIDfuerMappingMonitor exactly as
            // written.
            builder.Property(w => w.AlterIDfuerMappingMonitor)
                .HasColumnType("Varchar2")
                .HasColumnName("SNAlterIDfuerMappingMonitor")
                .HasMaxLength(100);
            builder.Property(w => w.AcvBerechnenAb)
                .HasColumnName("SNAcvBerechnenAb");
            builder.Property(w => w.ExcludeMonitoring)
                .HasColumnName("SNExcludeMonitoring");
            // The CsRc equipment columns are variable-length text of 50 and 100 characters, not
            // Char, so they are not blank-padded like the IDs.
            builder.Property(w => w.CsRcEquipmentID)
                .HasColumnType("Varchar2")
                .HasColumnName("SNCsRcEquipmentID")
                .HasMaxLength(50);
            builder.Property(w => w.CsRcEquipmentRegistered)
                .HasColumnName("SNCsRcEquipmentRegistered");
            builder.Property(w => w.CsRcEquipmentERPID)
                .HasColumnType("Varchar2")
                .HasColumnName("SNCsRcEquipmentERPID")
                .HasMaxLength(100);
            builder.Property(w => w.DatumZaehlAnfrage)
                .HasColumnName("SNDatumZaehlAnfrage");
            // This is the last explicit property. A property added to the entity but not listed in
            // this method is still mapped by convention, under its own property name and with the
            // provider's default type and width.
            builder.Property(w => w.SystemName)
                .HasColumnType("Varchar2")
                .HasColumnName("SNSystemName")
                .HasMaxLength(100);

            // WithMany without an argument means ArtikelDb has no collection leading back to
            // serial numbers, so the link can only be navigated from this side. Naming ArtID as
            // the foreign key stops EF Core from finding or creating a key column by its own
            // conventions. Whether the reference is required follows the nullability of the
            // foreign-key property.
            builder.HasOne<ArtikelDb>(q => q.Artikel)
                .WithMany()
                .HasForeignKey(q => q.ArtID);

            // LieferantenDb is referenced twice, through LiefID and LiefIDServiceCenter. Each
            // navigation is tied to its own key here because EF Core cannot match several
            // navigations to the same type on its own.
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID)
                .WithMany()
                .HasForeignKey(q => q.LiefID);

            // Three navigations target GarantieGruppenDb: one each for supplier, manufacturer and
            // customer guarantee groups. Each is bound to its own key so that the three groups
            // stay independent of one another.
            builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_LieferantGarGrpID)
                .WithMany()
                .HasForeignKey(q => q.LieferantGarGrpID);

            builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_HerstellerGarGrpID)
                .WithMany()
                .HasForeignKey(q => q.HerstellerGarGrpID);

            builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_KundeGarGrpID)
                .WithMany()
                .HasForeignKey(q => q.KundeGarGrpID);

            // This is the second LieferantenDb reference. It keeps its own navigation name so that
            // it is not merged with the relationship through LiefID.
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefIDServiceCenter)
                .WithMany()
                .HasForeignKey(q => q.LiefIDServiceCenter);

            // The unit reference uses MassID. That property is configured above as Char(14) with
            // no SN prefix, like the other foreign-key columns.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten)
                .WithMany()
                .HasForeignKey(q => q.MassID);

            // The financing fields sit between BnkKtoID and SNFinTrID above. WaehrID is the only
            // property among them that is configured as a foreign key.
            builder.HasOne<WaehrungenDb>(q => q.Waehrungen)
                .WithMany()
                .HasForeignKey(q => q.WaehrID);

            // This is the first of four toner references that, together with Artikel, give five
            // relationships to ArtikelDb. Each one has a distinct navigation and key, so removing
            // a toner colour means deleting its relationship as well as its properties.
            builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerBlackArtID)
                .WithMany()
                .HasForeignKey(q => q.SNTonerBlackArtID);

            builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerCyanArtID)
                .WithMany()
                .HasForeignKey(q => q.SNTonerCyanArtID);

            builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerYellowArtID)
                .WithMany()
                .HasForeignKey(q => q.SNTonerYellowArtID);

            // This is the last toner reference. It completes the Black, Cyan, Yellow and Magenta
            // order used throughout the properties.
            builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerMagentaArtID)
                .WithMany()
                .HasForeignKey(q => q.SNTonerMagentaArtID);
        }
    }
}
