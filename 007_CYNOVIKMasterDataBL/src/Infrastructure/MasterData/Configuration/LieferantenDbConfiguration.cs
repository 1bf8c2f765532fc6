/*
 * Maps the supplier entity LieferantenDb onto the LIEFERANTEN table for Entity Framework Core. It
 * declares the key, the column name, type and length of each mapped property, a concurrency token
 * and the references to other entities. A single Configure method does all the work; EF Core runs
 * it while building the model, and the result then shapes every query, insert and update issued
 * for this entity. Properties renamed with HasColumnName get a "Lief"-prefixed column, while those
 * left unnamed keep the property name as column name by convention. The column types Char,
 * Varchar2 and Clob are Oracle type names, so the mapping assumes an Oracle schema.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration&lt;LieferantenDb&gt; lets a DbContext apply this
    /// mapping through ApplyConfiguration or assembly scanning instead of writing it inline in
    /// OnModelCreating.
    /// </summary>
    public class LieferantenDbConfiguration: IEntityTypeConfiguration<LieferantenDb>
    {
        /// <summary>
        /// Each fluent call below only records metadata in the builder; nothing touches the
        /// database here. Calls on different properties are independent, so their order does not
        /// matter, but a later call setting the same facet on the same property would replace an
        /// earlier one.
        /// </summary>
        public void Configure(EntityTypeBuilder<LieferantenDb> builder)
        {
            // Pins the table name so it no longer depends on the DbSet or class name convention.
            builder.ToTable("LIEFERANTEN");
            // ID is the single-column primary key. Every foreign key at the end of this method
            // that points at a LieferantenDb row, such as LiefRechnTraegerID, refers to this
            // column.
            builder.HasKey(t=>t.ID);
            // The CLR property ID is stored in column Liefid as a fixed-width 14-character value,
            // so LINQ queries use ID while raw SQL must use Liefid. RadixNewIdValueGenerator
            // supplies the key when a new LieferantenDb is added with ID still unset; a caller
            // that assigns ID itself gets its own value stored instead.
            builder.Property(t=>t.ID).HasColumnName("Liefid").HasMaxLength(14).HasColumnType("Char").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID keeps its property name as column name and is three characters wide, unlike
            // the 14-character references that follow.
            builder.Property(t=>t.FirmaID).HasMaxLength(3).HasColumnType("Char");
            // Most 14-character Char columns from here on have the same width as the Liefid key
            // and are used as foreign keys in the HasOne calls at the end. BnkGrpID, LZusAdrID,
            // ProjektLZusAdrID and a few others get the same shape, yet this method declares no
            // relationship for them.
            builder.Property(t=>t.AdrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.VerwaltungAdrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.KontoID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.MwStID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.WaehrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ZartID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.BnkGrpID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.BankID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.FraID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.LiefRechnTraegerID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.LZusAdrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.AufwandsKontoID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.VersartID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.VersmittelID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ProjektLZusAdrID).HasMaxLength(14).HasColumnType("Char");
            // Nummer only gets a new column name; with no HasColumnType or HasMaxLength, its store
            // type comes from the provider's default mapping for the property's CLR type. The same
            // holds for the other name-only lines, such as LieferantSeit, Kreditlimit and the
            // flag-like columns.
            builder.Property(t=>t.Nummer).HasColumnName("LiefNummer");
            // Varchar2 columns are variable width up to the declared length, while Char columns
            // are fixed width. The database pads a shorter Char value with blanks, which matters
            // when comparing values read back.
            builder.Property(t=>t.Suchbegriff).HasColumnName("LiefSuchbegriff").HasMaxLength(30).HasColumnType("Varchar2");
            builder.Property(t=>t.Kuerzel).HasColumnName("LiefKuerzel").HasMaxLength(20).HasColumnType("Varchar2");
            builder.Property(t=>t.KunNummer).HasColumnName("LiefKunNummer").HasMaxLength(20).HasColumnType("Varchar2");
            builder.Property(t=>t.LieferantSeit).HasColumnName("LiefLieferantSeit");
            builder.Property(t=>t.Rechtsform).HasColumnName("LiefRechtsform");
            builder.Property(t=>t.Herkunft).HasColumnName("LiefHerkunft");
            builder.Property(t=>t.MwStBerechnung).HasColumnName("LiefMwStBerechnung");
            // The four-character ZahlStop columns come in two sets, 1 and 2, each with Von, Bis
            // and Ziel. PreisSchlID sits between them, but the mapping does not depend on that
            // order.
            builder.Property(t=>t.ZahlStop1Von).HasColumnName("LiefZahlStop1Von").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.ZahlStop1Bis).HasColumnName("LiefZahlStop1Bis").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.ZahlStop1Ziel).HasColumnName("LiefZahlStop1Ziel").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.ZahlStop2Von).HasColumnName("LiefZahlStop2Von").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.ZahlStop2Bis).HasColumnName("LiefZahlStop2Bis").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.PreisSchlID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ZahlStop2Ziel).HasColumnName("LiefZahlStop2Ziel").HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.Kontonummer).HasColumnName("LiefKontonummer").HasMaxLength(16).HasColumnType("Varchar2");
            // KontonummerCIN, like ABC further down, is a one-character Char column.
            builder.Property(t=>t.KontonummerCIN).HasColumnName("LiefKontonummerCIN").HasMaxLength(1).HasColumnType("Char");
            builder.Property(t=>t.Kreditlimit).HasColumnName("LiefKreditlimit");
            builder.Property(t=>t.KreditlimitBemerkung).HasColumnName("LiefKreditlimitBemerkung").HasMaxLength(20).HasColumnType("Varchar2");
            builder.Property(t=>t.KreditlimitPruefen).HasColumnName("LiefKreditlimitPruefen");
            builder.Property(t=>t.LiefBedID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.LiefBedWert).HasColumnName("LiefLiefBedWert");
            builder.Property(t=>t.VerpackSpesen).HasColumnName("LiefVerpackSpesen");
            builder.Property(t=>t.LiefBedAnzahlKM).HasColumnName("LiefLiefBedAnzahlKM");
            builder.Property(t=>t.LiefBedAnzahlFahrtZeit).HasColumnName("LiefLiefBedAnzahlFahrtZeit");
            builder.Property(t=>t.VerpackArt).HasColumnName("LiefVerpackArt").HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.SpesenBerech).HasColumnName("LiefSpesenBerech");
            builder.Property(t=>t.Lieferscheinkopien).HasColumnName("LiefLieferscheinkopien");
            builder.Property(t=>t.EinkaufGesperrt).HasColumnName("LiefEinkaufGesperrt");
            builder.Property(t=>t.Mahnen).HasColumnName("LiefMahnen");
            builder.Property(t=>t.SonderMasse).HasColumnName("LiefSonderMasse");
            builder.Property(t=>t.Statistik).HasColumnName("LiefStatistik");
            builder.Property(t=>t.ABC).HasColumnName("LiefABC").HasMaxLength(1).HasColumnType("Char");
            builder.Property(t=>t.MinBestellWert).HasColumnName("LiefMinBestellWert");
            builder.Property(t=>t.LieferZeit).HasColumnName("LiefLieferZeit");
            builder.Property(t=>t.PreisKontrolle).HasColumnName("LiefPreisKontrolle");
            builder.Property(t=>t.PreisAbweichung).HasColumnName("LiefPreisAbweichung");
            // Bemerkung and ZahlungsNotiz use 4000, the largest Varchar2 length declared in this
            // mapping.
            builder.Property(t=>t.Bemerkung).HasColumnName("LiefBemerkung").HasMaxLength(4000).HasColumnType("Varchar2");
            builder.Property(t=>t.Gesperrt).HasColumnName("LiefGesperrt");
            // The column is spelled LiefInAktiv, with a different capitalisation from the property
            // Inaktiv.
            builder.Property(t=>t.Inaktiv).HasColumnName("LiefInAktiv");
            // As a concurrency token, the originally loaded UpdateCnt value is added to the WHERE
            // clause of each UPDATE and DELETE that EF Core issues for a supplier. If another
            // writer has changed it meanwhile, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. The column keeps the property name UpdateCnt.
            builder.Property(t=>t.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser use the same 14-character Char width as the ID columns.
            builder.Property(t=>t.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.UpdateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.RechnungsRabatt1).HasColumnName("LiefRechnungsRabatt1");
            builder.Property(t=>t.RechnungsRabatt2).HasColumnName("LiefRechnungsRabatt2");
            builder.Property(t=>t.RechnungsRabatt3).HasColumnName("LiefRechnungsRabatt3");
            builder.Property(t=>t.RechnungsRabatt4).HasColumnName("LiefRechnungsRabatt4");
            builder.Property(t=>t.RechnungsRabatt5).HasColumnName("LiefRechnungsRabatt5");
            builder.Property(t=>t.ExporteurMitteilung).HasColumnName("LiefExporteurMitteilung");
            builder.Property(t=>t.IBAN).HasColumnName("LiefIBAN").HasMaxLength(31).HasColumnType("Varchar2");
            builder.Property(t=>t.ZahlungsNotiz).HasColumnName("LiefZahlungsNotiz").HasMaxLength(4000).HasColumnType("Varchar2");
            builder.Property(t=>t.BenID).HasMaxLength(14).HasColumnType("Char");
            // The Lief770 properties have no HasColumnName, so their columns carry the same
            // Lief770 names as the properties.
            builder.Property(t=>t.Lief770Nachname).HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Vorname).HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Geburtsort).HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Geburtsprovinz).HasMaxLength(2).HasColumnType("Char");
            builder.Property(t=>t.Lief770Strasse).HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770PLZ).HasMaxLength(6).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Ort).HasMaxLength(40).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Provinz).HasMaxLength(2).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770StaatKode).HasMaxLength(3).HasColumnType("Char");
            builder.Property(t=>t.Lief770StaatSteuernr).HasMaxLength(25).HasColumnType("Varchar2");
            builder.Property(t=>t.Lief770Kodex).HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.Lief770Grund).HasMaxLength(2).HasColumnType("Char");
            builder.Property(t=>t.ZahlFixerTag).HasColumnName("LiefZahlFixerTag");
            builder.Property(t=>t.Lief770INPSKode).HasMaxLength(2).HasColumnType("Char");
            builder.Property(t=>t.LiefBedID2).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.LiefBedWert2).HasColumnName("LiefLiefBedWert2");
            builder.Property(t=>t.LiefBedAnzahlKM2).HasColumnName("LiefLiefBedAnzahlKM2");
            builder.Property(t=>t.LiefBedAnzahlFahrtZeit2).HasColumnName("LiefLiefBedAnzahlFahrtZeit2");
            builder.Property(t=>t.LeergutKautionen).HasColumnName("LiefLeergutKautionen");
            builder.Property(t=>t.ExternKey).HasColumnName("LiefExternKey").HasMaxLength(25).HasColumnType("Varchar2");
            builder.Property(t=>t.StGrpID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.KoeID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.Lief770LiefArbeitgeberID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ExporteurGueltigBis).HasColumnName("LiefExporteurGueltigBis");
            // ExportuerDatum, ExportuerPosition and ExportuerNummer are spelled this way in both
            // property and column name, unlike ExporteurGueltigBis. Renaming only one side breaks
            // the mapping.
            builder.Property(t=>t.ExportuerDatum).HasColumnName("LiefExportuerDatum");
            builder.Property(t=>t.ExportuerPosition).HasColumnName("LiefExportuerPosition").HasMaxLength(5).HasColumnType("Varchar2");
            builder.Property(t=>t.MinBestandDyn).HasColumnName("LiefMinBestandDyn");
            builder.Property(t=>t.MinBestandTage).HasColumnName("LiefMinBestandTage");
            builder.Property(t=>t.MaxBestandTage).HasColumnName("LiefMaxBestandTage");
            builder.Property(t=>t.TageVerbrauchHist).HasColumnName("LiefTageVerbrauchHist");
            builder.Property(t=>t.MwstAufschub).HasColumnName("LiefMwstAufschub");
            builder.Property(t=>t.DepotID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.IntraLandZahlung).HasColumnName("LiefIntraLandZahlung").HasMaxLength(2).HasColumnType("Char");
            builder.Property(t=>t.KodeAlt).HasColumnName("LiefKodeAlt").HasMaxLength(30).HasColumnType("Varchar2");
            builder.Property(t=>t.LiefIDStPar).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.LandIDGesVertr).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.AusschlussKunLiefListe).HasColumnName("LiefAusschlussKunLiefListe");
            builder.Property(t=>t.EintragKunLiefListe).HasColumnName("LiefEintragKunLiefListe");
            builder.Property(t=>t.ExporteurGueltigAb).HasColumnName("LiefExporteurGueltigAb");
            builder.Property(t=>t.LieferBuffer).HasColumnName("LiefLieferBuffer");
            builder.Property(t=>t.OffenePosten).HasColumnName("LiefOffenePosten");
            builder.Property(t=>t.IntraGrpID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.BemerkungIstAbgrenzung).HasColumnName("LiefBemerkungIstAbgrenzung");
            builder.Property(t=>t.OhneIstBesteuerung).HasColumnName("LiefOhneIstBesteuerung");
            builder.Property(t=>t.Lief770Hausnummer).HasMaxLength(20).HasColumnType("Varchar2");
            builder.Property(t=>t.MandatNummer).HasColumnName("LiefMandatNummer").HasMaxLength(35).HasColumnType("Varchar2");
            builder.Property(t=>t.MandatDatum).HasColumnName("LiefMandatDatum");
            builder.Property(t=>t.LiefDepotID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.SdbID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.Lief770GemeindeKode).HasMaxLength(4).HasColumnType("Char");
            builder.Property(t=>t.TransferDatumZeit).HasColumnName("LiefTransferDatumZeit");
            builder.Property(t=>t.Lief770KategorieCU).HasMaxLength(2).HasColumnType("Char");
            builder.Property(t=>t.Lief770GeburtsLandID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.KunIDVerknuepfung).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.EmailElektrVersandBest).HasColumnName("LiefEmailElektrVersandBest").HasMaxLength(200).HasColumnType("Varchar2");
            builder.Property(t=>t.Mod770FsInstID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.MwstSplitPayment).HasColumnName("LiefMwstSplitPayment");
            // NummerExport is a separate Varchar2 column of up to 12 characters, independent of
            // Nummer, whose store type is left to convention.
            builder.Property(t=>t.NummerExport).HasColumnName("LiefNummerExport").HasMaxLength(12).HasColumnType("Varchar2");
            builder.Property(t=>t.KontaktIdStandard).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ExportuerNummer).HasColumnName("LiefExportuerNummer").HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(t=>t.ImpFattElDateiInfobox).HasColumnName("LiefImpFattElDateiInfobox");
            builder.Property(t=>t.ImpFattElArtikelTUeber).HasColumnName("LiefImpFattElArtikelTUeber");
            builder.Property(t=>t.RegimeFiscale).HasColumnName("LiefRegimeFiscale").HasMaxLength(4).HasColumnType("Varchar2");
            builder.Property(t=>t.ImpFattElSNImportIn).HasColumnName("LiefImpFattElSNImportIn");
            builder.Property(t=>t.WrkFlowMitArbZuweisung).HasColumnName("LiefWrkFlowMitArbZuweisung");
            builder.Property(t=>t.MitArbIDWrkFlow).HasColumnName("LiefMitArbIDWrkFlow").HasMaxLength(14).HasColumnType("Char");
            // Clob with no HasMaxLength makes this the only unbounded text column in the mapping.
            // The neighbouring FilterWhere column stops at 4000 characters.
            builder.Property(t=>t.MitArbIDWorkFlowfilter).HasColumnName("LiefMitArbIDWorkFlowfilter").HasColumnType("Clob");
            builder.Property(t=>t.MitArbIDWrkFlowFilterWhere).HasColumnName("LiefMitArbIDWrkFlowFilterWhere").HasMaxLength(4000).HasColumnType("Varchar2");
            builder.Property(t=>t.TakeoverZArtImpFE).HasColumnName("LiefTakeoverZArtImpFE");
            builder.Property(t=>t.BusPartID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.VertrID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(t=>t.ProvisionBetragKGOW).HasColumnName("LiefProvisionBetragKGOW");
            builder.Property(t=>t.ProvisionBetragPauschlOW).HasColumnName("LiefProvisionBetragPauschlOW");
            builder.Property(t=>t.ProvisionProzent).HasColumnName("LiefProvisionProzent");
            builder.Property(t=>t.UniemensMatNr).HasColumnName("LiefUniemensMatNr");
            builder.Property(t=>t.UniemensTipoRapporto).HasColumnName("LiefUniemensTipoRapporto").HasMaxLength(2).HasColumnType("Varchar2");
            builder.Property(t=>t.UniemensCodicaAttivita).HasColumnName("LiefUniemensCodicaAttivita").HasMaxLength(4).HasColumnType("Varchar2");
            builder.Property(t=>t.UniemensAltraAssic).HasColumnName("LiefUniemensAltraAssic");
            // Each HasOne(...).WithMany() declares a many-to-one reference from a supplier to
            // another entity, with no inverse collection on that entity. HasForeignKey names the
            // supplier property holding the key. Since no HasPrincipalKey is given, it refers to
            // the principal's primary key.
            builder.HasOne<AdressenDb>(q=>q.Adressen).WithMany().HasForeignKey(q=>q.AdrID);
            // AdressenDb is referenced twice, so each reference has its own navigation. Adressen
            // uses AdrID and Adressen_VerwaltungAdrID uses VerwaltungAdrID. The KontenDb,
            // LieferbedingungenDb, DepotsDb and LandesbezeichnungenDb pairs below follow the same
            // pattern.
            builder.HasOne<AdressenDb>(q=>q.Adressen_VerwaltungAdrID).WithMany().HasForeignKey(q=>q.VerwaltungAdrID);
            builder.HasOne<KontenDb>(q=>q.Konten).WithMany().HasForeignKey(q=>q.KontoID);
            builder.HasOne<MwStKodesDb>(q=>q.MwStKodes).WithMany().HasForeignKey(q=>q.MwStID);
            builder.HasOne<WaehrungenDb>(q=>q.Waehrungen).WithMany().HasForeignKey(q=>q.WaehrID);
            builder.HasOne<ZahlungsartenDb>(q=>q.Zahlungsarten).WithMany().HasForeignKey(q=>q.ZartID);
            builder.HasOne<BankenDb>(q=>q.Banken).WithMany().HasForeignKey(q=>q.BankID);
            builder.HasOne<FraechterDb>(q=>q.Fraechter).WithMany().HasForeignKey(q=>q.FraID);
            // LiefRechnTraegerID points back to LIEFERANTEN itself, so one supplier row can
            // reference another. Lief770LiefArbeitgeberID and LiefIDStPar below do the same.
            // Loading Lieferanten_LiefRechnTraegerID with Include pulls in the referenced supplier
            // row, not the current one.
            builder.HasOne<LieferantenDb>(q=>q.Lieferanten_LiefRechnTraegerID).WithMany().HasForeignKey(q=>q.LiefRechnTraegerID);
            builder.HasOne<KontenDb>(q=>q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q=>q.AufwandsKontoID);
            builder.HasOne<VersandartenDb>(q=>q.Versandarten_VersartID).WithMany().HasForeignKey(q=>q.VersartID);
            builder.HasOne<VersandmittelDb>(q=>q.Versandmittel_VersmittelID).WithMany().HasForeignKey(q=>q.VersmittelID);
            builder.HasOne<PreisSchluesselDb>(q=>q.PreisSchluessel).WithMany().HasForeignKey(q=>q.PreisSchlID);
            builder.HasOne<LieferbedingungenDb>(q=>q.Lieferbedingungen).WithMany().HasForeignKey(q=>q.LiefBedID);
            // LiefBedID2 is the second reference to LieferbedingungenDb, next to LiefBedID. It
            // sits with the LiefBedWert2, LiefBedAnzahlKM2 and LiefBedAnzahlFahrtZeit2 columns
            // mapped above.
            builder.HasOne<LieferbedingungenDb>(q=>q.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey(q=>q.LiefBedID2);
            builder.HasOne<SteuergruppenDb>(q=>q.Steuergruppen).WithMany().HasForeignKey(q=>q.StGrpID);
            builder.HasOne<KostenebenenDb>(q=>q.Kostenebenen).WithMany().HasForeignKey(q=>q.KoeID);
            builder.HasOne<LieferantenDb>(q=>q.Lieferanten_Lief770LiefArbeitgeberID).WithMany().HasForeignKey(q=>q.Lief770LiefArbeitgeberID);
            builder.HasOne<DepotsDb>(q=>q.Depots).WithMany().HasForeignKey(q=>q.DepotID);
            builder.HasOne<LieferantenDb>(q=>q.Lieferanten_LiefIDStPar).WithMany().HasForeignKey(q=>q.LiefIDStPar);
            builder.HasOne<LandesbezeichnungenDb>(q=>q.Landesbezeichnungen_LandIDGesVertr).WithMany().HasForeignKey(q=>q.LandIDGesVertr);
            builder.HasOne<IntrastatgruppenDb>(q=>q.Intrastatgruppen).WithMany().HasForeignKey(q=>q.IntraGrpID);
            builder.HasOne<DepotsDb>(q=>q.Depots_LiefDepotID).WithMany().HasForeignKey(q=>q.LiefDepotID);
            builder.HasOne<LandesbezeichnungenDb>(q=>q.Landesbezeichnungen_Lief770GeburtsLandID).WithMany().HasForeignKey(q=>q.Lief770GeburtsLandID);
            // A supplier can reference a KundenDb row through KunIDVerknuepfung. As with the other
            // references, KundenDb gets no collection navigation back to suppliers here.
            builder.HasOne<KundenDb>(q=>q.Kunden_KunIDVerknuepfung).WithMany().HasForeignKey(q=>q.KunIDVerknuepfung);
            builder.HasOne<KontakteDb>(q=>q.Kontakte_KontaktIdStandard).WithMany().HasForeignKey(q=>q.KontaktIdStandard);
            // VertrID is the last foreign key set up here. BusPartID, also a 14-character Char
            // column, has no relationship declared in this method.
            builder.HasOne<VertreterDb>(q=>q.Vertreter).WithMany().HasForeignKey(q=>q.VertrID);
        }
    }
}
