/*
 * Maps the KundenDb entity onto the KUNDEN table for Entity Framework Core. The mapping sets the
 * table, the primary key and how new keys are generated. For each scalar property it sets the
 * column name, store type and length, and it marks one optimistic-concurrency token. It also
 * declares the many-to-one links from a customer row to addresses, tax codes, currencies,
 * representatives, delivery terms, accounts, other customers and further lookup rows. All of it
 * happens inside the single Configure method, which only records metadata on the builder and runs
 * no query or save. Once the configuration is applied to a ModelBuilder, every query, insert,
 * update and delete of KundenDb follows this mapping.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;KundenDb&gt; keeps the whole customer mapping in one
/// class that a model builder can apply with ApplyConfiguration or find by assembly scan. Fluent
/// settings made here take precedence over data annotations on the same KundenDb properties.
/// </summary>
public class KundenDbConfiguration : IEntityTypeConfiguration<KundenDb>
{
    /// <summary>
    /// Each call on the builder adds to or overrides model metadata for KundenDb. When the same
    /// facet of a property is set twice, the later call wins. Otherwise the order of the Property
    /// lines has no effect; the relationships only need their foreign-key properties to exist on
    /// the entity.
    /// </summary>
    public void Configure(EntityTypeBuilder<KundenDb> builder)
    {
        // The table name is given explicitly, so it does not come from the DbSet or class name by
        // convention.
        builder.ToTable("KUNDEN");
        // ID is the sole primary key. All twelve self-references below point at this key:
        // KunRechnTraegerID, KunIDStPar and the ten hierarchy slots. Their Char(14) width
        // therefore has to stay in step with this column.
        builder.HasKey(x => x.ID);
        // ID maps to column KunID as fixed-width Char of 14. HasValueGenerator attaches
        // RadixNewIdValueGenerator. EF Core calls it when a KundenDb is added to the context while
        // ID still holds its CLR default, so callers normally leave ID unset on insert. An ID the
        // caller sets itself is kept and the generator is not asked.
        builder.Property(x => x.ID).HasColumnName("KunID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // A property with no HasColumnName, such as FirmaID, keeps the column name that EF Core's
        // conventions give it, normally the property name. Most business fields below are renamed
        // instead to a Kun-prefixed column. FirmaID is Char(3) rather than Char(14), and this
        // method declares no relationship for it.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // AdrID and VerwaltungAdrID both point at AdressenDb. Because they share a target type,
        // each has its own navigation and explicit foreign key at the end of Configure; convention
        // alone could not tell the two apart.
        builder.Property(x => x.AdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);
        // A property given only a column name, like Nummer, takes its store type from the
        // provider's default mapping for its CLR type. Changing the C# type of such a property
        // therefore changes the column type the model expects.
        builder.Property(x => x.Nummer).HasColumnName("KunNummer");
        // Varchar2 is Oracle's variable-length string type. The length is recorded in the model,
        // and EF Core does not truncate longer strings. A value too long for the real column fails
        // in the database when SaveChanges runs.
        builder.Property(x => x.Kuerzel).HasColumnName("KunKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(x => x.LiefNummer).HasColumnName("KunLiefNummer").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(x => x.KundeSeit).HasColumnName("KunKundeSeit");
        builder.Property(x => x.Rechtsform).HasColumnName("KunRechtsform");
        builder.Property(x => x.Herkunft).HasColumnName("KunHerkunft");
        builder.Property(x => x.MwStBerechnung).HasColumnName("KunMwStBerechnung");
        // MwStID, WaehrID and ZartID are the foreign keys of the MwStKodes, Waehrungen and
        // Zahlungsarten relationships at the end of Configure.
        builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZartID).HasColumnType("Char").HasMaxLength(14);
        // The six ZahlStop columns share one fixed width of four characters, in two groups of Von,
        // Bis and Ziel numbered 1 and 2. Oracle pads a shorter CHAR value with trailing spaces. A
        // two-character value therefore reads back as four characters.
        builder.Property(x => x.ZahlStop1Von).HasColumnName("KunZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(x => x.ZahlStop1Bis).HasColumnName("KunZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
        builder.Property(x => x.ZahlStop1Ziel).HasColumnName("KunZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
        builder.Property(x => x.ZahlStop2Von).HasColumnName("KunZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(x => x.ZahlStop2Bis).HasColumnName("KunZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
        builder.Property(x => x.ZahlStop2Ziel).HasColumnName("KunZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
        // BankID is the foreign key of the Banken relationship. BnkGrpID below it gets only a type
        // and length, with no relationship in this method.
        builder.Property(x => x.BankID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
        // FraID links to FraechterDb and PreisSchlID to PreisSchluesselDb. The latter is one of
        // two keys into PreisSchluesselDb, next to PreisSchlAnzeigeID further down.
        builder.Property(x => x.FraID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Kontonummer).HasColumnName("KunKontonummer").HasColumnType("Varchar2").HasMaxLength(16);
        builder.Property(x => x.KontonummerCIN).HasColumnName("KunKontonummerCIN").HasColumnType("Char").HasMaxLength(1);
        builder.Property(x => x.Kreditlimit).HasColumnName("KunKreditlimit");
        builder.Property(x => x.KreditlimitBemerkung).HasColumnName("KunKreditlimitBemerkung").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.KreditlimitPruefen).HasColumnName("KunKreditlimitPruefen");
        builder.Property(x => x.RabatteAnzeigen).HasColumnName("KunRabatteAnzeigen");
        // The property spelled Vertrid is the foreign key of the Vertreter_Vertrid navigation.
        // VertrID2 to VertrID5 further down use the same Char(14) pattern, so VertreterDb is the
        // target of five separate relationships.
        builder.Property(x => x.Vertrid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BesuchsZyklus).HasColumnName("KunBesuchsZyklus");
        // LiefBedID is one of three keys into LieferbedingungenDb, together with LiefBedID2 and
        // LiefBedIDAlternativ. The Wert, AnzahlKM and AnzahlFahrtZeit columns appear three times:
        // without suffix here, with suffix 2 and with suffix 3 further down.
        builder.Property(x => x.LiefBedID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefBedWert).HasColumnName("KunLiefBedWert");
        builder.Property(x => x.VerpackSpesen).HasColumnName("KunVerpackSpesen");
        builder.Property(x => x.LiefBedAnzahlKM).HasColumnName("KunLiefBedAnzahlKM");
        builder.Property(x => x.LiefBedAnzahlFahrtZeit).HasColumnName("KunLiefBedAnzahlFahrtZeit");
        builder.Property(x => x.VerpackArt).HasColumnName("KunVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.SpesenBerech).HasColumnName("KunSpesenBerech");
        // KunRechnTraegerID keeps its property name as column name and points back into KUNDEN
        // through the Kunden_KunRechnTraegerID navigation. One customer row can thus refer to
        // another.
        builder.Property(x => x.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
        // KontoID and ErloesKontoID both target KontenDb and are kept apart only by their separate
        // navigations and explicit foreign keys.
        builder.Property(x => x.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
        // VersartID and VersmittelID are the foreign keys of the Versandarten_VersartID and
        // Versandmittel_VersmittelID relationships.
        builder.Property(x => x.VersartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VersmittelID).HasColumnType("Char").HasMaxLength(14);
        // KzusAdrID and ProjektKZusAdrID are plain Char(14) columns here; this method declares no
        // relationship for either.
        builder.Property(x => x.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
        // MahnGruppenID is the foreign key of the KundenMahngruppen relationship.
        builder.Property(x => x.MahnGruppenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Rechnungskopien).HasColumnName("KunRechnungskopien");
        builder.Property(x => x.Lieferscheinkopien).HasColumnName("KunLieferscheinkopien");
        builder.Property(x => x.SammelRechn).HasColumnName("KunSammelRechn");
        builder.Property(x => x.FakturierPeriode).HasColumnName("KunFakturierPeriode");
        builder.Property(x => x.DokVorschlag).HasColumnName("KunDokVorschlag");
        builder.Property(x => x.PreisDruckLfs).HasColumnName("KunPreisDruckLfs");
        builder.Property(x => x.PreisInklusive).HasColumnName("KunPreisInklusive");
        builder.Property(x => x.VerkaufGesperrt).HasColumnName("KunVerkaufGesperrt");
        builder.Property(x => x.Restposten).HasColumnName("KunRestposten");
        builder.Property(x => x.NichtLieferbar).HasColumnName("KunNichtLieferbar");
        builder.Property(x => x.Mahnen).HasColumnName("KunMahnen");
        builder.Property(x => x.SonderMasse).HasColumnName("KunSonderMasse");
        builder.Property(x => x.Statistik).HasColumnName("KunStatistik");
        builder.Property(x => x.ABC).HasColumnName("KunABC").HasColumnType("Char").HasMaxLength(1);
        // Bemerkung, Zahlungsnotiz, FidoKontrolleText and SalesAppInfoText use Varchar2 of 4000,
        // the largest Varchar2 length in this mapping. The two macro fields further down are
        // mapped to Clob instead, which carries no such length.
        builder.Property(x => x.Bemerkung).HasColumnName("KunBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.Gesperrt).HasColumnName("KunGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("KunInaktiv");
        // UpdateCnt is the concurrency token. On every UPDATE or DELETE of a KundenDb, EF Core
        // adds the originally loaded UpdateCnt to the WHERE clause. If no row matches, SaveChanges
        // throws DbUpdateConcurrencyException. Example: two sessions load a row with UpdateCnt 5
        // and the first saves it with 6. The second then filters on 5, matches nothing and fails.
        // This mapping only compares the value and does not generate or change it.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser are Char(14) columns without any relationship in this method.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // The five invoice discounts each map one-to-one onto a numbered Kun column, with no store
        // type given, so the provider default for their CLR type applies.
        builder.Property(x => x.RechnungsRabatt1).HasColumnName("KunRechnungsRabatt1");
        builder.Property(x => x.RechnungsRabatt2).HasColumnName("KunRechnungsRabatt2");
        builder.Property(x => x.RechnungsRabatt3).HasColumnName("KunRechnungsRabatt3");
        builder.Property(x => x.RechnungsRabatt4).HasColumnName("KunRechnungsRabatt4");
        builder.Property(x => x.RechnungsRabatt5).HasColumnName("KunRechnungsRabatt5");
        builder.Property(x => x.TeillieferungErlaubt).HasColumnName("KunTeillieferungErlaubt");
        builder.Property(x => x.MwstAufschub).HasColumnName("KunMwstAufschub");
        builder.Property(x => x.IBAN).HasColumnName("KunIBAN").HasColumnType("Varchar2").HasMaxLength(31);
        builder.Property(x => x.Zahlungsnotiz).HasColumnName("KunZahlungsnotiz").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.FidoBlockiert).HasColumnName("KunFidoBlockiert");
        // BenID is a Char(14) column with no relationship declared here.
        builder.Property(x => x.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZahlFixerTag).HasColumnName("KunZahlFixerTag");
        builder.Property(x => x.VertrID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VertrID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VertrID4).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VertrID5).HasColumnType("Char").HasMaxLength(14);
        // The five label columns are fixed Char(10), so a shorter label reads back padded with
        // spaces to ten characters. A C# comparison against the unpadded string then fails unless
        // the value is trimmed.
        builder.Property(x => x.VertrLabel).HasColumnName("KunVertrLabel").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.Vertr2Label).HasColumnName("KunVertr2Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.Vertr3Label).HasColumnName("KunVertr3Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.Vertr4Label).HasColumnName("KunVertr4Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.Vertr5Label).HasColumnName("KunVertr5Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.KreditStart).HasColumnName("KunKreditStart");
        builder.Property(x => x.KreditEnde).HasColumnName("KunKreditEnde");
        builder.Property(x => x.ZahlDokUeberKunde).HasColumnName("KunZahlDokUeberKunde");
        builder.Property(x => x.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefBedWert2).HasColumnName("KunLiefBedWert2");
        builder.Property(x => x.LiefBedAnzahlKM2).HasColumnName("KunLiefBedAnzahlKM2");
        builder.Property(x => x.LiefBedAnzahlFahrtZeit2).HasColumnName("KunLiefBedAnzahlFahrtZeit2");
        builder.Property(x => x.LeergutKautionen).HasColumnName("KunLeergutKautionen");
        builder.Property(x => x.EVRechnung).HasColumnName("KunEVRechnung");
        builder.Property(x => x.EVRechnungEMail).HasColumnName("KunEVRechnungEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVMahnung).HasColumnName("KunEVMahnung");
        builder.Property(x => x.EVMahnungEMail).HasColumnName("KunEVMahnungEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVStatus).HasColumnName("KunEVStatus");
        builder.Property(x => x.EvDatum).HasColumnName("KunEvDatum");
        builder.Property(x => x.EVBezugsperson).HasColumnName("KunEVBezugsperson").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(x => x.EVAn).HasColumnName("KunEVAn");
        // KoeID is the foreign key of the Kostenebenen relationship. StGrpID a few lines down is
        // the foreign key of Steuergruppen.
        builder.Property(x => x.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ExternKey).HasColumnName("KunExternKey").HasColumnType("Varchar2").HasMaxLength(25);
        builder.Property(x => x.Kondominium).HasColumnName("KunKondominium");
        builder.Property(x => x.KommissionierArt).HasColumnName("KunKommissionierArt");
        builder.Property(x => x.StGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KontrolleMindestVKPreis).HasColumnName("KunKontrolleMindestVKPreis");
        builder.Property(x => x.Zuschlag1).HasColumnName("KunZuschlag1");
        builder.Property(x => x.Zuschlag2).HasColumnName("KunZuschlag2");
        builder.Property(x => x.FakturierModus).HasColumnName("KunFakturierModus");
        builder.Property(x => x.FakturierModusLimit).HasColumnName("KunFakturierModusLimit");
        builder.Property(x => x.Geburtsdatum).HasColumnName("KunGeburtsdatum");
        builder.Property(x => x.ExportuerNummer).HasColumnName("KunExportuerNummer").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.ExportuerDatum).HasColumnName("KunExportuerDatum");
        builder.Property(x => x.ExportuerPosition).HasColumnName("KunExportuerPosition").HasColumnType("Varchar2").HasMaxLength(5);
        builder.Property(x => x.ExporteurGueltigBis).HasColumnName("KunExporteurGueltigBis");
        builder.Property(x => x.EVZahlungsdok).HasColumnName("KunEVZahlungsdok");
        builder.Property(x => x.EVZahlungsdokEMail).HasColumnName("KunEVZahlungsdokEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.CodiceSia).HasColumnName("KunCodiceSia").HasColumnType("Char").HasMaxLength(5);
        builder.Property(x => x.IntraLandZahlung).HasColumnName("KunIntraLandZahlung").HasColumnType("Char").HasMaxLength(2);
        builder.Property(x => x.KontrMinPreisBlockiert).HasColumnName("KunKontrMinPreisBlockiert");
        builder.Property(x => x.Nachname).HasColumnName("KunNachname").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.Vorname).HasColumnName("KunVorname").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.Geburtsort).HasColumnName("KunGeburtsort").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.Geburtsprovinz).HasColumnName("KunGeburtsprovinz").HasColumnType("Char").HasMaxLength(2);
        builder.Property(x => x.EVSDBEMail).HasColumnName("KunEVSDBEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.KodeAlt).HasColumnName("KunKodeAlt").HasColumnType("Varchar2").HasMaxLength(30);
        // KunIDStPar is another self-reference into KUNDEN, through the Kunden_KunIDStPar
        // navigation, on a Char(14) column matching KunID.
        builder.Property(x => x.KunIDStPar).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.EVLieferAvis).HasColumnName("KunEVLieferAvis");
        builder.Property(x => x.EVLieferAvisEMail).HasColumnName("KunEVLieferAvisEMail").HasColumnType("Varchar2").HasMaxLength(500);
        // LandIDGesVertr and, further down, KunGeburtsLandID both point at LandesbezeichnungenDb,
        // each through its own navigation. PriorID on the next line has no relationship in this
        // method.
        builder.Property(x => x.LandIDGesVertr).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PriorID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.AusschlussKunLiefListe).HasColumnName("KunAusschlussKunLiefListe");
        builder.Property(x => x.EintragKunLiefListe).HasColumnName("KunEintragKunLiefListe");
        builder.Property(x => x.ExporteurGueltigAb).HasColumnName("KunExporteurGueltigAb");
        builder.Property(x => x.OffenePosten).HasColumnName("KunOffenePosten");
        builder.Property(x => x.EVSalesApp).HasColumnName("KunEVSalesApp");
        builder.Property(x => x.EVSalesAppEMail).HasColumnName("KunEVSalesAppEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.OhneIstBesteuerung).HasColumnName("KunOhneIstBesteuerung");
        builder.Property(x => x.ZusatzRechRabatt).HasColumnName("KunZusatzRechRabatt");
        builder.Property(x => x.PreisSucheUeber).HasColumnName("KunPreisSucheUeber");
        builder.Property(x => x.ZusatzZeilenRabatt).HasColumnName("KunZusatzZeilenRabatt");
        builder.Property(x => x.MandatNummer).HasColumnName("KunMandatNummer").HasColumnType("Varchar2").HasMaxLength(35);
        builder.Property(x => x.MandatDatum).HasColumnName("KunMandatDatum");
        builder.Property(x => x.Mandat1Export).HasColumnName("KunMandat1Export");
        // KunHrchKunID1 to KunHrchKunID6 start the ten hierarchy slots. Slots 7 to 10 come further
        // down after TransferDatumZeit. Each slot is Char(14) like the key and is the foreign key
        // of its own Kunden_KunHrchKunIDn self-navigation. HrchNumEbenen is a separate column
        // mapped by name only.
        builder.Property(x => x.KunHrchKunID1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID4).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID5).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID6).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.HrchNumEbenen).HasColumnName("KunHrchNumEbenen");
        // PreisSchlAnzeigeID is the second key into PreisSchluesselDb, beside PreisSchlID.
        builder.Property(x => x.PreisSchlAnzeigeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.RetourenErlaubt).HasColumnName("KunRetourenErlaubt");
        builder.Property(x => x.RetourenAbschlag).HasColumnName("KunRetourenAbschlag");
        builder.Property(x => x.VertrBesuchsZeiten).HasColumnName("KunVertrBesuchsZeiten").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.AnlieferZeiten).HasColumnName("KunAnlieferZeiten").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.OeffnungsZeiten).HasColumnName("KunOeffnungsZeiten").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.CodiceDestinario).HasColumnName("KunCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7);
        builder.Property(x => x.FidoKontrolle).HasColumnName("KunFidoKontrolle");
        builder.Property(x => x.FidoKontrolleText).HasColumnName("KunFidoKontrolleText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.RiferimentoAmministrazione).HasColumnName("KunRiferimentoAmministrazione").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(x => x.TransferDatumZeit).HasColumnName("KunTransferDatumZeit");
        // Hierarchy slots 7 to 10 are configured exactly like slots 1 to 6 and keep their property
        // names as column names.
        builder.Property(x => x.KunHrchKunID7).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID8).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID9).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunHrchKunID10).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.MwstSplitPayment).HasColumnName("KunMwstSplitPayment");
        builder.Property(x => x.PreisNeuBerechFakt).HasColumnName("KunPreisNeuBerechFakt");
        builder.Property(x => x.PreisNeuBerechLadeliste).HasColumnName("KunPreisNeuBerechLadeliste");
        builder.Property(x => x.EVTicketsAktivitaten).HasColumnName("KunEVTicketsAktivitaten");
        builder.Property(x => x.EVTicketsAktivitatenEMail).HasColumnName("KunEVTicketsAktivitatenEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVRechnungUeberPEC).HasColumnName("KunEVRechnungUeberPEC");
        // KunGeburtsLandID links to LandesbezeichnungenDb and LiefIDVertrKunPr to LieferantenDb,
        // each through its own navigation.
        builder.Property(x => x.KunGeburtsLandID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefIDVertrKunPr).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.CIG).HasColumnName("KunCIG").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(x => x.CUP).HasColumnName("KunCUP").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(x => x.FatturaPACausale).HasColumnName("KunFatturaPACausale");
        builder.Property(x => x.BnspktsysDatumstart).HasColumnName("KunBnspktsysDatumstart");
        builder.Property(x => x.SupportEMail).HasColumnName("KunSupportEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.VonStempelsteuerBefreit).HasColumnName("KunVonStempelsteuerBefreit");
        builder.Property(x => x.StempelsteuerAnlasten).HasColumnName("KunStempelsteuerAnlasten");
        builder.Property(x => x.FatturaPARabatteExpAls).HasColumnName("KunFatturaPARabatteExpAls");
        builder.Property(x => x.NummerExport).HasColumnName("KunNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
        builder.Property(x => x.MPSCode).HasColumnName("KunMPSCode").HasColumnType("Varchar2").HasMaxLength(50);
        // KontaktIdStandard is the foreign key of the Kontakte_KontaktIdStandard relationship.
        // LiefBedIDAlternativ is the third key into LieferbedingungenDb.
        builder.Property(x => x.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefBedIDAlternativ).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefBedWert3).HasColumnName("KunLiefBedWert3");
        builder.Property(x => x.LiefBedAnzahlKM3).HasColumnName("KunLiefBedAnzahlKM3");
        builder.Property(x => x.LiefBedAnzahlFahrtZeit3).HasColumnName("KunLiefBedAnzahlFahrtZeit3");
        builder.Property(x => x.Wiederverkaeufer).HasColumnName("KunWiederverkaeufer");
        builder.Property(x => x.SperreErstellenAngebot).HasColumnName("KunSperreErstellenAngebot");
        builder.Property(x => x.SperreErstellenAuftrag).HasColumnName("KunSperreErstellenAuftrag");
        builder.Property(x => x.SperreErstellenLadeliste).HasColumnName("KunSperreErstellenLadeliste");
        builder.Property(x => x.SperreErstellenLieferschein).HasColumnName("KunSperreErstellenLieferschein");
        builder.Property(x => x.SperreErstellenRechnung).HasColumnName("KunSperreErstellenRechnung");
        builder.Property(x => x.SperreErstellenKassenbeleg).HasColumnName("KunSperreErstellenKassenbeleg");
        builder.Property(x => x.SalesAppInfoText).HasColumnName("KunSalesAppInfoText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.CodiceDestinarioB2B).HasColumnName("KunCodiceDestinarioB2B").HasColumnType("Varchar2").HasMaxLength(7);
        builder.Property(x => x.CodiceDestinarioB2BPec).HasColumnName("KunCodiceDestinarioB2BPec").HasColumnType("Varchar2").HasMaxLength(256);
        builder.Property(x => x.ExportAufNummerFattEll).HasColumnName("KunExportAufNummerFattEll");
        builder.Property(x => x.ExportDatiContrattiFattEll).HasColumnName("KunExportDatiContrattiFattEll");
        builder.Property(x => x.FlagPreisDruckenBeruecksich).HasColumnName("KunFlagPreisDruckenBeruecksich");
        builder.Property(x => x.SperreErstellenTicket).HasColumnName("KunSperreErstellenTicket");
        builder.Property(x => x.AbfrageSucheSonderpreise).HasColumnName("KunAbfrageSucheSonderpreise");
        builder.Property(x => x.AgenziaEntrateRegistriert).HasColumnName("KunAgenziaEntrateRegistriert");
        // HasColumnType("Clob") maps MacroExportFatturaPA to Oracle's large text object type, with
        // no maximum length set. MacroExportXRechnung, the last scalar property, is mapped the
        // same way.
        builder.Property(x => x.MacroExportFatturaPA).HasColumnName("KunMacroExportFatturaPA").HasColumnType("Clob");
        builder.Property(x => x.Assosoftware).HasColumnName("KunAssosoftware");
        builder.Property(x => x.AswArtCli).HasColumnName("KunAswArtCli");
        builder.Property(x => x.AswArtFor).HasColumnName("KunAswArtFor");
        builder.Property(x => x.AswCodEan).HasColumnName("KunAswCodEan");
        builder.Property(x => x.DetZeileUnglRechntExpFatPA).HasColumnName("KunDetZeileUnglRechntExpFatPA");
        builder.Property(x => x.LiefAdrAlsBewegungExpFatPA).HasColumnName("KunLiefAdrAlsBewegungExpFatPA");
        builder.Property(x => x.RifNormativoExpFatPA).HasColumnName("KunRifNormativoExpFatPA");
        builder.Property(x => x.AswLottSca).HasColumnName("KunAswLottSca");
        builder.Property(x => x.Aswkit).HasColumnName("KunAswkit");
        builder.Property(x => x.RabattGrundlage).HasColumnName("KunRabattGrundlage");
        builder.Property(x => x.FattElettBefreit).HasColumnName("KunFattElettBefreit");
        // CodiceDestAusZusAdrKunID gets a Kun column name but no store type or length. Unlike the
        // Char(14) ID columns, its type therefore comes from the provider default for its CLR
        // type, and no relationship uses it.
        builder.Property(x => x.CodiceDestAusZusAdrKunID).HasColumnName("KunCodiceDestAusZusAdrKunID");
        builder.Property(x => x.AswPromotion).HasColumnName("KunAswPromotion");
        builder.Property(x => x.AswSalesType).HasColumnName("KunAswSalesType");
        builder.Property(x => x.AswFiscalTreatment).HasColumnName("KunAswFiscalTreatment");
        // KunIDLottFiscale keeps its property name as column name and is Varchar2(50) rather than
        // Char(14). No relationship is declared for it.
        builder.Property(x => x.KunIDLottFiscale).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.XRecLeitwegID).HasColumnName("KunXRecLeitwegID").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.XRecEMail).HasColumnName("KunXRecEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.CsRcCustomerName).HasColumnName("KunCsRcCustomerName").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(x => x.CsRcCustomerERPID).HasColumnName("KunCsRcCustomerERPID").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(x => x.AufZusammenfassen).HasColumnName("KunAufZusammenfassen");
        // BusPartID is a Char(14) column with no relationship in this method.
        builder.Property(x => x.BusPartID).HasColumnType("Char").HasMaxLength(14);
        // These EV columns follow the same pattern as the earlier ones: a column mapped by name
        // only, paired with a matching EMail column of Varchar2(500).
        builder.Property(x => x.EVSeriennummern).HasColumnName("KunEVSeriennummern");
        builder.Property(x => x.EVSeriennummernEMail).HasColumnName("KunEVSeriennummernEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVKundenVertraege).HasColumnName("KunEVKundenVertraege");
        builder.Property(x => x.EVKundenVertraegeEMail).HasColumnName("KunEVKundenVertraegeEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVStundenpakete).HasColumnName("KunEVStundenpakete");
        builder.Property(x => x.EVStundenpaketeEMail).HasColumnName("KunEVStundenpaketeEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.EVAngebote).HasColumnName("KunEVAngebote");
        builder.Property(x => x.EVAngeboteEMail).HasColumnName("KunEVAngeboteEMail").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.MacroExportXRechnung).HasColumnName("KunMacroExportXRechnung").HasColumnType("Clob");
        // Every relationship from here on is many-to-one. HasOne names the navigation on KundenDb,
        // and WithMany() with no argument declares no collection on the target type. HasForeignKey
        // ties each link to a scalar property configured above, whose column type stays as set
        // there. No IsRequired call is made, so EF Core decides whether each link is required from
        // the nullability of its foreign-key property.
        builder.HasOne<AdressenDb>(x => x.Adressen).WithMany().HasForeignKey(x => x.AdrID);
        builder.HasOne<AdressenDb>(x => x.Adressen_VerwaltungAdrID).WithMany().HasForeignKey(x => x.VerwaltungAdrID);
        builder.HasOne<MwStKodesDb>(x => x.MwStKodes).WithMany().HasForeignKey(x => x.MwStID);
        builder.HasOne<WaehrungenDb>(x => x.Waehrungen).WithMany().HasForeignKey(x => x.WaehrID);
        builder.HasOne<ZahlungsartenDb>(x => x.Zahlungsarten).WithMany().HasForeignKey(x => x.ZartID);
        builder.HasOne<BankenDb>(x => x.Banken).WithMany().HasForeignKey(x => x.BankID);
        builder.HasOne<FraechterDb>(x => x.Fraechter).WithMany().HasForeignKey(x => x.FraID);
        // VertreterDb is the target of five relationships: Vertrid here and VertrID2 to VertrID5
        // below. Each has its own navigation so EF Core keeps them as separate links.
        builder.HasOne<VertreterDb>(x => x.Vertreter_Vertrid).WithMany().HasForeignKey(x => x.Vertrid);
        // The first self-reference: KunRechnTraegerID points back to KunID of KUNDEN, so a query
        // that includes this navigation loads a second KundenDb row.
        builder.HasOne<KundenDb>(x => x.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(x => x.KunRechnTraegerID);
        builder.HasOne<KontenDb>(x => x.Konten).WithMany().HasForeignKey(x => x.KontoID);
        builder.HasOne<KontenDb>(x => x.Konten_ErloesKontoID).WithMany().HasForeignKey(x => x.ErloesKontoID);
        builder.HasOne<VersandartenDb>(x => x.Versandarten_VersartID).WithMany().HasForeignKey(x => x.VersartID);
        builder.HasOne<VersandmittelDb>(x => x.Versandmittel_VersmittelID).WithMany().HasForeignKey(x => x.VersmittelID);
        builder.HasOne<KundenMahngruppenDb>(x => x.KundenMahngruppen).WithMany().HasForeignKey(x => x.MahnGruppenID);
        builder.HasOne<PreisSchluesselDb>(x => x.PreisSchluessel).WithMany().HasForeignKey(x => x.PreisSchlID);
        // LieferbedingungenDb is the target of three relationships: LiefBedID here, and LiefBedID2
        // and LiefBedIDAlternativ below.
        builder.HasOne<LieferbedingungenDb>(x => x.Lieferbedingungen).WithMany().HasForeignKey(x => x.LiefBedID);
        builder.HasOne<VertreterDb>(x => x.Vertreter_VertrID2).WithMany().HasForeignKey(x => x.VertrID2);
        builder.HasOne<VertreterDb>(x => x.Vertreter_VertrID3).WithMany().HasForeignKey(x => x.VertrID3);
        builder.HasOne<VertreterDb>(x => x.Vertreter_VertrID4).WithMany().HasForeignKey(x => x.VertrID4);
        builder.HasOne<VertreterDb>(x => x.Vertreter_VertrID5).WithMany().HasForeignKey(x => x.VertrID5);
        builder.HasOne<LieferbedingungenDb>(x => x.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey(x => x.LiefBedID2);
        builder.HasOne<KostenebenenDb>(x => x.Kostenebenen).WithMany().HasForeignKey(x => x.KoeID);
        builder.HasOne<SteuergruppenDb>(x => x.Steuergruppen).WithMany().HasForeignKey(x => x.StGrpID);
        // KunIDStPar is the second self-reference into KUNDEN.
        builder.HasOne<KundenDb>(x => x.Kunden_KunIDStPar).WithMany().HasForeignKey(x => x.KunIDStPar);
        builder.HasOne<LandesbezeichnungenDb>(x => x.Landesbezeichnungen_LandIDGesVertr).WithMany().HasForeignKey(x => x.LandIDGesVertr);
        // Hierarchy slots 1 to 6, with 7 to 10 after the PreisSchlAnzeigeID link. Together with
        // KunRechnTraegerID and KunIDStPar they make twelve self-references on Char(14) columns
        // that match KunID.
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID1).WithMany().HasForeignKey(x => x.KunHrchKunID1);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID2).WithMany().HasForeignKey(x => x.KunHrchKunID2);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID3).WithMany().HasForeignKey(x => x.KunHrchKunID3);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID4).WithMany().HasForeignKey(x => x.KunHrchKunID4);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID5).WithMany().HasForeignKey(x => x.KunHrchKunID5);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID6).WithMany().HasForeignKey(x => x.KunHrchKunID6);
        // Second relationship into PreisSchluesselDb, kept apart from PreisSchluessel by its own
        // navigation.
        builder.HasOne<PreisSchluesselDb>(x => x.PreisSchluessel_PreisSchlAnzeigeID).WithMany().HasForeignKey(x => x.PreisSchlAnzeigeID);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID7).WithMany().HasForeignKey(x => x.KunHrchKunID7);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID8).WithMany().HasForeignKey(x => x.KunHrchKunID8);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID9).WithMany().HasForeignKey(x => x.KunHrchKunID9);
        builder.HasOne<KundenDb>(x => x.Kunden_KunHrchKunID10).WithMany().HasForeignKey(x => x.KunHrchKunID10);
        // Second relationship into LandesbezeichnungenDb, next to
        // Landesbezeichnungen_LandIDGesVertr.
        builder.HasOne<LandesbezeichnungenDb>(x => x.Landesbezeichnungen_KunGeburtsLandID).WithMany().HasForeignKey(x => x.KunGeburtsLandID);
        builder.HasOne<LieferantenDb>(x => x.Lieferanten_LiefIDVertrKunPr).WithMany().HasForeignKey(x => x.LiefIDVertrKunPr);
        builder.HasOne<KontakteDb>(x => x.Kontakte_KontaktIdStandard).WithMany().HasForeignKey(x => x.KontaktIdStandard);
        // Third relationship into LieferbedingungenDb and the last link configured for KundenDb in
        // this method.
        builder.HasOne<LieferbedingungenDb>(x => x.Lieferbedingungen_LiefBedIDAlternativ).WithMany().HasForeignKey(x => x.LiefBedIDAlternativ);
    }
}
