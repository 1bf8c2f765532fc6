/*
 * Maps the KundenDb entity onto the KUNDEN table for EF Core. One Configure method names the table
 * and sets the primary key and how new key values are made. It gives the scalar properties their
 * column names, Oracle store types and length limits, then ties single-valued navigations to their
 * foreign-key properties. Most data columns carry a Kun prefix that the property names drop, while
 * the foreign-key IDs have no HasColumnName at all. UpdateCnt is marked as an
 * optimistic-concurrency token. EF Core reads these settings when it builds the model, not on each
 * query.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Holds no state. When this configuration is applied to a ModelBuilder, EF Core calls
    /// Configure with a builder scoped to KundenDb. What it sets becomes part of the model behind
    /// every query, insert and update on this entity.
    /// </summary>
    public class KundenDbConfiguration : IEntityTypeConfiguration<KundenDb>
    {
        /// <summary>
        /// Each Property call returns the builder for that property, so configuring a property
        /// twice would let the later call win for any facet set in both. The order of the scalar
        /// mappings does not change the model. The relationship calls at the end need every
        /// foreign-key property they name to exist on KundenDb.
        /// </summary>
        public void Configure(EntityTypeBuilder<KundenDb> builder)
        {
            // The table name is taken as written. Renaming it here changes the SQL for every
            // customer query, while the property-to-column mappings below stay the same.
            builder.ToTable("KUNDEN");

            // ID is the single-column primary key, and EF Core tracks entities by it. Attaching
            // two KundenDb instances with the same ID to one context fails instead of producing
            // two rows.
            builder.HasKey(q => q.ID);
            // The property is ID, but the column is KunID, a fixed-length 14-character field. EF
            // Core calls RadixNewIdValueGenerator when an entity is added to the context while ID
            // still holds its CLR default, which is null for a string. An ID assigned before Add
            // is kept as given.
            builder.Property(q => q.ID).HasColumnName("KunID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // Oracle's CHAR type is fixed-length and blank-pads shorter values. A two-character
            // value stored in this three-character column reads back with a trailing space, so
            // in-memory comparisons against unpadded strings do not match.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // AdrID has the same 14-character Char size as KunID and is the foreign key of the
            // Adressen navigation configured at the end. The other Char(14) IDs that get a HasOne
            // call below follow the same pattern.
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID, BankID, BnkGrpID, FraID, VersartID, VersmittelID, KzusAdrID,
            // ProjektKZusAdrID, MahnGruppenID and PreisSchlID get no HasOne call in this method.
            // Here they receive only a store type and a length, with no navigation or foreign-key
            // metadata.
            builder.Property(q => q.BankID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Vertrid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersmittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MahnGruppenID).HasColumnType("Char").HasMaxLength(14);
            // No column type is given, so the provider chooses the store type from the CLR type of
            // Nummer, and only the column name is mapped. No IsRequired call appears anywhere in
            // this method, so nullability for these columns follows the CLR types of the
            // properties.
            builder.Property(q => q.Nummer).HasColumnName("KunNummer");
            // Varchar2 columns store variable-length text with no blank padding, unlike the Char
            // IDs. The max length here caps Kuerzel at 20 characters.
            builder.Property(q => q.Kuerzel).HasColumnName("KunKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.LiefNummer).HasColumnName("KunLiefNummer").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.KundeSeit).HasColumnName("KunKundeSeit");
            builder.Property(q => q.Rechtsform).HasColumnName("KunRechtsform");
            builder.Property(q => q.Herkunft).HasColumnName("KunHerkunft");
            builder.Property(q => q.MwStBerechnung).HasColumnName("KunMwStBerechnung");
            // The six payment-stop columns form two parallel groups of Von, Bis and Ziel, each
            // fixed at four characters. Oracle blank-pads any shorter value, the same way as in
            // the Char ID columns.
            builder.Property(q => q.ZahlStop1Von).HasColumnName("KunZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop1Bis).HasColumnName("KunZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop1Ziel).HasColumnName("KunZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Von).HasColumnName("KunZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Bis).HasColumnName("KunZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Ziel).HasColumnName("KunZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
            // PreisSchlID keeps its property name and has no relationship here, unlike the
            // Kun-prefixed data columns around it. PreisSchlAnzeigeID further down is mapped the
            // same way.
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Kontonummer).HasColumnName("KunKontonummer").HasColumnType("Varchar2").HasMaxLength(16);
            // A single-character Char column. KontonummerCIN, ABC and Geburtsprovinz-style short
            // codes are sized to exactly the number of characters their column allows.
            builder.Property(q => q.KontonummerCIN).HasColumnName("KunKontonummerCIN").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.Kreditlimit).HasColumnName("KunKreditlimit");
            builder.Property(q => q.KreditlimitBemerkung).HasColumnName("KunKreditlimitBemerkung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.KreditlimitPruefen).HasColumnName("KunKreditlimitPruefen");
            builder.Property(q => q.RabatteAnzeigen).HasColumnName("KunRabatteAnzeigen");
            builder.Property(q => q.BesuchsZyklus).HasColumnName("KunBesuchsZyklus");
            // LiefBedID sits among its three Kun-prefixed companion columns but gets no
            // navigation. The same holds for LiefBedID2 and LiefBedIDAlternativ further down, each
            // of which has its own Wert, AnzahlKM and AnzahlFahrtZeit columns.
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert).HasColumnName("KunLiefBedWert");
            builder.Property(q => q.VerpackSpesen).HasColumnName("KunVerpackSpesen");
            builder.Property(q => q.LiefBedAnzahlKM).HasColumnName("KunLiefBedAnzahlKM");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit).HasColumnName("KunLiefBedAnzahlFahrtZeit");
            builder.Property(q => q.VerpackArt).HasColumnName("KunVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.SpesenBerech).HasColumnName("KunSpesenBerech");
            builder.Property(q => q.Rechnungskopien).HasColumnName("KunRechnungskopien");
            builder.Property(q => q.Lieferscheinkopien).HasColumnName("KunLieferscheinkopien");
            builder.Property(q => q.SammelRechn).HasColumnName("KunSammelRechn");
            builder.Property(q => q.FakturierPeriode).HasColumnName("KunFakturierPeriode");
            builder.Property(q => q.DokVorschlag).HasColumnName("KunDokVorschlag");
            builder.Property(q => q.PreisDruckLfs).HasColumnName("KunPreisDruckLfs");
            builder.Property(q => q.PreisInklusive).HasColumnName("KunPreisInklusive");
            builder.Property(q => q.VerkaufGesperrt).HasColumnName("KunVerkaufGesperrt");
            builder.Property(q => q.Restposten).HasColumnName("KunRestposten");
            builder.Property(q => q.NichtLieferbar).HasColumnName("KunNichtLieferbar");
            builder.Property(q => q.Mahnen).HasColumnName("KunMahnen");
            builder.Property(q => q.SonderMasse).HasColumnName("KunSonderMasse");
            builder.Property(q => q.Statistik).HasColumnName("KunStatistik");
            builder.Property(q => q.ABC).HasColumnName("KunABC").HasColumnType("Char").HasMaxLength(1);
            // 4000 is the largest length this method gives a Varchar2. Bemerkung, Zahlungsnotiz,
            // FidoKontrolleText and SalesAppInfoText share it, while the two macro columns use
            // Clob instead.
            builder.Property(q => q.Bemerkung).HasColumnName("KunBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.Gesperrt).HasColumnName("KunGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("KunInaktiv");
            // EF Core adds the original UpdateCnt value to the WHERE clause of each UPDATE and
            // DELETE it sends for this entity. If the row was changed in between and no row
            // matches, SaveChanges throws DbUpdateConcurrencyException. Nothing in this
            // configuration advances the value, so whatever saves the entity must change it for
            // later writers to detect a conflict.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser share the 14-character Char layout of the keys but have no
            // navigation here. Nothing in this method fills them.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RechnungsRabatt1).HasColumnName("KunRechnungsRabatt1");
            builder.Property(q => q.RechnungsRabatt2).HasColumnName("KunRechnungsRabatt2");
            builder.Property(q => q.RechnungsRabatt3).HasColumnName("KunRechnungsRabatt3");
            builder.Property(q => q.RechnungsRabatt4).HasColumnName("KunRechnungsRabatt4");
            builder.Property(q => q.RechnungsRabatt5).HasColumnName("KunRechnungsRabatt5");
            builder.Property(q => q.TeillieferungErlaubt).HasColumnName("KunTeillieferungErlaubt");
            builder.Property(q => q.MwstAufschub).HasColumnName("KunMwstAufschub");
            builder.Property(q => q.IBAN).HasColumnName("KunIBAN").HasColumnType("Varchar2").HasMaxLength(31);
            builder.Property(q => q.Zahlungsnotiz).HasColumnName("KunZahlungsnotiz").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.FidoBlockiert).HasColumnName("KunFidoBlockiert");
            builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZahlFixerTag).HasColumnName("KunZahlFixerTag");
            // VertrID2 to VertrID5 continue Vertrid, which is mapped above with a lowercase d.
            // Each gets its own navigation at the end, and VertrLabel to Vertr5Label follow below
            // as ten-character Char columns.
            builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID5).HasColumnType("Char").HasMaxLength(14);
            // There are five label columns, one per representative slot, each fixed at ten
            // characters and blank-padded by Oracle like the other Char columns.
            builder.Property(q => q.VertrLabel).HasColumnName("KunVertrLabel").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr2Label).HasColumnName("KunVertr2Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr3Label).HasColumnName("KunVertr3Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr4Label).HasColumnName("KunVertr4Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr5Label).HasColumnName("KunVertr5Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.KreditStart).HasColumnName("KunKreditStart");
            builder.Property(q => q.KreditEnde).HasColumnName("KunKreditEnde");
            builder.Property(q => q.ZahlDokUeberKunde).HasColumnName("KunZahlDokUeberKunde");
            builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert2).HasColumnName("KunLiefBedWert2");
            builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("KunLiefBedAnzahlKM2");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("KunLiefBedAnzahlFahrtZeit2");
            builder.Property(q => q.LeergutKautionen).HasColumnName("KunLeergutKautionen");
            builder.Property(q => q.EVRechnung).HasColumnName("KunEVRechnung");
            // Each EV flag in this method is paired with an EMail column of 500 Varchar2
            // characters. EVSDBEMail stands without a flag beside it, and EVRechnungUeberPEC is a
            // flag with no EMail column.
            builder.Property(q => q.EVRechnungEMail).HasColumnName("KunEVRechnungEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVMahnung).HasColumnName("KunEVMahnung");
            builder.Property(q => q.EVMahnungEMail).HasColumnName("KunEVMahnungEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVStatus).HasColumnName("KunEVStatus");
            builder.Property(q => q.EvDatum).HasColumnName("KunEvDatum");
            builder.Property(q => q.EVBezugsperson).HasColumnName("KunEVBezugsperson").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.EVAn).HasColumnName("KunEVAn");
            // KoeID is the foreign key of the Kostenebenen navigation at the end, whereas StGrpID
            // and BusPartID, mapped the same way, get no relationship.
            builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ExternKey).HasColumnName("KunExternKey").HasColumnType("Varchar2").HasMaxLength(25);
            builder.Property(q => q.Kondominium).HasColumnName("KunKondominium");
            builder.Property(q => q.KommissionierArt).HasColumnName("KunKommissionierArt");
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontrolleMindestVKPreis).HasColumnName("KunKontrolleMindestVKPreis");
            builder.Property(q => q.Zuschlag1).HasColumnName("KunZuschlag1");
            builder.Property(q => q.Zuschlag2).HasColumnName("KunZuschlag2");
            builder.Property(q => q.FakturierModus).HasColumnName("KunFakturierModus");
            builder.Property(q => q.FakturierModusLimit).HasColumnName("KunFakturierModusLimit");
            builder.Property(q => q.Geburtsdatum).HasColumnName("KunGeburtsdatum");
            builder.Property(q => q.ExportuerNummer).HasColumnName("KunExportuerNummer").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.ExportuerDatum).HasColumnName("KunExportuerDatum");
            builder.Property(q => q.ExportuerPosition).HasColumnName("KunExportuerPosition").HasColumnType("Varchar2").HasMaxLength(5);
            builder.Property(q => q.ExporteurGueltigBis).HasColumnName("KunExporteurGueltigBis");
            builder.Property(q => q.EVZahlungsdok).HasColumnName("KunEVZahlungsdok");
            builder.Property(q => q.EVZahlungsdokEMail).HasColumnName("KunEVZahlungsdokEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.CodiceSia).HasColumnName("KunCodiceSia").HasColumnType("Char").HasMaxLength(5);
            builder.Property(q => q.IntraLandZahlung).HasColumnName("KunIntraLandZahlung").HasColumnType("Char").HasMaxLength(2);
            builder.Property(q => q.KontrMinPreisBlockiert).HasColumnName("KunKontrMinPreisBlockiert");
            builder.Property(q => q.Nachname).HasColumnName("KunNachname").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Vorname).HasColumnName("KunVorname").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Geburtsort).HasColumnName("KunGeburtsort").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Geburtsprovinz).HasColumnName("KunGeburtsprovinz").HasColumnType("Char").HasMaxLength(2);
            builder.Property(q => q.EVSDBEMail).HasColumnName("KunEVSDBEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.KodeAlt).HasColumnName("KunKodeAlt").HasColumnType("Varchar2").HasMaxLength(30);
            // The name already begins with Kun, and there is no HasColumnName, so the column name
            // comes from EF Core's naming convention. The Kunden_KunIDStPar navigation at the end
            // links it to the key of its target row.
            builder.Property(q => q.KunIDStPar).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EVLieferAvis).HasColumnName("KunEVLieferAvis");
            builder.Property(q => q.EVLieferAvisEMail).HasColumnName("KunEVLieferAvisEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.LandIDGesVertr).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PriorID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AusschlussKunLiefListe).HasColumnName("KunAusschlussKunLiefListe");
            builder.Property(q => q.EintragKunLiefListe).HasColumnName("KunEintragKunLiefListe");
            builder.Property(q => q.ExporteurGueltigAb).HasColumnName("KunExporteurGueltigAb");
            builder.Property(q => q.OffenePosten).HasColumnName("KunOffenePosten");
            builder.Property(q => q.EVSalesApp).HasColumnName("KunEVSalesApp");
            builder.Property(q => q.EVSalesAppEMail).HasColumnName("KunEVSalesAppEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.OhneIstBesteuerung).HasColumnName("KunOhneIstBesteuerung");
            builder.Property(q => q.ZusatzRechRabatt).HasColumnName("KunZusatzRechRabatt");
            builder.Property(q => q.PreisSucheUeber).HasColumnName("KunPreisSucheUeber");
            builder.Property(q => q.ZusatzZeilenRabatt).HasColumnName("KunZusatzZeilenRabatt");
            builder.Property(q => q.MandatNummer).HasColumnName("KunMandatNummer").HasColumnType("Varchar2").HasMaxLength(35);
            builder.Property(q => q.MandatDatum).HasColumnName("KunMandatDatum");
            builder.Property(q => q.Mandat1Export).HasColumnName("KunMandat1Export");
            // KunHrchKunID1 to KunHrchKunID6, together with 7 to 10 further down, are ten separate
            // foreign keys, each with its own navigation at the end. HrchNumEbenen is an
            // independent column, and this configuration does not tie its value to how many of
            // these IDs are set.
            builder.Property(q => q.KunHrchKunID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID5).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID6).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HrchNumEbenen).HasColumnName("KunHrchNumEbenen");
            builder.Property(q => q.PreisSchlAnzeigeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RetourenErlaubt).HasColumnName("KunRetourenErlaubt");
            builder.Property(q => q.RetourenAbschlag).HasColumnName("KunRetourenAbschlag");
            builder.Property(q => q.VertrBesuchsZeiten).HasColumnName("KunVertrBesuchsZeiten").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.AnlieferZeiten).HasColumnName("KunAnlieferZeiten").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.OeffnungsZeiten).HasColumnName("KunOeffnungsZeiten").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.CodiceDestinario).HasColumnName("KunCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7);
            builder.Property(q => q.FidoKontrolle).HasColumnName("KunFidoKontrolle");
            builder.Property(q => q.FidoKontrolleText).HasColumnName("KunFidoKontrolleText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.RiferimentoAmministrazione).HasColumnName("KunRiferimentoAmministrazione").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.TransferDatumZeit).HasColumnName("KunTransferDatumZeit");
            // Adding a hierarchy level would take a column line here and a matching HasOne line at
            // the end. The two lists run in parallel and are kept in the same numeric order.
            builder.Property(q => q.KunHrchKunID7).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID8).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID9).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID10).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwstSplitPayment).HasColumnName("KunMwstSplitPayment");
            builder.Property(q => q.PreisNeuBerechFakt).HasColumnName("KunPreisNeuBerechFakt");
            builder.Property(q => q.PreisNeuBerechLadeliste).HasColumnName("KunPreisNeuBerechLadeliste");
            builder.Property(q => q.EVTicketsAktivitaten).HasColumnName("KunEVTicketsAktivitaten");
            builder.Property(q => q.EVTicketsAktivitatenEMail).HasColumnName("KunEVTicketsAktivitatenEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVRechnungUeberPEC).HasColumnName("KunEVRechnungUeberPEC");
            // KunGeburtsLandID, LiefIDVertrKunPr, KontaktIdStandard and LandIDGesVertr are
            // Char(14) IDs with no relationship configured in this method.
            builder.Property(q => q.KunGeburtsLandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefIDVertrKunPr).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CIG).HasColumnName("KunCIG").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.CUP).HasColumnName("KunCUP").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.FatturaPACausale).HasColumnName("KunFatturaPACausale");
            builder.Property(q => q.BnspktsysDatumstart).HasColumnName("KunBnspktsysDatumstart");
            builder.Property(q => q.SupportEMail).HasColumnName("KunSupportEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.VonStempelsteuerBefreit).HasColumnName("KunVonStempelsteuerBefreit");
            builder.Property(q => q.StempelsteuerAnlasten).HasColumnName("KunStempelsteuerAnlasten");
            builder.Property(q => q.FatturaPARabatteExpAls).HasColumnName("KunFatturaPARabatteExpAls");
            builder.Property(q => q.NummerExport).HasColumnName("KunNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
            builder.Property(q => q.MPSCode).HasColumnName("KunMPSCode").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedIDAlternativ).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert3).HasColumnName("KunLiefBedWert3");
            builder.Property(q => q.LiefBedAnzahlKM3).HasColumnName("KunLiefBedAnzahlKM3");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit3).HasColumnName("KunLiefBedAnzahlFahrtZeit3");
            builder.Property(q => q.Wiederverkaeufer).HasColumnName("KunWiederverkaeufer");
            builder.Property(q => q.SperreErstellenAngebot).HasColumnName("KunSperreErstellenAngebot");
            builder.Property(q => q.SperreErstellenAuftrag).HasColumnName("KunSperreErstellenAuftrag");
            builder.Property(q => q.SperreErstellenLadeliste).HasColumnName("KunSperreErstellenLadeliste");
            builder.Property(q => q.SperreErstellenLieferschein).HasColumnName("KunSperreErstellenLieferschein");
            builder.Property(q => q.SperreErstellenRechnung).HasColumnName("KunSperreErstellenRechnung");
            builder.Property(q => q.SperreErstellenKassenbeleg).HasColumnName("KunSperreErstellenKassenbeleg");
            builder.Property(q => q.SalesAppInfoText).HasColumnName("KunSalesAppInfoText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.CodiceDestinarioB2B).HasColumnName("KunCodiceDestinarioB2B").HasColumnType("Varchar2").HasMaxLength(7);
            builder.Property(q => q.CodiceDestinarioB2BPec).HasColumnName("KunCodiceDestinarioB2BPec").HasColumnType("Varchar2").HasMaxLength(256);
            builder.Property(q => q.ExportAufNummerFattEll).HasColumnName("KunExportAufNummerFattEll");
            builder.Property(q => q.ExportDatiContrattiFattEll).HasColumnName("KunExportDatiContrattiFattEll");
            builder.Property(q => q.FlagPreisDruckenBeruecksich).HasColumnName("KunFlagPreisDruckenBeruecksich");
            builder.Property(q => q.SperreErstellenTicket).HasColumnName("KunSperreErstellenTicket");
            builder.Property(q => q.AbfrageSucheSonderpreise).HasColumnName("KunAbfrageSucheSonderpreise");
            builder.Property(q => q.AgenziaEntrateRegistriert).HasColumnName("KunAgenziaEntrateRegistriert");
            // Clob holds text longer than the 4000-character Varchar2 limit used elsewhere, so no
            // HasMaxLength is set. HasColumnType comes before HasColumnName here, which gives the
            // same result as the reverse order used on the other lines.
            builder.Property(q => q.MacroExportFatturaPA).HasColumnType("Clob").HasColumnName("KunMacroExportFatturaPA");
            builder.Property(q => q.Assosoftware).HasColumnName("KunAssosoftware");
            builder.Property(q => q.AswArtCli).HasColumnName("KunAswArtCli");
            builder.Property(q => q.AswArtFor).HasColumnName("KunAswArtFor");
            builder.Property(q => q.AswCodEan).HasColumnName("KunAswCodEan");
            builder.Property(q => q.DetZeileUnglRechntExpFatPA).HasColumnName("KunDetZeileUnglRechntExpFatPA");
            builder.Property(q => q.LiefAdrAlsBewegungExpFatPA).HasColumnName("KunLiefAdrAlsBewegungExpFatPA");
            builder.Property(q => q.RifNormativoExpFatPA).HasColumnName("KunRifNormativoExpFatPA");
            builder.Property(q => q.AswLottSca).HasColumnName("KunAswLottSca");
            builder.Property(q => q.Aswkit).HasColumnName("KunAswkit");
            builder.Property(q => q.RabattGrundlage).HasColumnName("KunRabattGrundlage");
            builder.Property(q => q.FattElettBefreit).HasColumnName("KunFattElettBefreit");
            // Despite the ID suffix, this is mapped like a data column: it gets a Kun-prefixed
            // name, and the provider chooses the store type.
            builder.Property(q => q.CodiceDestAusZusAdrKunID).HasColumnName("KunCodiceDestAusZusAdrKunID");
            builder.Property(q => q.AswPromotion).HasColumnName("KunAswPromotion");
            builder.Property(q => q.AswSalesType).HasColumnName("KunAswSalesType");
            builder.Property(q => q.AswFiscalTreatment).HasColumnName("KunAswFiscalTreatment");
            // This ID-style property is Varchar2(50), not Char(14), and keeps its Kun-prefixed
            // property name, so it does not share the key layout.
            builder.Property(q => q.KunIDLottFiscale).HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.XRecLeitwegID).HasColumnName("KunXRecLeitwegID").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.XRecEMail).HasColumnName("KunXRecEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.CsRcCustomerName).HasColumnName("KunCsRcCustomerName").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.CsRcCustomerERPID).HasColumnName("KunCsRcCustomerERPID").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.AufZusammenfassen).HasColumnName("KunAufZusammenfassen");
            builder.Property(q => q.BusPartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EVSeriennummern).HasColumnName("KunEVSeriennummern");
            builder.Property(q => q.EVSeriennummernEMail).HasColumnName("KunEVSeriennummernEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVKundenVertraege).HasColumnName("KunEVKundenVertraege");
            builder.Property(q => q.EVKundenVertraegeEMail).HasColumnName("KunEVKundenVertraegeEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVStundenpakete).HasColumnName("KunEVStundenpakete");
            builder.Property(q => q.EVStundenpaketeEMail).HasColumnName("KunEVStundenpaketeEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EVAngebote).HasColumnName("KunEVAngebote");
            builder.Property(q => q.EVAngeboteEMail).HasColumnName("KunEVAngeboteEMail").HasColumnType("Varchar2").HasMaxLength(500);
            // The second Clob column, mapped the same way as the FatturaPA macro, with no length
            // limit.
            builder.Property(q => q.MacroExportXRechnung).HasColumnType("Clob").HasColumnName("KunMacroExportXRechnung");

            // Each HasOne followed by WithMany() with no argument makes a one-way many-to-one
            // link: the customer row points to one related row, and the target gets no collection
            // back. Naming the foreign-key property on every line fixes which column backs which
            // navigation, which convention cannot decide when several navigations share a target
            // type. This block holds 25 such links.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            // VerwaltungAdrID has its own navigation, separate from Adressen, so both related rows
            // can be loaded for the same customer, each through its own join.
            builder.HasOne(q => q.Adressen_VerwaltungAdrID).WithMany().HasForeignKey(q => q.VerwaltungAdrID);
            builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
            builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
            builder.HasOne(q => q.Zahlungsarten).WithMany().HasForeignKey(q => q.ZartID);
            // This is the first of five representative links. Together with VertrID2 to VertrID5
            // below, they are five distinct relationships rather than one collection, so each slot
            // is loaded by its own Include.
            builder.HasOne(q => q.Vertreter_Vertrid).WithMany().HasForeignKey(q => q.Vertrid);
            // The navigation is named after the foreign key it uses, as are the KunIDStPar and
            // hierarchy navigations. That keeps the many links that share a prefix
            // distinguishable.
            builder.HasOne(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID);
            builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
            // KontoID and ErloesKontoID each back their own navigation, Konten and
            // Konten_ErloesKontoID, so each column is loaded through its own join.
            builder.HasOne(q => q.Konten_ErloesKontoID).WithMany().HasForeignKey(q => q.ErloesKontoID);
            builder.HasOne(q => q.Vertreter_VertrID2).WithMany().HasForeignKey(q => q.VertrID2);
            builder.HasOne(q => q.Vertreter_VertrID3).WithMany().HasForeignKey(q => q.VertrID3);
            builder.HasOne(q => q.Vertreter_VertrID4).WithMany().HasForeignKey(q => q.VertrID4);
            builder.HasOne(q => q.Vertreter_VertrID5).WithMany().HasForeignKey(q => q.VertrID5);
            // KoeID is the only cost-related foreign key given a relationship here, through
            // Kostenebenen.
            builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
            builder.HasOne(q => q.Kunden_KunIDStPar).WithMany().HasForeignKey(q => q.KunIDStPar);
            // There are ten hierarchy navigations, one per KunHrchKunID column. Loading all of
            // them with Include adds one join per level to the query.
            builder.HasOne(q => q.Kunden_KunHrchKunID1).WithMany().HasForeignKey(q => q.KunHrchKunID1);
            builder.HasOne(q => q.Kunden_KunHrchKunID2).WithMany().HasForeignKey(q => q.KunHrchKunID2);
            builder.HasOne(q => q.Kunden_KunHrchKunID3).WithMany().HasForeignKey(q => q.KunHrchKunID3);
            builder.HasOne(q => q.Kunden_KunHrchKunID4).WithMany().HasForeignKey(q => q.KunHrchKunID4);
            builder.HasOne(q => q.Kunden_KunHrchKunID5).WithMany().HasForeignKey(q => q.KunHrchKunID5);
            builder.HasOne(q => q.Kunden_KunHrchKunID6).WithMany().HasForeignKey(q => q.KunHrchKunID6);
            builder.HasOne(q => q.Kunden_KunHrchKunID7).WithMany().HasForeignKey(q => q.KunHrchKunID7);
            builder.HasOne(q => q.Kunden_KunHrchKunID8).WithMany().HasForeignKey(q => q.KunHrchKunID8);
            builder.HasOne(q => q.Kunden_KunHrchKunID9).WithMany().HasForeignKey(q => q.KunHrchKunID9);
            // None of these relationships calls OnDelete, so each uses EF Core's default delete
            // behavior for its requiredness. That requiredness comes from whether the foreign-key
            // property is nullable, because no IsRequired call is made.
            builder.HasOne(q => q.Kunden_KunHrchKunID10).WithMany().HasForeignKey(q => q.KunHrchKunID10);
        }
    }
}
