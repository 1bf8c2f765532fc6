/*
 * Maps the KundenDb entity onto the KUNDEN table for Entity Framework Core. It gives each property
 * its column name, database type and length, sets the key and a concurrency token, and declares
 * foreign-key relationships to addresses, countries, suppliers, contacts and other rows of KUNDEN
 * itself. EF Core runs Configure while it builds the model, not on each query, so these settings
 * shape the SQL it generates and the values it writes. The column types (Char, Varchar2, Clob) are
 * Oracle types, so the mapping assumes an Oracle provider. New keys come from
 * RadixNewIdValueGenerator.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;KundenDb&gt; lets a DbContext pick this class up
/// through ApplyConfiguration or ApplyConfigurationsFromAssembly. If the context applies neither,
/// none of the names, lengths or relationships below reach the model, and EF Core maps KundenDb by
/// its conventions alone.
/// </summary>
public class KundenDbConfiguration : IEntityTypeConfiguration<KundenDb>
{
    /// <summary>
    /// Every setting goes onto the one builder in a single pass. Order between different properties
    /// does not matter, but a later call on the same property overrides an earlier one. The
    /// relationships at the end can refer to properties configured above, because EF Core resolves
    /// the model only after Configure returns.
    /// </summary>
    public void Configure(EntityTypeBuilder<KundenDb> builder)
    {
        // EF Core uses this table name as written in the SQL it generates, so its case has to
        // match the name of the table in the database.
        builder.ToTable("KUNDEN");
        // The key is named by a string rather than a lambda, and the string names the CLR property
        // ID, not the column, which the next line renames to KunID. The compiler does not check
        // this string, so renaming the property means changing it here as well.
        builder.HasKey("ID");
        
        // The key is a fixed 14-character CHAR column. HasValueGenerator makes EF Core ask
        // RadixNewIdValueGenerator for a value when a KundenDb is added with ID still at its
        // default value, so callers need not set it. A key that is set before Add is kept. Because
        // the column is CHAR, a value shorter than 14 characters is blank-padded by the database.
        builder.Property(q => q.ID).HasColumnName("KunID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is only three characters wide, unlike the 14-character reference columns around
        // it. No HasColumnName is given, so its column name follows the property name under EF
        // Core's conventions, as with every ...ID property that lacks one.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // AdrID and VerwaltungAdrID both point at AdressenDb. Their relationships are declared at
        // the end, and each gets its own navigation so EF Core keeps them as two separate
        // relationships.
        builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);
        // MwStID through MahnGruppenID share the CHAR(14) shape of KunID, but this configuration
        // declares no relationship for them. EF Core therefore treats them as plain columns,
        // unless its conventions find a matching navigation on KundenDb.
        builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BankID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Vertrid).HasColumnType("Char").HasMaxLength(14);
        // KunRechnTraegerID holds the key of another KUNDEN row; its self-referencing relationship
        // is declared below.
        builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VersartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VersmittelID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MahnGruppenID).HasColumnType("Char").HasMaxLength(14);
        // A property configured with only HasColumnName gets its database type from the CLR type
        // through the provider's default mapping. Changing such a property's C# type therefore
        // changes the column type EF Core expects.
        builder.Property(q => q.Nummer).HasColumnName("KunNummer");
        // HasMaxLength sets the declared Varchar2 length, but EF Core neither trims nor checks
        // values against it by default. A longer string is rejected only by the database, when
        // SaveChanges sends the row.
        builder.Property(q => q.Kuerzel).HasColumnName("KunKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.LiefNummer).HasColumnName("KunLiefNummer").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.KundeSeit).HasColumnName("KunKundeSeit");
        builder.Property(q => q.Rechtsform).HasColumnName("KunRechtsform");
        builder.Property(q => q.Herkunft).HasColumnName("KunHerkunft");
        builder.Property(q => q.MwStBerechnung).HasColumnName("KunMwStBerechnung");
        // The six ZahlStop values are four-character CHAR columns in two groups of Von, Bis and
        // Ziel. Being CHAR, any shorter value comes back padded to four characters.
        builder.Property(q => q.ZahlStop1Von).HasColumnName("KunZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.ZahlStop1Bis).HasColumnName("KunZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.ZahlStop1Ziel).HasColumnName("KunZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.ZahlStop2Von).HasColumnName("KunZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.ZahlStop2Bis).HasColumnName("KunZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.ZahlStop2Ziel).HasColumnName("KunZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
        builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Kontonummer).HasColumnName("KunKontonummer").HasColumnType("Varchar2").HasMaxLength(16);
        // KontonummerCIN and ABC further down are single-character CHAR columns, so an empty
        // string cannot be told apart from a blank after a round trip.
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
        // Bemerkung, Zahlungsnotiz, FidoKontrolleText and SalesAppInfoText use 4000, the largest
        // Varchar2 length in this mapping. MacroExportFatturaPA, further down, uses Clob instead.
        builder.Property(q => q.Bemerkung).HasColumnName("KunBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.Gesperrt).HasColumnName("KunGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("KunInaktiv");
        // UpdateCnt is an optimistic concurrency token. EF Core puts its original value into the
        // WHERE clause of each UPDATE and DELETE it issues for this entity, and if no row matches,
        // SaveChanges throws DbUpdateConcurrencyException. The check only detects a competing edit
        // if the stored value has changed since it was read, and nothing in this configuration
        // sets or increments it.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser have the same CHAR(14) width as the entity keys, but no
        // relationship ties them to another table here.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // The five numbered RechnungsRabatt columns take their database type from the property
        // type, as the other columns without HasColumnType do.
        builder.Property(q => q.RechnungsRabatt1).HasColumnName("KunRechnungsRabatt1");
        builder.Property(q => q.RechnungsRabatt2).HasColumnName("KunRechnungsRabatt2");
        builder.Property(q => q.RechnungsRabatt3).HasColumnName("KunRechnungsRabatt3");
        builder.Property(q => q.RechnungsRabatt4).HasColumnName("KunRechnungsRabatt4");
        builder.Property(q => q.RechnungsRabatt5).HasColumnName("KunRechnungsRabatt5");
        builder.Property(q => q.TeillieferungErlaubt).HasColumnName("KunTeillieferungErlaubt");
        builder.Property(q => q.MwstAufschub).HasColumnName("KunMwstAufschub");
        // IBAN is stored as variable-length text, so unlike the CHAR columns its value comes back
        // without padding.
        builder.Property(q => q.IBAN).HasColumnName("KunIBAN").HasColumnType("Varchar2").HasMaxLength(31);
        builder.Property(q => q.Zahlungsnotiz).HasColumnName("KunZahlungsnotiz").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.FidoBlockiert).HasColumnName("KunFidoBlockiert");
        // BenID is another CHAR(14) reference with no relationship configured here.
        builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZahlFixerTag).HasColumnName("KunZahlFixerTag");
        // VertrID2 to VertrID5 follow Vertrid, and each has a label column below. The labels are
        // CHAR(10), so they come back blank-padded to ten characters.
        builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID4).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID5).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrLabel).HasColumnName("KunVertrLabel").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Vertr2Label).HasColumnName("KunVertr2Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Vertr3Label).HasColumnName("KunVertr3Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Vertr4Label).HasColumnName("KunVertr4Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Vertr5Label).HasColumnName("KunVertr5Label").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.KreditStart).HasColumnName("KunKreditStart");
        builder.Property(q => q.KreditEnde).HasColumnName("KunKreditEnde");
        builder.Property(q => q.ZahlDokUeberKunde).HasColumnName("KunZahlDokUeberKunde");
        // LiefBedID2 with LiefBedWert2, LiefBedAnzahlKM2 and LiefBedAnzahlFahrtZeit2 repeat the
        // shape of LiefBedID and its three values. A third group, LiefBedIDAlternativ with the
        // ...3 values, follows further down.
        builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefBedWert2).HasColumnName("KunLiefBedWert2");
        builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("KunLiefBedAnzahlKM2");
        builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("KunLiefBedAnzahlFahrtZeit2");
        builder.Property(q => q.LeergutKautionen).HasColumnName("KunLeergutKautionen");
        // Most EV flags here and below sit next to a matching ...EMail column of Varchar2(200).
        // EVBezugsperson is shorter at 100, and EVSDBEMail has no flag of its own.
        builder.Property(q => q.EVRechnung).HasColumnName("KunEVRechnung");
        builder.Property(q => q.EVRechnungEMail).HasColumnName("KunEVRechnungEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EVMahnung).HasColumnName("KunEVMahnung");
        builder.Property(q => q.EVMahnungEMail).HasColumnName("KunEVMahnungEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EVStatus).HasColumnName("KunEVStatus");
        builder.Property(q => q.EvDatum).HasColumnName("KunEvDatum");
        builder.Property(q => q.EVBezugsperson).HasColumnName("KunEVBezugsperson").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.EVAn).HasColumnName("KunEVAn");
        // KoeID and StGrpID are CHAR(14) references without a relationship in this configuration.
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
        // CodiceSia (five characters) and IntraLandZahlung (two characters) are fixed-width CHAR
        // columns, so shorter values are padded to that width.
        builder.Property(q => q.CodiceSia).HasColumnName("KunCodiceSia").HasColumnType("Char").HasMaxLength(5);
        builder.Property(q => q.IntraLandZahlung).HasColumnName("KunIntraLandZahlung").HasColumnType("Char").HasMaxLength(2);
        builder.Property(q => q.KontrMinPreisBlockiert).HasColumnName("KunKontrMinPreisBlockiert");
        builder.Property(q => q.Nachname).HasColumnName("KunNachname").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.Vorname).HasColumnName("KunVorname").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.Geburtsort).HasColumnName("KunGeburtsort").HasColumnType("Varchar2").HasMaxLength(50);
        // Geburtsprovinz is a two-character CHAR column, while Geburtsort beside it is
        // Varchar2(50).
        builder.Property(q => q.Geburtsprovinz).HasColumnName("KunGeburtsprovinz").HasColumnType("Char").HasMaxLength(2);
        builder.Property(q => q.EVSDBEMail).HasColumnName("KunEVSDBEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.KodeAlt).HasColumnName("KunKodeAlt").HasColumnType("Varchar2").HasMaxLength(30);
        // KunIDStPar is a second self-reference into KUNDEN; its relationship is declared with the
        // others below.
        builder.Property(q => q.KunIDStPar).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EVLieferAvis).HasColumnName("KunEVLieferAvis");
        builder.Property(q => q.EVLieferAvisEMail).HasColumnName("KunEVLieferAvisEMail").HasColumnType("Varchar2").HasMaxLength(200);
        // LandIDGesVertr points at LandesbezeichnungenDb, and KunGeburtsLandID further down points
        // at the same table through its own relationship.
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
        // KunHrchKunID1 to KunHrchKunID6 here, and KunHrchKunID7 to KunHrchKunID10 further down,
        // are ten references back into KUNDEN, each with its own relationship at the end.
        // HrchNumEbenen is stored next to them as a separate column, and no rule here ties its
        // value to how many of them are set.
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
        // These are the remaining four of the ten KunHrchKunID references, mapped with the same
        // CHAR(14) shape as the first six.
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
        builder.Property(q => q.KunGeburtsLandID).HasColumnType("Char").HasMaxLength(14);
        // LiefIDVertrKunPr references LieferantenDb, the only relationship in this mapping to that
        // table.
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
        // KontaktIdStandard references KontakteDb and keeps its property name as the column name.
        builder.Property(q => q.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);
        // LiefBedIDAlternativ leads the third delivery-terms group, whose values end in 3.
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
        // CodiceDestinarioB2B has the same seven-character Varchar2 length as CodiceDestinario.
        // CodiceDestinarioB2BPec allows 256 characters.
        builder.Property(q => q.CodiceDestinarioB2B).HasColumnName("KunCodiceDestinarioB2B").HasColumnType("Varchar2").HasMaxLength(7);
        builder.Property(q => q.CodiceDestinarioB2BPec).HasColumnName("KunCodiceDestinarioB2BPec").HasColumnType("Varchar2").HasMaxLength(256);
        builder.Property(q => q.ExportAufNummerFattEll).HasColumnName("KunExportAufNummerFattEll");
        builder.Property(q => q.ExportDatiContrattiFattEll).HasColumnName("KunExportDatiContrattiFattEll");
        builder.Property(q => q.FlagPreisDruckenBeruecksich).HasColumnName("KunFlagPreisDruckenBeruecksich");
        builder.Property(q => q.SperreErstellenTicket).HasColumnName("KunSperreErstellenTicket");
        builder.Property(q => q.AbfrageSucheSonderpreise).HasColumnName("KunAbfrageSucheSonderpreise");
        builder.Property(q => q.AgenziaEntrateRegistriert).HasColumnName("KunAgenziaEntrateRegistriert");
        // Clob holds text beyond the 4000-character Varchar2 limit, and EF Core reads and writes
        // it as one value together with the rest of the row.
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
        // Unlike the other ...ID properties, CodiceDestAusZusAdrKunID has a column name but no
        // CHAR(14) type, so its column type comes from the property type.
        builder.Property(q => q.CodiceDestAusZusAdrKunID).HasColumnName("KunCodiceDestAusZusAdrKunID");
        builder.Property(q => q.AswPromotion).HasColumnName("KunAswPromotion");
        builder.Property(q => q.AswSalesType).HasColumnName("KunAswSalesType");
        builder.Property(q => q.AswFiscalTreatment).HasColumnName("KunAswFiscalTreatment");
        // KunIDLottFiscale is Varchar2(50) rather than CHAR(14), and keeps its property name as
        // the column name.
        builder.Property(q => q.KunIDLottFiscale).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.XRecLeitwegID).HasColumnName("KunXRecLeitwegID").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.XRecEMail).HasColumnName("KunXRecEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.CsRcCustomerName).HasColumnName("KunCsRcCustomerName").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.CsRcCustomerERPID).HasColumnName("KunCsRcCustomerERPID").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.AufZusammenfassen).HasColumnName("KunAufZusammenfassen");
        // BusPartID is a CHAR(14) reference with no relationship configured here.
        builder.Property(q => q.BusPartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EVSeriennummern).HasColumnName("KunEVSeriennummern");
        builder.Property(q => q.EVSeriennummernEMail).HasColumnName("KunEVSeriennummernEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EVKundenVertraege).HasColumnName("KunEVKundenVertraege");
        builder.Property(q => q.EVKundenVertraegeEMail).HasColumnName("KunEVKundenVertraegeEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EVStundenpakete).HasColumnName("KunEVStundenpakete");
        builder.Property(q => q.EVStundenpaketeEMail).HasColumnName("KunEVStundenpaketeEMail").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EVAngebote).HasColumnName("KunEVAngebote");
        builder.Property(q => q.EVAngeboteEMail).HasColumnName("KunEVAngeboteEMail").HasColumnType("Varchar2").HasMaxLength(200);

        // WithMany() with no argument means AdressenDb has no collection navigation back to
        // customers, so the relationship is reachable only from the customer side. Adressen is
        // filled only when a query includes it or lazy loading is enabled. No delete behaviour is
        // set, so EF Core's default applies, which depends on whether AdrID is required.
        builder
            .HasOne<AdressenDb>(q => q.Adressen)
            .WithMany()
            .HasForeignKey(q => q.AdrID);

        // This is a second relationship to AdressenDb. It uses a distinct navigation and foreign
        // key, because two relationships between the same pair of types would otherwise be
        // ambiguous to EF Core's conventions.
        builder
            .HasOne<AdressenDb>(q => q.Adressen_VerwaltungAdrID)
            .WithMany()
            .HasForeignKey(q => q.VerwaltungAdrID);

        // This self-referencing relationship lets a customer point at another KUNDEN row through
        // KunRechnTraegerID. Nothing in this configuration stops a row from pointing at itself.
        builder
            .HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID)
            .WithMany()
            .HasForeignKey(q => q.KunRechnTraegerID);

        // This is a second self-reference, through KunIDStPar, with its own navigation so EF Core
        // does not merge it with the one above.
        builder
            .HasOne<KundenDb>(q => q.Kunden_KunIDStPar)
            .WithMany()
            .HasForeignKey(q => q.KunIDStPar);

        // LandIDGesVertr links to LandesbezeichnungenDb, which has no navigation back.
        builder
            .HasOne<LandesbezeichnungenDb>(q => q.Landesbezeichnungen_LandIDGesVertr)
            .WithMany()
            .HasForeignKey(q => q.LandIDGesVertr);

        // This is the first of ten relationships from the KunHrchKunID columns back to KUNDEN.
        // Each has its own Kunden_KunHrchKunIDn navigation, because ten foreign keys point at the
        // same principal type and EF Core needs a distinct navigation to tell them apart.
        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID1)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID1);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID2)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID2);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID3)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID3);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID4)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID4);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID5)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID5);

        // KunHrchKunID6 is the last of the first block of six. The following four map the columns
        // declared after TransferDatumZeit.
        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID6)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID6);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID7)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID7);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID8)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID8);

        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID9)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID9);

        // KunHrchKunID10 closes the ten hierarchy relationships. Loading all ten navigations means
        // including each one separately in a query.
        builder
            .HasOne<KundenDb>(q => q.Kunden_KunHrchKunID10)
            .WithMany()
            .HasForeignKey(q => q.KunHrchKunID10);

        // This is the second relationship to LandesbezeichnungenDb, through KunGeburtsLandID, kept
        // apart from LandIDGesVertr by its own navigation.
        builder
            .HasOne<LandesbezeichnungenDb>(q => q.Landesbezeichnungen_KunGeburtsLandID)
            .WithMany()
            .HasForeignKey(q => q.KunGeburtsLandID);

        // LiefIDVertrKunPr links to LieferantenDb with no inverse collection on the supplier side.
        builder
            .HasOne<LieferantenDb>(q => q.Lieferanten_LiefIDVertrKunPr)
            .WithMany()
            .HasForeignKey(q => q.LiefIDVertrKunPr);

        // KontaktIdStandard links to KontakteDb. This is the last relationship declared, and like
        // all the others it leaves delete behaviour to EF Core's defaults.
        builder
            .HasOne<KontakteDb>(q => q.Kontakte_KontaktIdStandard)
            .WithMany()
            .HasForeignKey(q => q.KontaktIdStandard);

    }
    
}
