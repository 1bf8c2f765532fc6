#pragma warning disable CS0472

using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Holds no state, so one instance can configure any number of models; the mapping for
/// SeriennummernDb lives here rather than in the context class.
/// </summary>
public class SeriennummernDbConfiguration : IEntityTypeConfiguration<SeriennummernDb>
{
    /// <summary>
    /// Each builder.Property call returns the builder for one mapped property, and calling it again
    /// for the same property would reconfigure that property, so each property appears only once
    /// below.
    /// </summary>
    public void Configure(EntityTypeBuilder<SeriennummernDb> builder)
    {
        // Table
        builder.ToTable("SERIENNUMMERN");

        // Primary Key
        builder.HasKey(q => q.ID);

        // The key column is Snid, a fixed-length CHAR(14). When an entity is added with its key
        // still at the default, EF Core asks RadixNewIdValueGenerator for a value, so callers need
        // not set ID. Any value must fit 14 characters, and Oracle CHAR pads a shorter value with
        // trailing blanks when it is stored.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("Snid")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName, such as FirmaID, keep the property name as their
        // column name by EF Core convention.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Most scalar columns carry the SN prefix, while the ID columns keep the plain property
        // name.
        builder.Property(q => q.Seriennummer).HasColumnType("Char").HasMaxLength(30).HasColumnName("SNSeriennummer");

        // ArtID is the foreign key for the Artikel navigation set up at the end of the method, and
        // it has the same CHAR(14) width as Snid.
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);

