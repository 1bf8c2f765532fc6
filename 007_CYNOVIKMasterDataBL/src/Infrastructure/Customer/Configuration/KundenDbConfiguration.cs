/*
 * Maps KundenDb onto the KUNDEN table for Entity Framework Core. The single Configure method sets
 * the table, the primary key and a client-side generator for it, and a column name, store type and
 * width for most scalar properties. It then wires the entity's navigations to their foreign-key
 * columns as one-way relationships. EF Core calls Configure while it builds the model, and the
 * resulting mapping governs how every KundenDb row is read and written. Char, Varchar2 and Clob
 * are Oracle store type names, so the widths given here have to agree with that schema and not
 * only with the CLR types.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration
{
    /// <summary>
    /// Stateless, so one instance can be applied to any number of model builds. Its settings take
    /// effect only once it is applied to a ModelBuilder, directly or through an assembly scan.
    /// </summary>
    public class KundenDbConfiguration : IEntityTypeConfiguration<KundenDb>
    {
        /// <summary>
        /// Each call sets a different aspect of the builder, so reordering them would not change
        /// the model; a second call on the same aspect would override the first. The scalar
        /// mappings come before the relationships, and a foreign-key property keeps the type and
        /// width given above. Any public property of KundenDb not named here is left to EF Core's
        /// conventions: the property name becomes the column name, and the provider picks a store
        /// type from the CLR type.
        /// </summary>
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<KundenDb> builder)
        {
            // No schema is passed, so the model's default schema, if one is set, applies to
            // KUNDEN.
            builder.ToTable("KUNDEN");
            // ID alone is the primary key, so Find, identity resolution and change tracking
            // compare only this value. One context can never track two KundenDb instances with the
            // same ID at once; trying to do so throws.
            builder.HasKey(q => q.ID);
            // KunID is a fixed-width Char(14) key, and the generator fills it on the client. EF
            // Core asks RadixNewIdValueGenerator for a value when a KundenDb starts being tracked
            // as Added while ID still holds its CLR default. An ID the caller has already set is
            // kept. A single generator instance is created for this property and reused for every
            // added customer, and the type needs a parameterless constructor. Because CHAR is
            // fixed width, a value shorter than 14 characters is stored blank-padded.
            builder.Property(q => q.ID).HasColumnName("KunID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is 3 wide, unlike the 14-wide ID columns that follow. None of these ID
            // properties gets HasColumnName, so each column is named exactly like its property.
            // The Kun prefix appears only where HasColumnName adds it.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Only some of these ID columns get a relationship at the end of Configure. BankID,
            // BnkGrpID, KontoID, ErloesKontoID, KzusAdrID and ProjektKZusAdrID get none, so this
            // method maps them as plain Char(14) columns with no navigation attached.
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BankID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
            // Vertrid ends in a lower-case id, unlike VertrID2 to VertrID5. Since the column name
            // follows the property spelling, renaming the property also renames the column.
            builder.Property(q => q.Vertrid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersmittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MahnGruppenID).HasColumnType("Char").HasMaxLength(14);
            // The data columns start here. From this point most properties get an explicit
            // Kun-prefixed column name, while the ID properties keep their own names. Nummer and
            // other entries that set only a column name get whatever store type the provider
            // chooses for their CLR type.
            builder.Property(q => q.Nummer).HasColumnName("KunNummer");
            // Varchar2 columns are variable width, unlike the Char ones. EF Core uses the maximum
            // length as model metadata for schema and parameter sizing but does not reject a
            // longer string on save. The database is what enforces the 20 here.
            builder.Property(q => q.Kuerzel).HasColumnName("KunKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.LiefNummer).HasColumnName("KunLiefNummer").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.KundeSeit).HasColumnName("KunKundeSeit");
            builder.Property(q => q.Rechtsform).HasColumnName("KunRechtsform");
            builder.Property(q => q.Herkunft).HasColumnName("KunHerkunft");
            builder.Property(q => q.MwStBerechnung).HasColumnName("KunMwStBerechnung");
            // The six ZahlStop columns form two groups of Von, Bis and Ziel, each fixed Char(4).
            // The mapping gives no format for those four characters, and a shorter value comes
            // back blank-padded to four.
            builder.Property(q => q.ZahlStop1Von).HasColumnName("KunZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop1Bis).HasColumnName("KunZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop1Ziel).HasColumnName("KunZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Von).HasColumnName("KunZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Bis).HasColumnName("KunZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.ZahlStop2Ziel).HasColumnName("KunZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Kontonummer).HasColumnName("KunKontonummer").HasColumnType("Varchar2").HasMaxLength(16);
            builder.Property(q => q.KontonummerCIN).HasColumnName("KunKontonummerCIN").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.Kreditlimit).HasColumnName("KunKreditlimit");
            builder.Property(q => q.KreditlimitBemerkung).HasColumnName("KunKreditlimitBemerkung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.KreditlimitPruefen).HasColumnName("KunKreditlimitPruefen");
            builder.Property(q => q.RabatteAnzeigen).HasColumnName("KunRabatteAnzeigen");
            builder.Property(q => q.BesuchsZyklus).HasColumnName("KunBesuchsZyklus");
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
            // Bemerkung, Zahlungsnotiz, FidoKontrolleText and SalesAppInfoText are the widest
            // Varchar2 columns here, at 4000. MacroExportFatturaPA is the only column mapped to
            // Clob, and it has no maximum length.
            builder.Property(q => q.Bemerkung).HasColumnName("KunBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.Gesperrt).HasColumnName("KunGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("KunInaktiv");
            // UpdateCnt is a concurrency token. EF Core adds its original value to the WHERE
            // clause of each UPDATE and DELETE it sends for a customer. If another writer changed
            // UpdateCnt in between, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException instead of overwriting. This setting does not make EF
            // Core change the value; the UPDATE writes whatever UpdateCnt the entity holds.
            // Example: two contexts load UpdateCnt 5 and the first saves 6. The second's update
            // still filters on 5, affects zero rows and fails.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser use the same Char(14) width as the ID columns. They have
            // no column name override, so their columns carry the property names.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // The five RechnungsRabatt columns are mapped one by one with only a name. Their store
            // type comes from the CLR type, and nothing here relates one to another.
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
            // VertrID2 to VertrID5 each get their own navigation at the end, next to
            // Vertreter_Vertrid. The Char(10) label columns below are plain text and are not tied
            // to those keys in this mapping.
            builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID5).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrLabel).HasColumnName("KunVertrLabel").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr2Label).HasColumnName("KunVertr2Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr3Label).HasColumnName("KunVertr3Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr4Label).HasColumnName("KunVertr4Label").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Vertr5Label).HasColumnName("KunVertr5Label").HasColumnType("Char").HasMaxLength(10);
            // KreditStart and KreditEnde are independent columns. The mapping imposes no order
            // between them.
            builder.Property(q => q.KreditStart).HasColumnName("KunKreditStart");
            builder.Property(q => q.KreditEnde).HasColumnName("KunKreditEnde");
            builder.Property(q => q.ZahlDokUeberKunde).HasColumnName("KunZahlDokUeberKunde");
            // The LiefBed values come in groups of an ID with Wert, AnzahlKM and AnzahlFahrtZeit
            // columns. This is the second group, keyed by LiefBedID2, after LiefBedID with its
            // unnumbered columns.
            builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert2).HasColumnName("KunLiefBedWert2");
            builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("KunLiefBedAnzahlKM2");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("KunLiefBedAnzahlFahrtZeit2");
            builder.Property(q => q.LeergutKautionen).HasColumnName("KunLeergutKautionen");
            // EV settings come in pairs of a value column and a Varchar2(200) EMail column, here
            // and further down. Examples are EVRechnung with EVRechnungEMail and EVMahnung with
            // EVMahnungEMail. The mapping enforces no dependency between the two halves of a pair.
            builder.Property(q => q.EVRechnung).HasColumnName("KunEVRechnung");
            builder.Property(q => q.EVRechnungEMail).HasColumnName("KunEVRechnungEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVMahnung).HasColumnName("KunEVMahnung");
            builder.Property(q => q.EVMahnungEMail).HasColumnName("KunEVMahnungEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVStatus).HasColumnName("KunEVStatus");
            builder.Property(q => q.EvDatum).HasColumnName("KunEvDatum");
            builder.Property(q => q.EVBezugsperson).HasColumnName("KunEVBezugsperson").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.EVAn).HasColumnName("KunEVAn");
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
            builder.Property(q => q.EVZahlungsdokEMail).HasColumnName("KunEVZahlungsdokEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.CodiceSia).HasColumnName("KunCodiceSia").HasColumnType("Char").HasMaxLength(5);
            builder.Property(q => q.IntraLandZahlung).HasColumnName("KunIntraLandZahlung").HasColumnType("Char").HasMaxLength(2);
            builder.Property(q => q.KontrMinPreisBlockiert).HasColumnName("KunKontrMinPreisBlockiert");
            builder.Property(q => q.Nachname).HasColumnName("KunNachname").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Vorname).HasColumnName("KunVorname").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Geburtsort).HasColumnName("KunGeburtsort").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Geburtsprovinz).HasColumnName("KunGeburtsprovinz").HasColumnType("Char").HasMaxLength(2);
            builder.Property(q => q.EVSDBEMail).HasColumnName("KunEVSDBEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.KodeAlt).HasColumnName("KunKodeAlt").HasColumnType("Varchar2").HasMaxLength(30);
            // KunIDStPar already starts with Kun, so no column name is set and its column is
            // called KunIDStPar. Its navigation Kunden_KunIDStPar is configured at the end.
            builder.Property(q => q.KunIDStPar).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EVLieferAvis).HasColumnName("KunEVLieferAvis");
            builder.Property(q => q.EVLieferAvisEMail).HasColumnName("KunEVLieferAvisEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.LandIDGesVertr).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PriorID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AusschlussKunLiefListe).HasColumnName("KunAusschlussKunLiefListe");
            builder.Property(q => q.EintragKunLiefListe).HasColumnName("KunEintragKunLiefListe");
            builder.Property(q => q.ExporteurGueltigAb).HasColumnName("KunExporteurGueltigAb");
            builder.Property(q => q.OffenePosten).HasColumnName("KunOffenePosten");
            builder.Property(q => q.EVSalesApp).HasColumnName("KunEVSalesApp");
            builder.Property(q => q.EVSalesAppEMail).HasColumnName("KunEVSalesAppEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.OhneIstBesteuerung).HasColumnName("KunOhneIstBesteuerung");
            builder.Property(q => q.ZusatzRechRabatt).HasColumnName("KunZusatzRechRabatt");
            builder.Property(q => q.PreisSucheUeber).HasColumnName("KunPreisSucheUeber");
            builder.Property(q => q.ZusatzZeilenRabatt).HasColumnName("KunZusatzZeilenRabatt");
            builder.Property(q => q.MandatNummer).HasColumnName("KunMandatNummer").HasColumnType("Varchar2").HasMaxLength(35);
            builder.Property(q => q.MandatDatum).HasColumnName("KunMandatDatum");
            builder.Property(q => q.Mandat1Export).HasColumnName("KunMandat1Export");
            // The hierarchy keys are split: KunHrchKunID1 to KunHrchKunID6 come here and
            // KunHrchKunID7 to KunHrchKunID10 further down. Each is Char(14) and gets its own
            // navigation at the end. HrchNumEbenen is a separate column, and nothing in the
            // mapping ties its value to how many of the ten keys are filled.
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
            // These continue the hierarchy keys with 7 to 10, in the same pattern of one Char(14)
            // column and one navigation per key.
            builder.Property(q => q.KunHrchKunID7).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID8).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID9).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunHrchKunID10).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwstSplitPayment).HasColumnName("KunMwstSplitPayment");
            builder.Property(q => q.PreisNeuBerechFakt).HasColumnName("KunPreisNeuBerechFakt");
            builder.Property(q => q.PreisNeuBerechLadeliste).HasColumnName("KunPreisNeuBerechLadeliste");
            builder.Property(q => q.EVTicketsAktivitaten).HasColumnName("KunEVTicketsAktivitaten");
            builder.Property(q => q.EVTicketsAktivitatenEMail).HasColumnName("KunEVTicketsAktivitatenEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVRechnungUeberPEC).HasColumnName("KunEVRechnungUeberPEC");
            // KunGeburtsLandID is linked to Landesbezeichnungen_KunGeburtsLandID at the end.
            // LiefIDVertrKunPr on the next line gets no relationship here.
            builder.Property(q => q.KunGeburtsLandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefIDVertrKunPr).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CIG).HasColumnName("KunCIG").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.CUP).HasColumnName("KunCUP").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.FatturaPACausale).HasColumnName("KunFatturaPACausale");
            builder.Property(q => q.BnspktsysDatumstart).HasColumnName("KunBnspktsysDatumstart");
            builder.Property(q => q.SupportEMail).HasColumnName("KunSupportEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.VonStempelsteuerBefreit).HasColumnName("KunVonStempelsteuerBefreit");
            builder.Property(q => q.StempelsteuerAnlasten).HasColumnName("KunStempelsteuerAnlasten");
            builder.Property(q => q.FatturaPARabatteExpAls).HasColumnName("KunFatturaPARabatteExpAls");
            builder.Property(q => q.NummerExport).HasColumnName("KunNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
            builder.Property(q => q.MPSCode).HasColumnName("KunMPSCode").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);
            // This is the third LiefBed group. Its value columns end in 3, but its ID is
            // LiefBedIDAlternativ rather than LiefBedID3, and its navigation is
            // Lieferbedingungen_LiefBedIDAlternativ. KontaktIdStandard on the line above has no
            // relationship in this method.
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
            // Clob is mapped without a maximum length, so this column is the one place in KUNDEN
            // where text longer than a Varchar2 column can be stored.
            builder.Property(q => q.MacroExportFatturaPA).HasColumnName("KunMacroExportFatturaPA").HasColumnType("Clob");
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
            // CodiceDestAusZusAdrKunID ends in KunID, but unlike the Char(14) keys it gets a
            // Kun-prefixed column name and no store type. No relationship is configured for it, so
            // it is an ordinary column in this model.
            builder.Property(q => q.CodiceDestAusZusAdrKunID).HasColumnName("KunCodiceDestAusZusAdrKunID");
            builder.Property(q => q.AswPromotion).HasColumnName("KunAswPromotion");
            builder.Property(q => q.AswSalesType).HasColumnName("KunAswSalesType");
            builder.Property(q => q.AswFiscalTreatment).HasColumnName("KunAswFiscalTreatment");
            // KunIDLottFiscale starts with KunID, but it is Varchar2(50) rather than Char(14) and
            // keeps its property name as column name. It is not one of the navigation keys below.
            builder.Property(q => q.KunIDLottFiscale).HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.XRecLeitwegID).HasColumnName("KunXRecLeitwegID").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.XRecEMail).HasColumnName("KunXRecEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.CsRcCustomerName).HasColumnName("KunCsRcCustomerName").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.CsRcCustomerERPID).HasColumnName("KunCsRcCustomerERPID").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.AufZusammenfassen).HasColumnName("KunAufZusammenfassen");
            // BusPartID, like PriorID and PreisSchlAnzeigeID above, is a Char(14) ID with no
            // relationship configured in this method.
            builder.Property(q => q.BusPartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EVSeriennummern).HasColumnName("KunEVSeriennummern");
            builder.Property(q => q.EVSeriennummernEMail).HasColumnName("KunEVSeriennummernEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVKundenVertraege).HasColumnName("KunEVKundenVertraege");
            builder.Property(q => q.EVKundenVertraegeEMail).HasColumnName("KunEVKundenVertraegeEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVStundenpakete).HasColumnName("KunEVStundenpakete");
            builder.Property(q => q.EVStundenpaketeEMail).HasColumnName("KunEVStundenpaketeEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EVAngebote).HasColumnName("KunEVAngebote");
            builder.Property(q => q.EVAngeboteEMail).HasColumnName("KunEVAngeboteEMail").HasColumnType("Varchar2").HasMaxLength(200);

            // Each relationship uses HasOne with a navigation on KundenDb and WithMany with no
            // argument, so the other side has no collection back to customers. No OnDelete is
            // given, so EF Core's defaults apply: cascade for a required relationship, and
            // ClientSetNull for an optional one. With ClientSetNull, tracked dependents get their
            // key set to null. Whether a relationship is required follows from the nullability of
            // its foreign-key property, because IsRequired is never called.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            // Adressen and Adressen_VerwaltungAdrID are separate relationships. The explicit
            // HasForeignKey is what pairs AdrID with the first navigation and VerwaltungAdrID with
            // the second. Without it, EF Core could not match several navigations to their columns
            // by convention.
            builder.HasOne(q => q.Adressen_VerwaltungAdrID).WithMany().HasForeignKey(q => q.VerwaltungAdrID);
            builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
            builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
            builder.HasOne(q => q.Zahlungsarten).WithMany().HasForeignKey(q => q.ZartID);
            builder.HasOne(q => q.Fraechter).WithMany().HasForeignKey(q => q.FraID);
            builder.HasOne(q => q.Vertreter_Vertrid).WithMany().HasForeignKey(q => q.Vertrid);
            // Kunden_KunRechnTraegerID is tied to KunRechnTraegerID. Like every navigation here,
            // it has no inverse collection on its target.
            builder.HasOne(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID);
            builder.HasOne(q => q.Versandarten_VersartID).WithMany().HasForeignKey(q => q.VersartID);
            builder.HasOne(q => q.Versandmittel_VersmittelID).WithMany().HasForeignKey(q => q.VersmittelID);
            // MahnGruppenID is the foreign key for KundenMahngruppen, and LiefBedID on the next
            // line is the foreign key for Lieferbedingungen. Their navigation names do not repeat
            // the column names, unlike most of the navigations that follow.
            builder.HasOne(q => q.KundenMahngruppen).WithMany().HasForeignKey(q => q.MahnGruppenID);
            builder.HasOne(q => q.Lieferbedingungen).WithMany().HasForeignKey(q => q.LiefBedID);
            // Vertreter_VertrID2 to Vertreter_VertrID5 each get their own foreign key, so a
            // customer holds up to five independent links plus Vertreter_Vertrid. Clearing one key
            // affects only its own navigation.
            builder.HasOne(q => q.Vertreter_VertrID2).WithMany().HasForeignKey(q => q.VertrID2);
            builder.HasOne(q => q.Vertreter_VertrID3).WithMany().HasForeignKey(q => q.VertrID3);
            builder.HasOne(q => q.Vertreter_VertrID4).WithMany().HasForeignKey(q => q.VertrID4);
            builder.HasOne(q => q.Vertreter_VertrID5).WithMany().HasForeignKey(q => q.VertrID5);
            builder.HasOne(q => q.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey(q => q.LiefBedID2);
            builder.HasOne(q => q.Steuergruppen).WithMany().HasForeignKey(q => q.StGrpID);
            // Kunden_KunIDStPar uses KunIDStPar as its key. It is configured in the same one-way
            // form as the hierarchy links that follow.
            builder.HasOne(q => q.Kunden_KunIDStPar).WithMany().HasForeignKey(q => q.KunIDStPar);
            builder.HasOne(q => q.Landesbezeichnungen_LandIDGesVertr).WithMany().HasForeignKey(q => q.LandIDGesVertr);
            // Each of the ten hierarchy keys becomes its own relationship, numbered to match its
            // column. Adding an eleventh level would need a new property, a Char(14) mapping above
            // and another HasOne line here.
            builder.HasOne(q => q.Kunden_KunHrchKunID1).WithMany().HasForeignKey(q => q.KunHrchKunID1);
            builder.HasOne(q => q.Kunden_KunHrchKunID2).WithMany().HasForeignKey(q => q.KunHrchKunID2);
            builder.HasOne(q => q.Kunden_KunHrchKunID3).WithMany().HasForeignKey(q => q.KunHrchKunID3);
            builder.HasOne(q => q.Kunden_KunHrchKunID4).WithMany().HasForeignKey(q => q.KunHrchKunID4);
            builder.HasOne(q => q.Kunden_KunHrchKunID5).WithMany().HasForeignKey(q => q.KunHrchKunID5);
            builder.HasOne(q => q.Kunden_KunHrchKunID6).WithMany().HasForeignKey(q => q.KunHrchKunID6);
            builder.HasOne(q => q.Kunden_KunHrchKunID7).WithMany().HasForeignKey(q => q.KunHrchKunID7);
            builder.HasOne(q => q.Kunden_KunHrchKunID8).WithMany().HasForeignKey(q => q.KunHrchKunID8);
            builder.HasOne(q => q.Kunden_KunHrchKunID9).WithMany().HasForeignKey(q => q.KunHrchKunID9);
            builder.HasOne(q => q.Kunden_KunHrchKunID10).WithMany().HasForeignKey(q => q.KunHrchKunID10);
            // Landesbezeichnungen_KunGeburtsLandID and Landesbezeichnungen_LandIDGesVertr are
            // separate relationships, each pinned to its own key column by HasForeignKey.
            builder.HasOne(q => q.Landesbezeichnungen_KunGeburtsLandID).WithMany().HasForeignKey(q => q.KunGeburtsLandID);
            // This is the last relationship, for the third LiefBed group. The ID columns with no
            // HasOne line in this method stay plain columns in this model.
            builder.HasOne(q => q.Lieferbedingungen_LiefBedIDAlternativ).WithMany().HasForeignKey(q => q.LiefBedIDAlternativ);
        }
    }
}
