/*
 * Maps the KundenDb entity onto the KUNDEN table for Entity Framework Core. A single Configure
 * pass sets the table, a one-column key with a generated value, and the column name, store type
 * and width of each mapped property. It then marks a concurrency token and wires a set of
 * reference navigations. EF Core runs this while building its model, so nothing here executes per
 * query; every query, insert and update on KundenDb then uses the names and types fixed here.
 * Reference columns mostly keep the property name as their column name, while most data columns
 * are renamed with a Kun prefix. The relationships at the end use ID properties configured above
 * as foreign keys, and several of them point back into KUNDEN itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

/// <summary>
/// Implements IEntityTypeConfiguration, so a model builder can apply it and hand in a builder
/// already scoped to KundenDb. The class holds no fields, so one instance can be applied to any
/// number of models.
/// </summary>
public class KundenDbConfiguration : IEntityTypeConfiguration<KundenDb>
{
    /// <summary>
    /// Every call on builder adds to the same entity-type metadata, so the order of the Property
    /// calls does not change the resulting mapping. A second call for the same property would
    /// override facets such as column name or type that were set earlier.
    /// </summary>
    public void Configure(EntityTypeBuilder<KundenDb> builder)
    {
        // Sets the table name explicitly instead of leaving it to the class or DbSet naming
        // convention. The name is used as written in generated SQL.
        builder.ToTable("KUNDEN");

        // An anonymous type with one member gives a single-column key on ID, the same as HasKey(p
        // => p.ID). Adding members would create a composite key and change every foreign key that
        // targets KUNDEN, including the self-references at the end.
        builder.HasKey(p => new { p.ID });

        // ID is stored in column KunID as fixed-width Char(14). The value generator runs when a
        // new KundenDb is added to a context while ID still holds its default value, so inserts
        // need no hand-assigned key; an ID set before Add is kept as is. CHAR pads shorter values
        // with blanks, so a 12-character ID is stored as those 12 characters plus two trailing
        // spaces.
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KunID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID is the only 3-wide reference column. Since it has no HasColumnName, the column
        // is named FirmaID after the property.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // AdrID has the same Char(14) width as the key. It is also the foreign key of the Adressen
        // relationship configured at the end of Configure.
        builder.Property(p => p.AdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.WaehrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.ZartID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.BankID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.BnkGrpID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.FraID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.Vertrid).HasColumnType("Char").HasMaxLength(14);

        // KunRechnTraegerID holds the ID of another row in KUNDEN. It is the foreign key of the
        // Kunden_KunRechnTraegerID self-reference below.
        builder.Property(p => p.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KontoID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VersartID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VersmittelID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KzusAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.MahnGruppenID).HasColumnType("Char").HasMaxLength(14);

        // Nummer gets the Kun-prefixed column name but no store type, so its column type comes
        // from the provider's default mapping of the property's CLR type. Most later data columns
        // are mapped the same way.
        builder.Property(p => p.Nummer).HasColumnName("KunNummer");

        // Varchar2 columns are variable width, unlike Char, so values are stored up to the given
        // maximum without blank padding.
        builder.Property(p => p.Kuerzel).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KunKuerzel");

        builder.Property(p => p.LiefNummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KunLiefNummer");

        builder.Property(p => p.KundeSeit).HasColumnName("KunKundeSeit");

        builder.Property(p => p.Rechtsform).HasColumnName("KunRechtsform");

        builder.Property(p => p.Herkunft).HasColumnName("KunHerkunft");

        builder.Property(p => p.MwStBerechnung).HasColumnName("KunMwStBerechnung");

        // The six ZahlStop columns form two sets of Von, Bis and Ziel, each a fixed Char(4). Their
        // content and format are not defined by this mapping.
        builder.Property(p => p.ZahlStop1Von).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop1Von");

        builder.Property(p => p.ZahlStop1Bis).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop1Bis");

        builder.Property(p => p.ZahlStop1Ziel).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop1Ziel");

        builder.Property(p => p.ZahlStop2Von).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop2Von");

        builder.Property(p => p.ZahlStop2Bis).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop2Bis");

        builder.Property(p => p.ZahlStop2Ziel).HasColumnType("Char").HasMaxLength(4).HasColumnName("KunZahlStop2Ziel");

        builder.Property(p => p.PreisSchlID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.Kontonummer).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("KunKontonummer");

        // KontonummerCIN, like ABC further down, is a Char(1) column that holds exactly one
        // character.
        builder.Property(p => p.KontonummerCIN).HasColumnType("Char").HasMaxLength(1).HasColumnName("KunKontonummerCIN");

        builder.Property(p => p.Kreditlimit).HasColumnName("KunKreditlimit");

        builder.Property(p => p.KreditlimitBemerkung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("KunKreditlimitBemerkung");

        builder.Property(p => p.KreditlimitPruefen).HasColumnName("KunKreditlimitPruefen");

        builder.Property(p => p.RabatteAnzeigen).HasColumnName("KunRabatteAnzeigen");

        builder.Property(p => p.BesuchsZyklus).HasColumnName("KunBesuchsZyklus");

        // LiefBedID, LiefBedWert, LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit form one group. A
        // second group with suffix 2, and a third group with suffix 3 plus the reference
        // LiefBedIDAlternativ, are mapped further down in the same way.
        builder.Property(p => p.LiefBedID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.LiefBedWert).HasColumnName("KunLiefBedWert");

        builder.Property(p => p.VerpackSpesen).HasColumnName("KunVerpackSpesen");

        builder.Property(p => p.LiefBedAnzahlKM).HasColumnName("KunLiefBedAnzahlKM");

        builder.Property(p => p.LiefBedAnzahlFahrtZeit).HasColumnName("KunLiefBedAnzahlFahrtZeit");

        builder.Property(p => p.VerpackArt).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunVerpackArt");

        builder.Property(p => p.SpesenBerech).HasColumnName("KunSpesenBerech");

        builder.Property(p => p.Rechnungskopien).HasColumnName("KunRechnungskopien");

        builder.Property(p => p.Lieferscheinkopien).HasColumnName("KunLieferscheinkopien");

        builder.Property(p => p.SammelRechn).HasColumnName("KunSammelRechn");

        builder.Property(p => p.FakturierPeriode).HasColumnName("KunFakturierPeriode");

        builder.Property(p => p.DokVorschlag).HasColumnName("KunDokVorschlag");

        builder.Property(p => p.PreisDruckLfs).HasColumnName("KunPreisDruckLfs");

        builder.Property(p => p.PreisInklusive).HasColumnName("KunPreisInklusive");

        builder.Property(p => p.VerkaufGesperrt).HasColumnName("KunVerkaufGesperrt");

        builder.Property(p => p.Restposten).HasColumnName("KunRestposten");

        builder.Property(p => p.NichtLieferbar).HasColumnName("KunNichtLieferbar");

        builder.Property(p => p.Mahnen).HasColumnName("KunMahnen");

        builder.Property(p => p.SonderMasse).HasColumnName("KunSonderMasse");

        builder.Property(p => p.Statistik).HasColumnName("KunStatistik");

        builder.Property(p => p.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("KunABC");

        // 4000 is the widest Varchar2 under Oracle's standard string size. This is why the long
        // free-text columns stop at 4000, while the macro columns further down use Clob.
        builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("KunBemerkung");

        builder.Property(p => p.Gesperrt).HasColumnName("KunGesperrt");

        builder.Property(p => p.Inaktiv).HasColumnName("KunInaktiv");

        // EF adds the original UpdateCnt value to the WHERE clause of every UPDATE and DELETE for
        // this entity. Suppose two contexts both read 5 and the first saves 6: the second
        // statement still filters on 5, matches no row, and SaveChanges throws
        // DbUpdateConcurrencyException. EF does not change the token itself, so the check only
        // catches conflicts when each save writes a new value.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

        // CreateUser and UpdateUser use the same Char(14) width as the IDs and keep their property
        // names as column names, without the Kun prefix.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // The five invoice discounts are five separate columns, each mapped on its own, rather
        // than a collection.
        builder.Property(p => p.RechnungsRabatt1).HasColumnName("KunRechnungsRabatt1");

        builder.Property(p => p.RechnungsRabatt2).HasColumnName("KunRechnungsRabatt2");

        builder.Property(p => p.RechnungsRabatt3).HasColumnName("KunRechnungsRabatt3");

        builder.Property(p => p.RechnungsRabatt4).HasColumnName("KunRechnungsRabatt4");

        builder.Property(p => p.RechnungsRabatt5).HasColumnName("KunRechnungsRabatt5");

        builder.Property(p => p.TeillieferungErlaubt).HasColumnName("KunTeillieferungErlaubt");

        builder.Property(p => p.MwstAufschub).HasColumnName("KunMwstAufschub");

        builder.Property(p => p.IBAN).HasColumnType("Varchar2").HasMaxLength(31).HasColumnName("KunIBAN");

        builder.Property(p => p.Zahlungsnotiz).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("KunZahlungsnotiz");

        builder.Property(p => p.FidoBlockiert).HasColumnName("KunFidoBlockiert");

        builder.Property(p => p.BenID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.ZahlFixerTag).HasColumnName("KunZahlFixerTag");

        // VertrID2 to VertrID5 are further Char(14) references that sit beside Vertrid, which is
        // mapped above. None of them has a navigation in this configuration.
        builder.Property(p => p.VertrID2).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VertrID3).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VertrID4).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.VertrID5).HasColumnType("Char").HasMaxLength(14);

        // The five label columns are Char(10), so a shorter label is stored blank-padded to ten
        // characters.
        builder.Property(p => p.VertrLabel).HasColumnType("Char").HasMaxLength(10).HasColumnName("KunVertrLabel");

        builder.Property(p => p.Vertr2Label).HasColumnType("Char").HasMaxLength(10).HasColumnName("KunVertr2Label");

        builder.Property(p => p.Vertr3Label).HasColumnType("Char").HasMaxLength(10).HasColumnName("KunVertr3Label");

        builder.Property(p => p.Vertr4Label).HasColumnType("Char").HasMaxLength(10).HasColumnName("KunVertr4Label");

        builder.Property(p => p.Vertr5Label).HasColumnType("Char").HasMaxLength(10).HasColumnName("KunVertr5Label");

        builder.Property(p => p.KreditStart).HasColumnName("KunKreditStart");

        builder.Property(p => p.KreditEnde).HasColumnName("KunKreditEnde");

        builder.Property(p => p.ZahlDokUeberKunde).HasColumnName("KunZahlDokUeberKunde");

        // Second delivery-condition group. It mirrors the first group with the suffix 2 on each
        // property and column.
        builder.Property(p => p.LiefBedID2).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.LiefBedWert2).HasColumnName("KunLiefBedWert2");

        builder.Property(p => p.LiefBedAnzahlKM2).HasColumnName("KunLiefBedAnzahlKM2");

        builder.Property(p => p.LiefBedAnzahlFahrtZeit2).HasColumnName("KunLiefBedAnzahlFahrtZeit2");

        builder.Property(p => p.LeergutKautionen).HasColumnName("KunLeergutKautionen");

        // Each EV column that has an e-mail counterpart stores the address as Varchar2(500). The
        // same pairing repeats for Mahnung, Zahlungsdok, LieferAvis, SalesApp, TicketsAktivitaten,
        // Seriennummern, KundenVertraege, Stundenpakete and Angebote.
        builder.Property(p => p.EVRechnung).HasColumnName("KunEVRechnung");

        builder.Property(p => p.EVRechnungEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVRechnungEMail");

        builder.Property(p => p.EVMahnung).HasColumnName("KunEVMahnung");

        builder.Property(p => p.EVMahnungEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVMahnungEMail");

        builder.Property(p => p.EVStatus).HasColumnName("KunEVStatus");

        builder.Property(p => p.EvDatum).HasColumnName("KunEvDatum");

        builder.Property(p => p.EVBezugsperson).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("KunEVBezugsperson");

        builder.Property(p => p.EVAn).HasColumnName("KunEVAn");

        // KoeID, like StGrpID, BusPartID and LiefIDVertrKunPr, is a Char(14) reference column
        // without a relationship in this configuration.
        builder.Property(p => p.KoeID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("KunExternKey");

        builder.Property(p => p.Kondominium).HasColumnName("KunKondominium");

        builder.Property(p => p.KommissionierArt).HasColumnName("KunKommissionierArt");

        builder.Property(p => p.StGrpID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KontrolleMindestVKPreis).HasColumnName("KunKontrolleMindestVKPreis");

        builder.Property(p => p.Zuschlag1).HasColumnName("KunZuschlag1");

        builder.Property(p => p.Zuschlag2).HasColumnName("KunZuschlag2");

        builder.Property(p => p.FakturierModus).HasColumnName("KunFakturierModus");

        builder.Property(p => p.FakturierModusLimit).HasColumnName("KunFakturierModusLimit");

        builder.Property(p => p.Geburtsdatum).HasColumnName("KunGeburtsdatum");

        builder.Property(p => p.ExportuerNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunExportuerNummer");

        builder.Property(p => p.ExportuerDatum).HasColumnName("KunExportuerDatum");

        builder.Property(p => p.ExportuerPosition).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("KunExportuerPosition");

        builder.Property(p => p.ExporteurGueltigBis).HasColumnName("KunExporteurGueltigBis");

        builder.Property(p => p.EVZahlungsdok).HasColumnName("KunEVZahlungsdok");

        builder.Property(p => p.EVZahlungsdokEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVZahlungsdokEMail");

        // CodiceSia and IntraLandZahlung are short fixed-width codes of 5 and 2 characters. A
        // shorter value is blank-padded to that width.
        builder.Property(p => p.CodiceSia).HasColumnType("Char").HasMaxLength(5).HasColumnName("KunCodiceSia");

        builder.Property(p => p.IntraLandZahlung).HasColumnType("Char").HasMaxLength(2).HasColumnName("KunIntraLandZahlung");

        builder.Property(p => p.KontrMinPreisBlockiert).HasColumnName("KunKontrMinPreisBlockiert");

        // Name and birth-place text columns are Varchar2(50), while Geburtsprovinz is a fixed
        // two-character code.
        builder.Property(p => p.Nachname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunNachname");

        builder.Property(p => p.Vorname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunVorname");

        builder.Property(p => p.Geburtsort).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunGeburtsort");

        builder.Property(p => p.Geburtsprovinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("KunGeburtsprovinz");

        builder.Property(p => p.EVSDBEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVSDBEMail");

        builder.Property(p => p.KodeAlt).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KunKodeAlt");

        // The property name already starts with Kun, so with no HasColumnName the column is also
        // KunIDStPar. It is the foreign key of a second self-reference to KUNDEN.
        builder.Property(p => p.KunIDStPar).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.EVLieferAvis).HasColumnName("KunEVLieferAvis");

        builder.Property(p => p.EVLieferAvisEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVLieferAvisEMail");

        // LandIDGesVertr and PriorID are Char(14) references backing the Landesbezeichnungen and
        // Prioritaeten navigations below.
        builder.Property(p => p.LandIDGesVertr).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.PriorID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.AusschlussKunLiefListe).HasColumnName("KunAusschlussKunLiefListe");

        builder.Property(p => p.EintragKunLiefListe).HasColumnName("KunEintragKunLiefListe");

        builder.Property(p => p.ExporteurGueltigAb).HasColumnName("KunExporteurGueltigAb");

        builder.Property(p => p.OffenePosten).HasColumnName("KunOffenePosten");

        builder.Property(p => p.EVSalesApp).HasColumnName("KunEVSalesApp");

        builder.Property(p => p.EVSalesAppEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVSalesAppEMail");

        builder.Property(p => p.OhneIstBesteuerung).HasColumnName("KunOhneIstBesteuerung");

        builder.Property(p => p.ZusatzRechRabatt).HasColumnName("KunZusatzRechRabatt");

        builder.Property(p => p.PreisSucheUeber).HasColumnName("KunPreisSucheUeber");

        builder.Property(p => p.ZusatzZeilenRabatt).HasColumnName("KunZusatzZeilenRabatt");

        builder.Property(p => p.MandatNummer).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("KunMandatNummer");

        builder.Property(p => p.MandatDatum).HasColumnName("KunMandatDatum");

        builder.Property(p => p.Mandat1Export).HasColumnName("KunMandat1Export");

        // Hierarchy levels 1 to 6 are mapped here and levels 7 to 10 further down. All ten are
        // Char(14) columns named after their properties, and each is the foreign key of its own
        // self-reference at the end, so a row can point to up to ten other KUNDEN rows.
        builder.Property(p => p.KunHrchKunID1).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID2).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID3).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID4).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID5).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID6).HasColumnType("Char").HasMaxLength(14);

        // Stored in KunHrchNumEbenen. Nothing in this mapping ties its value to how many of the
        // ten hierarchy columns are filled.
        builder.Property(p => p.HrchNumEbenen).HasColumnName("KunHrchNumEbenen");

        builder.Property(p => p.PreisSchlAnzeigeID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.RetourenErlaubt).HasColumnName("KunRetourenErlaubt");

        builder.Property(p => p.RetourenAbschlag).HasColumnName("KunRetourenAbschlag");

        builder.Property(p => p.VertrBesuchsZeiten).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("KunVertrBesuchsZeiten");

        builder.Property(p => p.AnlieferZeiten).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("KunAnlieferZeiten");

        builder.Property(p => p.OeffnungsZeiten).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("KunOeffnungsZeiten");

        builder.Property(p => p.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("KunCodiceDestinario");

        builder.Property(p => p.FidoKontrolle).HasColumnName("KunFidoKontrolle");

        builder.Property(p => p.FidoKontrolleText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("KunFidoKontrolleText");

        builder.Property(p => p.RiferimentoAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KunRiferimentoAmministrazione");

        builder.Property(p => p.TransferDatumZeit).HasColumnName("KunTransferDatumZeit");

        // Hierarchy levels 7 to 10 use the same Char(14) form as levels 1 to 6. Mapping them later
        // in Configure does not change their meaning.
        builder.Property(p => p.KunHrchKunID7).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID8).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID9).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.KunHrchKunID10).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.MwstSplitPayment).HasColumnName("KunMwstSplitPayment");

        builder.Property(p => p.PreisNeuBerechFakt).HasColumnName("KunPreisNeuBerechFakt");

        builder.Property(p => p.PreisNeuBerechLadeliste).HasColumnName("KunPreisNeuBerechLadeliste");

        builder.Property(p => p.EVTicketsAktivitaten).HasColumnName("KunEVTicketsAktivitaten");

        builder.Property(p => p.EVTicketsAktivitatenEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVTicketsAktivitatenEMail");

        builder.Property(p => p.EVRechnungUeberPEC).HasColumnName("KunEVRechnungUeberPEC");

        // KunGeburtsLandID is a second reference to country names besides LandIDGesVertr. The two
        // distinct foreign keys keep them as two separate relationships.
        builder.Property(p => p.KunGeburtsLandID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.LiefIDVertrKunPr).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KunCIG");

        builder.Property(p => p.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KunCUP");

        builder.Property(p => p.FatturaPACausale).HasColumnName("KunFatturaPACausale");

        builder.Property(p => p.BnspktsysDatumstart).HasColumnName("KunBnspktsysDatumstart");

        builder.Property(p => p.SupportEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunSupportEMail");

        builder.Property(p => p.VonStempelsteuerBefreit).HasColumnName("KunVonStempelsteuerBefreit");

        builder.Property(p => p.StempelsteuerAnlasten).HasColumnName("KunStempelsteuerAnlasten");

        builder.Property(p => p.FatturaPARabatteExpAls).HasColumnName("KunFatturaPARabatteExpAls");

        builder.Property(p => p.NummerExport).HasColumnType("Varchar2").HasMaxLength(12).HasColumnName("KunNummerExport");

        builder.Property(p => p.MPSCode).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunMPSCode");

        // KontaktIdStandard backs the Kontakte_KontaktIdStandard navigation at the end. It is the
        // only relationship here to that target.
        builder.Property(p => p.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);

        // LiefBedIDAlternativ is the reference of the third delivery-condition group, whose value,
        // distance and travel-time columns carry the suffix 3.
        builder.Property(p => p.LiefBedIDAlternativ).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.LiefBedWert3).HasColumnName("KunLiefBedWert3");

        builder.Property(p => p.LiefBedAnzahlKM3).HasColumnName("KunLiefBedAnzahlKM3");

        builder.Property(p => p.LiefBedAnzahlFahrtZeit3).HasColumnName("KunLiefBedAnzahlFahrtZeit3");

        builder.Property(p => p.Wiederverkaeufer).HasColumnName("KunWiederverkaeufer");

        builder.Property(p => p.SperreErstellenAngebot).HasColumnName("KunSperreErstellenAngebot");

        builder.Property(p => p.SperreErstellenAuftrag).HasColumnName("KunSperreErstellenAuftrag");

        builder.Property(p => p.SperreErstellenLadeliste).HasColumnName("KunSperreErstellenLadeliste");

        builder.Property(p => p.SperreErstellenLieferschein).HasColumnName("KunSperreErstellenLieferschein");

        builder.Property(p => p.SperreErstellenRechnung).HasColumnName("KunSperreErstellenRechnung");

        builder.Property(p => p.SperreErstellenKassenbeleg).HasColumnName("KunSperreErstellenKassenbeleg");

        // SalesAppInfoText uses the full 4000-character Varchar2 width, like the other long
        // free-text columns.
        builder.Property(p => p.SalesAppInfoText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("KunSalesAppInfoText");

        builder.Property(p => p.CodiceDestinarioB2B).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("KunCodiceDestinarioB2B");

        builder.Property(p => p.CodiceDestinarioB2BPec).HasColumnType("Varchar2").HasMaxLength(256).HasColumnName("KunCodiceDestinarioB2BPec");

        builder.Property(p => p.ExportAufNummerFattEll).HasColumnName("KunExportAufNummerFattEll");

        builder.Property(p => p.ExportDatiContrattiFattEll).HasColumnName("KunExportDatiContrattiFattEll");

        builder.Property(p => p.FlagPreisDruckenBeruecksich).HasColumnName("KunFlagPreisDruckenBeruecksich");

        builder.Property(p => p.SperreErstellenTicket).HasColumnName("KunSperreErstellenTicket");

        builder.Property(p => p.AbfrageSucheSonderpreise).HasColumnName("KunAbfrageSucheSonderpreise");

        builder.Property(p => p.AgenziaEntrateRegistriert).HasColumnName("KunAgenziaEntrateRegistriert");

        // Clob has no max length, so the macro text is not limited to 4000 characters like the
        // Varchar2 text columns.
        builder.Property(p => p.MacroExportFatturaPA).HasColumnType("Clob").HasColumnName("KunMacroExportFatturaPA");

        builder.Property(p => p.Assosoftware).HasColumnName("KunAssosoftware");

        builder.Property(p => p.AswArtCli).HasColumnName("KunAswArtCli");

        builder.Property(p => p.AswArtFor).HasColumnName("KunAswArtFor");

        builder.Property(p => p.AswCodEan).HasColumnName("KunAswCodEan");

        builder.Property(p => p.DetZeileUnglRechntExpFatPA).HasColumnName("KunDetZeileUnglRechntExpFatPA");

        builder.Property(p => p.LiefAdrAlsBewegungExpFatPA).HasColumnName("KunLiefAdrAlsBewegungExpFatPA");

        builder.Property(p => p.RifNormativoExpFatPA).HasColumnName("KunRifNormativoExpFatPA");

        builder.Property(p => p.AswLottSca).HasColumnName("KunAswLottSca");

        builder.Property(p => p.Aswkit).HasColumnName("KunAswkit");

        builder.Property(p => p.RabattGrundlage).HasColumnName("KunRabattGrundlage");

        builder.Property(p => p.FattElettBefreit).HasColumnName("KunFattElettBefreit");

        // Despite the ID suffix, this property gets the Kun-prefixed column name and no store
        // type. Its type therefore follows the provider default for the CLR type rather than
        // Char(14).
        builder.Property(p => p.CodiceDestAusZusAdrKunID).HasColumnName("KunCodiceDestAusZusAdrKunID");

        builder.Property(p => p.AswPromotion).HasColumnName("KunAswPromotion");

        builder.Property(p => p.AswSalesType).HasColumnName("KunAswSalesType");

        builder.Property(p => p.AswFiscalTreatment).HasColumnName("KunAswFiscalTreatment");

        // KunIDLottFiscale keeps its property name as column name and is variable-width
        // Varchar2(50), unlike the Char(14) reference columns.
        builder.Property(p => p.KunIDLottFiscale).HasColumnType("Varchar2").HasMaxLength(50);

        builder.Property(p => p.XRecLeitwegID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KunXRecLeitwegID");

        builder.Property(p => p.XRecEMail).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("KunXRecEMail");

        // The two CsRc columns are Varchar2(100) text columns with Kun-prefixed names.
        builder.Property(p => p.CsRcCustomerName).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("KunCsRcCustomerName");

        builder.Property(p => p.CsRcCustomerERPID).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("KunCsRcCustomerERPID");

        builder.Property(p => p.AufZusammenfassen).HasColumnName("KunAufZusammenfassen");

        builder.Property(p => p.BusPartID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(p => p.EVSeriennummern).HasColumnName("KunEVSeriennummern");

        builder.Property(p => p.EVSeriennummernEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVSeriennummernEMail");

        builder.Property(p => p.EVKundenVertraege).HasColumnName("KunEVKundenVertraege");

        builder.Property(p => p.EVKundenVertraegeEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVKundenVertraegeEMail");

        builder.Property(p => p.EVStundenpakete).HasColumnName("KunEVStundenpakete");

        builder.Property(p => p.EVStundenpaketeEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVStundenpaketeEMail");

        builder.Property(p => p.EVAngebote).HasColumnName("KunEVAngebote");

        builder.Property(p => p.EVAngeboteEMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KunEVAngeboteEMail");

        // Second Clob macro column, mapped the same way as MacroExportFatturaPA.
        builder.Property(p => p.MacroExportXRechnung).HasColumnType("Clob").HasColumnName("KunMacroExportXRechnung");

        // Each HasOne(...).WithMany() defines a reference navigation on KundenDb, using an ID
        // property mapped above as the foreign key and, by default, the target's primary key as
        // the principal key. WithMany is called without a navigation, so the target entities carry
        // no collection of customers. Whether each relationship is required follows from the
        // nullability of its foreign-key property.
        builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
        // Two relationships target addresses. They are kept apart by their distinct foreign keys,
        // AdrID and VerwaltungAdrID.
        builder.HasOne(q => q.Adressen_VerwaltungAdrID).WithMany().HasForeignKey(q => q.VerwaltungAdrID);
        builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
        // Self-reference: both ends are KundenDb, and KunRechnTraegerID holds the ID of another
        // row in the same table.
        builder.HasOne(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID);
        // A second self-reference into KUNDEN, through KunIDStPar.
        builder.HasOne(q => q.Kunden_KunIDStPar).WithMany().HasForeignKey(q => q.KunIDStPar);
        // Relationship to country names through LandIDGesVertr. KunGeburtsLandID below targets the
        // same navigation type with a separate foreign key.
        builder.HasOne(q => q.Landesbezeichnungen_LandIDGesVertr).WithMany().HasForeignKey(q => q.LandIDGesVertr);
        builder.HasOne(q => q.Prioritaeten).WithMany().HasForeignKey(q => q.PriorID);
        // The ten hierarchy relationships are all self-references, one per KunHrchKunID column.
        // Each navigation requested through Include adds one join to the query.
        builder.HasOne(q => q.Kunden_KunHrchKunID1).WithMany().HasForeignKey(q => q.KunHrchKunID1);
        builder.HasOne(q => q.Kunden_KunHrchKunID2).WithMany().HasForeignKey(q => q.KunHrchKunID2);
        builder.HasOne(q => q.Kunden_KunHrchKunID3).WithMany().HasForeignKey(q => q.KunHrchKunID3);
        builder.HasOne(q => q.Kunden_KunHrchKunID4).WithMany().HasForeignKey(q => q.KunHrchKunID4);
        builder.HasOne(q => q.Kunden_KunHrchKunID5).WithMany().HasForeignKey(q => q.KunHrchKunID5);
        builder.HasOne(q => q.Kunden_KunHrchKunID6).WithMany().HasForeignKey(q => q.KunHrchKunID6);
        builder.HasOne(q => q.Kunden_KunHrchKunID7).WithMany().HasForeignKey(q => q.KunHrchKunID7);
        builder.HasOne(q => q.Kunden_KunHrchKunID8).WithMany().HasForeignKey(q => q.KunHrchKunID8);
        builder.HasOne(q => q.Kunden_KunHrchKunID9).WithMany().HasForeignKey(q => q.KunHrchKunID9);
        // Last hierarchy level. Its foreign key column KunHrchKunID10 is mapped further up with
        // the other levels from 7 to 10.
        builder.HasOne(q => q.Kunden_KunHrchKunID10).WithMany().HasForeignKey(q => q.KunHrchKunID10);
        // Country relationship through KunGeburtsLandID, separate from the LandIDGesVertr
        // relationship above.
        builder.HasOne(q => q.Landesbezeichnungen_KunGeburtsLandID).WithMany().HasForeignKey(q => q.KunGeburtsLandID);
        // Relationship to contacts through KontaktIdStandard, the last navigation configured for
        // KundenDb.
        builder.HasOne(q => q.Kontakte_KontaktIdStandard).WithMany().HasForeignKey(q => q.KontaktIdStandard);
    }
}