        // ArtMatrixID gets no relationship in this method, so it is only a plain 14-character
        // column with no navigation.
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);

        // Date and numeric properties get no HasColumnType, so the provider picks the column type
        // from the property's CLR type; only the name is set here.
        builder.Property(q => q.Eingangsdatum).HasColumnName("SNEingangsdatum");

        // One of three group keys (LieferantGarGrpID, HerstellerGarGrpID, KundeGarGrpID), each
        // bound to GarantieGruppenDb through its own navigation further down.
        builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.LieferantGarantieStart).HasColumnName("SNLieferantGarantieStart");

        builder.Property(q => q.LieferantGarantieEnde).HasColumnName("SNLieferantGarantieEnde");

        builder.Property(q => q.LieferantSeriennummer).HasColumnType("Char").HasMaxLength(100).HasColumnName("SNLieferantSeriennummer");

        // Varchar2 columns store strings without the blank padding that the Char columns get; 500
        // is the declared maximum length.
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

        // 4000 is the largest size used in this mapping; KundeBemerkung, Bemerkung and several
        // monitoring text columns all share it.
        builder.Property(q => q.KundeBemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNKundeBemerkung");

        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SNBemerkung");

        // As a concurrency token, UpdateCnt's original value goes into the WHERE clause of each
        // UPDATE and DELETE that EF Core issues for this entity. If the stored value has changed
        // since loading, no row matches and SaveChanges throws DbUpdateConcurrencyException. This
        // mapping only compares the value and does not increment it, so the value saved is
        // whatever the entity holds.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

        // CreateUser and UpdateUser have the same CHAR(14) width as the other ID columns, but no
        // relationship is set up for them here.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.EingangsPreisHW).HasColumnName("SNEingangsPreisHW");

        builder.Property(q => q.AusgangsPreisHW).HasColumnName("SNAusgangsPreisHW");

        // ArbSchID, BestBewID and KolloNrID each pair with a quantity column (SNArbSchMenge,
        // SNBestBewMenge, SNKolloNrMenge), and none of them gets a relationship in this method.
        builder.Property(q => q.ArbSchID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.ArbSchMenge).HasColumnName("SNArbSchMenge");

        builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.BestBewMenge).HasColumnName("SNBestBewMenge");

        builder.Property(q => q.KolloNrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.KolloNrMenge).HasColumnName("SNKolloNrMenge");

        // KZusAdrID is the key for the KundenZusatzAdressen_KZusAdrID navigation;
        // SNTonerKZusAdrID, further down, points at the same principal type through a second
        // navigation.
        builder.Property(q => q.KZusAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.InventarNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNInventarNummer");

        builder.Property(q => q.Standort).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNStandort");

        // KontaktIDZaehler is a second key into KontakteDb beside KontaktID, and it is bound to
        // its own navigation below.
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

        // Properties whose names already start with SN, such as SNFinTrID, keep that name as their
        // column name, with no second prefix added.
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

        // The four toner colours repeat the same field set (StandProzent, RestSeiten, ArtID,
        // Anzahl, Faelligkeit, and later ZukFaelligkeit, Berechnet, LiefAbDatum, LiefMindestproz).
        // Keeping the colours in step means editing each of the four blocks.
        builder.Property(q => q.TonerBlackStandProzent).HasColumnName("SNTonerBlackStandProzent");

        builder.Property(q => q.TonerBlackRestSeiten).HasColumnName("SNTonerBlackRestSeiten");

        // SNTonerBlackArtID is one of four per-colour keys into ArtikelDb, each bound to a
        // separate navigation at the end of the method.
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

        builder.Property(q => q.DurchLaufzeitAbDatum).HasColumnName("SNDurchLaufzeitAbDatum");

        builder.Property(q => q.TonerBlackLiefMindestproz).HasColumnName("SNTonerBlackLiefMindestproz");

        builder.Property(q => q.TonerCyanLiefMindestproz).HasColumnName("SNTonerCyanLiefMindestproz");

        builder.Property(q => q.TonerYellowLiefMindestproz).HasColumnName("SNTonerYellowLiefMindestproz");

        builder.Property(q => q.TonerMagentaLiefMindestproz).HasColumnName("SNTonerMagentaLiefMindestproz");

        builder.Property(q => q.SNTonerKZusAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);

        // The Kosten, Umsatz, DB and DBProz columns come in two sets, one without and one with the
        // Period suffix. All are plain value columns with the default type mapping, so nothing in
        // the mapping keeps them consistent with each other.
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

        // Despite the ID in its name, this is a free-text Varchar2(100) column, not a foreign key;
        // no relationship is set up for it.
        builder.Property(q => q.AlterIDfuerMappingMonitor).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNAlterIDfuerMappingMonitor");

        builder.Property(q => q.AcvBerechnenAb).HasColumnName("SNAcvBerechnenAb");

        builder.Property(q => q.ExcludeMonitoring).HasColumnName("SNExcludeMonitoring");

        // CsRcEquipmentID and CsRcEquipmentERPID are likewise Varchar2 text columns with no
        // relationship, unlike the CHAR(14) keys.
        builder.Property(q => q.CsRcEquipmentID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SNCsRcEquipmentID");

        builder.Property(q => q.CsRcEquipmentRegistered).HasColumnName("SNCsRcEquipmentRegistered");

        builder.Property(q => q.CsRcEquipmentERPID).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNCsRcEquipmentERPID");

        builder.Property(q => q.DatumZaehlAnfrage).HasColumnName("SNDatumZaehlAnfrage");

        // This is the last explicit scalar mapping. A property of SeriennummernDb not listed above
        // is still mapped by convention, using its property name as the column name.
        builder.Property(q => q.SystemName).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SNSystemName");
        
        // Relationships
        
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);

        // Each relationship here is many-to-one: WithMany() with no argument declares no
        // collection on the principal, so the principal types cannot navigate back to serial
        // numbers. Naming the foreign key explicitly ties each navigation to its column. This is
        // needed because several navigations share a principal type, and names like
        // Lieferanten_LiefID do not follow the by-name convention for LiefID.
        builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID)
            .WithMany()
            .HasForeignKey(q => q.LiefID);
        
        // Three navigations point at GarantieGruppenDb, each through its own key column, so a row
        // can reference three different groups or the same group three times.
        builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_LieferantGarGrpID)
            .WithMany()
            .HasForeignKey(q => q.LieferantGarGrpID);
        
        builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_HerstellerGarGrpID)
            .WithMany()
            .HasForeignKey(q => q.HerstellerGarGrpID);
        
        // Neither IsRequired nor OnDelete is set, so whether each relationship is required, and
        // its default delete behaviour, follow EF Core's conventions for the nullability of its
        // foreign-key property.
        builder.HasOne<KundenDb>(q => q.Kunden)
            .WithMany()
            .HasForeignKey(q => q.KunID);
        
        builder.HasOne<GarantieGruppenDb>(q => q.GarantieGruppen_KundeGarGrpID)
            .WithMany()
            .HasForeignKey(q => q.KundeGarGrpID);
        
        builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_KZusAdrID)
            .WithMany()
            .HasForeignKey(q => q.KZusAdrID);
        
        builder.HasOne<KontakteDb>(q => q.Kontakte)
            .WithMany()
            .HasForeignKey(q => q.KontaktID);
        
        // This second KontakteDb relationship lets KontaktID and KontaktIDZaehler name different
        // contacts, each reached through its own navigation.
        builder.HasOne<KontakteDb>(q => q.Kontakte_KontaktIDZaehler)
            .WithMany()
            .HasForeignKey(q => q.KontaktIDZaehler);
        
        builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefIDServiceCenter)
            .WithMany()
            .HasForeignKey(q => q.LiefIDServiceCenter);
        
        // KunRechnTraegerID references KundenDb like KunID but through its own navigation, so the
        // two keys can point at different KundenDb rows.
        builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID)
            .WithMany()
            .HasForeignKey(q => q.KunRechnTraegerID);
        
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID);
        
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter)
            .WithMany()
            .HasForeignKey(q => q.MitArbID);
        
        builder.HasOne<ProjekteDb>(q => q.Projekte)
            .WithMany()
            .HasForeignKey(q => q.PrjID);
        
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen)
            .WithMany()
            .HasForeignKey(q => q.WaehrID);

        // The four toner article keys reference ArtikelDb in addition to ArtID, which gives five
        // relationships to the same principal type, each reached through its own navigation.
        builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerBlackArtID)
            .WithMany()
            .HasForeignKey(q => q.SNTonerBlackArtID);
        
        builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerCyanArtID)
            .WithMany()
            .HasForeignKey(q => q.SNTonerCyanArtID);
        
        builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerYellowArtID)
            .WithMany()
            .HasForeignKey(q => q.SNTonerYellowArtID);
        
        builder.HasOne<ArtikelDb>(q => q.Artikel_SNTonerMagentaArtID)
            .WithMany()
            .HasForeignKey(q => q.SNTonerMagentaArtID);
        
        // SNTonerKZusAdrID is the second key into KundenZusatzAdressenDb beside KZusAdrID, each
        // with its own navigation.
        builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_SNTonerKZusAdrID)
            .WithMany()
            .HasForeignKey(q => q.SNTonerKZusAdrID);
    }
}
