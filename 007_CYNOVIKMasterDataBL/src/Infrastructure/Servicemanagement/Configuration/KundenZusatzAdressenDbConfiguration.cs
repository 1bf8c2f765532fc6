/*
 * Maps the KzusAdr entity onto the Oracle-style table KUNDENZUSATZADRESSEN for EF Core. Configure
 * runs once, while the model is built, and sets the table, the primary key and its generated ID,
 * then each column's name, type and width. Last come seven many-to-one links to other entities
 * through the 14-character ID columns. The configuration keeps no state and reads no data. Every
 * width and type set here has to match the real table, because the model only describes that table
 * and does not create it.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;
/// <summary>
/// The generic argument ties this configuration to KundenZusatzAdressenDb, so EF applies it only to
/// that entity's model.
/// </summary>
public class KundenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<KundenZusatzAdressenDb>
{
    /// <summary>
    /// EF Core calls this while it builds the model, before any query or save. The settings are
    /// therefore fixed for the context's lifetime, and a change here only takes effect after the
    /// model is rebuilt.
    /// </summary>
    public void Configure(EntityTypeBuilder<KundenZusatzAdressenDb> builder)
    {
        // ToTable returns the same builder, so the reassignment keeps every later call aimed at
        // this table's mapping.
        builder = builder.ToTable("KUNDENZUSATZADRESSEN");


        // ID is the sole key column. EF tracks entities by it, so two instances with the same ID
        // cannot be attached to one context at once.
        builder.HasKey(e => e.ID);

        // The key is a fixed 14-character Char column, and a short value is blank-padded in the
        // database. On Add, EF calls RadixNewIdValueGenerator only when ID still holds its default
        // value, so an ID set by the caller is kept.
        builder.Property(x => x.ID).HasColumnName("KzusAdrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName take their column name from the model's naming
        // convention. This FirmaID column is 3 characters wide.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Typ gets only a column name. Its database type follows the provider's default for the
        // property's CLR type.
        builder.Property(x => x.Typ).HasColumnName("KzusAdrTyp");

        builder.Property(x => x.Vorschlag).HasColumnName("KzusAdrVorschlag");

        // KunID is 14 characters wide, the same width as this table's own key. It also serves as
        // the foreign key for the Kunden link configured at the end.
        builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.AdrID).HasColumnType("Char").HasMaxLength(14);

        // Varchar2 stores the string without padding, unlike Char. The database rejects values
        // longer than 30 characters on save.
        builder.Property(x => x.Suchbegriff).HasColumnName("KzusAdrSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);

        // MwStID, WaehrID and ZartID share the 14-character ID width. Of these three, only WaehrID
        // gets a relationship below. The other two are set up here only as plain columns.
        builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.WaehrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.ZartID).HasColumnType("Char").HasMaxLength(14);

        // The stop-1 and stop-2 groups each map Von, Bis and Ziel to 4-character Char columns.
        // These use the KZusAdr prefix with a capital Z.
        builder.Property(x => x.ZahlStop1Von).HasColumnName("KZusAdrZahlStop1Von").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.ZahlStop1Bis).HasColumnName("KZusAdrZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.ZahlStop1Ziel).HasColumnName("KZusAdrZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.ZahlStop2Von).HasColumnName("KZusAdrZahlStop2Von").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.ZahlStop2Bis).HasColumnName("KZusAdrZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.ZahlStop2Ziel).HasColumnName("KZusAdrZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.PreisSchlID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.RabatteAnzeigen).HasColumnName("KzusAdrRabatteAnzeigen");

        builder.Property(x => x.VersArtID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.VersMittelID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.FraID).HasColumnType("Char").HasMaxLength(14);

        // VertrID, together with VertrID2 to VertrID5 further down, gets no relationship in this
        // configuration. Each is set up only as a Char(14) column.
        builder.Property(x => x.VertrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.BesuchsZyklus).HasColumnName("KzusAdrBesuchsZyklus");

        builder.Property(x => x.LiefBedID).HasColumnType("Char").HasMaxLength(14);

        // The LiefBed value, kilometre and travel-time columns appear in three groups: no suffix,
        // suffix 2 and suffix 3. Each group maps to its own columns.
        builder.Property(x => x.LiefBedWert).HasColumnName("KzusAdrLiefBedWert");

        builder.Property(x => x.LiefBedAnzahlKM).HasColumnName("KzusAdrLiefBedAnzahlKM");

        builder.Property(x => x.LiefBedAnzahlFahrtZeit).HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit");

        builder.Property(x => x.VerpackSpesen).HasColumnName("KzusAdrVerpackSpesen");

        // VerpackArt is stored as Varchar2 with at most 50 characters.
        builder.Property(x => x.VerpackArt).HasColumnName("KzusAdrVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);

        builder.Property(x => x.SpesenBerech).HasColumnName("KZusAdrSpesenBerech");

        builder.Property(x => x.SammelRechn).HasColumnName("KZusAdrSammelRechn");

        builder.Property(x => x.FakturierPeriode).HasColumnName("KZusAdrFakturierPeriode");

        builder.Property(x => x.DokVorschlag).HasColumnName("KZusAdrDokVorschlag");

        builder.Property(x => x.PreisDruckLfs).HasColumnName("KZusAdrPreisDruckLfs");

        builder.Property(x => x.PreisInklusive).HasColumnName("KZusAdrPreisInklusive");

        builder.Property(x => x.Restposten).HasColumnName("KzusAdrRestposten");

        builder.Property(x => x.NichtLieferbar).HasColumnName("KZusAdrNichtLieferbar");

        // Bemerkung is capped at 4000 characters, the usual upper limit for a VARCHAR2 column in
        // Oracle.
        builder.Property(x => x.Bemerkung).HasColumnName("KzusAdrBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);

        builder.Property(x => x.Gesperrt).HasColumnName("KZusAdrGesperrt");

        builder.Property(x => x.Inaktiv).HasColumnName("KZusAdrInAktiv");

        // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of every
        // UPDATE and DELETE for this entity. If that stored value changed after the row was read,
        // zero rows are affected and EF throws DbUpdateConcurrencyException. A conflict is caught
        // only when the stored value differs from the one read.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();

        // The audit user columns use the 14-character ID width. No column name is given, so the
        // naming convention decides it.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.RechnungsRabatt1).HasColumnName("KZusAdrRechnungsRabatt1");

        builder.Property(x => x.RechnungsRabatt2).HasColumnName("KZusAdrRechnungsRabatt2");

        builder.Property(x => x.RechnungsRabatt3).HasColumnName("KZusAdrRechnungsRabatt3");

        builder.Property(x => x.RechnungsRabatt4).HasColumnName("KZusAdrRechnungsRabatt4");

        builder.Property(x => x.RechnungsRabatt5).HasColumnName("KZusAdrRechnungsRabatt5");

        builder.Property(x => x.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.EPKlaID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.ZoneKlaID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.VertrID2).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.VertrID3).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.VertrID4).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.VertrID5).HasColumnType("Char").HasMaxLength(14);

        // The five Vertr labels are fixed 10-character Char columns, so shorter labels come back
        // blank-padded.
        builder.Property(x => x.VertrLabel).HasColumnName("KzusAdrVertrLabel").HasColumnType("Char").HasMaxLength(10);

        builder.Property(x => x.Vertr2Label).HasColumnName("KzusAdrVertr2Label").HasColumnType("Char").HasMaxLength(10);

        builder.Property(x => x.Vertr3Label).HasColumnName("KzusAdrVertr3Label").HasColumnType("Char").HasMaxLength(10);

        builder.Property(x => x.Vertr4Label).HasColumnName("KzusAdrVertr4Label").HasColumnType("Char").HasMaxLength(10);

        builder.Property(x => x.Vertr5Label).HasColumnName("KzusAdrVertr5Label").HasColumnType("Char").HasMaxLength(10);

        builder.Property(x => x.LiefBedID2).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.LiefBedWert2).HasColumnName("KzusAdrLiefBedWert2");

        builder.Property(x => x.LiefBedAnzahlKM2).HasColumnName("KzusAdrLiefBedAnzahlKM2");

        builder.Property(x => x.LiefBedAnzahlFahrtZeit2).HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit2");

        builder.Property(x => x.EVAn).HasColumnName("KZusAdrEVAn");

        builder.Property(x => x.EVRechnung).HasColumnName("KZusAdrEVRechnung");

        // Each e-mail address column paired with an EV flag (Rechnung, Mahnung, LieferAvis) allows
        // 200 characters.
        builder.Property(x => x.EVRechnungEMail).HasColumnName("KZusAdrEVRechnungEMail").HasColumnType("Varchar2").HasMaxLength(200);

        builder.Property(x => x.EVMahnung).HasColumnName("KZusAdrEVMahnung");

        builder.Property(x => x.EVMahnungEMail).HasColumnName("KZusAdrEVMahnungEMail").HasColumnType("Varchar2").HasMaxLength(200);

        builder.Property(x => x.EnPhysPerson).HasColumnName("KZusAdrEnPhysPerson");

        builder.Property(x => x.EnNachname).HasColumnName("KZusAdrEnNachname").HasColumnType("Varchar2").HasMaxLength(50);

        builder.Property(x => x.EnVorname).HasColumnName("KZusAdrEnVorname").HasColumnType("Varchar2").HasMaxLength(50);

        builder.Property(x => x.EnGeschlecht).HasColumnName("KZusAdrEnGeschlecht");

        builder.Property(x => x.EnGeburtsdatum).HasColumnName("KZusAdrEnGeburtsdatum");

        builder.Property(x => x.EnGeburtsort).HasColumnName("KZusAdrEnGeburtsort").HasColumnType("Varchar2").HasMaxLength(50);

        // EnGeburtsprovinz is a fixed 2-character Char column, so a 1-character value is read back
        // with a trailing blank.
        builder.Property(x => x.EnGeburtsprovinz).HasColumnName("KZusAdrEnGeburtsprovinz").HasColumnType("Char").HasMaxLength(2);

        builder.Property(x => x.EnInhaberTyp).HasColumnName("KZusAdrEnInhaberTyp");

        builder.Property(x => x.EnDatumBeginn).HasColumnName("KZusAdrEnDatumBeginn");

        builder.Property(x => x.EnDatumEnde).HasColumnName("KZusAdrEnDatumEnde");

        builder.Property(x => x.EnNutzungsTyp).HasColumnName("KzusAdrEnNutzungsTyp");

        builder.Property(x => x.EnKatastral).HasColumnName("KzusAdrEnKatastral").HasColumnType("Varchar2").HasMaxLength(50);

        builder.Property(x => x.EnKatastralKode).HasColumnName("KZusAdrEnKatastralKode").HasColumnType("Char").HasMaxLength(5);

        builder.Property(x => x.EnAnschlussTyp).HasColumnName("KZusAdrEnAnschlussTyp");

        builder.Property(x => x.EnSektion).HasColumnName("KZusAdrEnSektion").HasColumnType("Char").HasMaxLength(3);

        builder.Property(x => x.EnParzelleArt).HasColumnName("KZusAdrEnParzelleArt");

        builder.Property(x => x.EnFehlKatasterDaten).HasColumnName("KZusAdrEnFehlKatasterDaten");

        // TPLKlaID is one of four Klassifizierungen keys. Together with PreisListeKlaID, EPKlaID
        // and ZoneKlaID, each gets its own navigation property below.
        builder.Property(x => x.TPLKlaID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.EnBlattAN).HasColumnName("KZusAdrEnBlattAN").HasColumnType("Char").HasMaxLength(5);

        builder.Property(x => x.EnParzelleAN).HasColumnName("KZusAdrEnParzelleAN").HasColumnType("Char").HasMaxLength(5);

        builder.Property(x => x.EnParzelleErweitAN).HasColumnName("KZusAdrEnParzelleErweitAN").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.EnParzelleSubAN).HasColumnName("KZusAdrEnParzelleSubAN").HasColumnType("Char").HasMaxLength(4);

        builder.Property(x => x.Teuerungszuschlag).HasColumnName("KZusAdrTeuerungszuschlag");

        builder.Property(x => x.BnkGrpID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.BankID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.CodiceSia).HasColumnName("KZusAdrCodiceSia").HasColumnType("Char").HasMaxLength(5);

        builder.Property(x => x.Kontonummer).HasColumnName("KZusAdrKontonummer").HasColumnType("Varchar2").HasMaxLength(16);

        // KontonummerCIN allows a single character. Kontonummer allows 16 characters and IBAN 31,
        // all stored as Varchar2.
        builder.Property(x => x.KontonummerCIN).HasColumnName("KZusAdrKontonummerCIN").HasColumnType("Varchar2").HasMaxLength(1);

        builder.Property(x => x.IBAN).HasColumnName("KZusAdrIBAN").HasColumnType("Varchar2").HasMaxLength(31);

        builder.Property(x => x.EVLieferAvis).HasColumnName("KZusAdrEVLieferAvis");

        builder.Property(x => x.EVLieferAvisEMail).HasColumnName("KZusAdrEVLieferAvisEMail").HasColumnType("Varchar2").HasMaxLength(200);

        builder.Property(x => x.EnDatumAender).HasColumnName("KZusAdrEnDatumAender");

        builder.Property(x => x.MandatNummer).HasColumnName("KZusAdrMandatNummer").HasColumnType("Varchar2").HasMaxLength(35);

        builder.Property(x => x.MandatDatum).HasColumnName("KZusAdrMandatDatum");

        builder.Property(x => x.Mandat1Export).HasColumnName("KZusAdrMandat1Export");

        builder.Property(x => x.VertrBesuchsZeiten).HasColumnName("KZusAdrVertrBesuchsZeiten").HasColumnType("Varchar2").HasMaxLength(200);

        builder.Property(x => x.AnlieferZeiten).HasColumnName("KZusAdrAnlieferZeiten").HasColumnType("Varchar2").HasMaxLength(200);

        builder.Property(x => x.OeffnungsZeiten).HasColumnName("KZusAdrOeffnungsZeiten").HasColumnType("Varchar2").HasMaxLength(200);

        // CodiceDestinario (7 characters, column KZusAdrCodiceDestinario) and KZusCodiceDestinario
        // (6 characters, naming-convention column) are two separate columns. Writing one does not
        // change the other.
        builder.Property(x => x.CodiceDestinario).HasColumnName("KZusAdrCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7);

        builder.Property(x => x.RifAmministrazione).HasColumnName("KZusAdrRifAmministrazione").HasColumnType("Varchar2").HasMaxLength(20);

        builder.Property(x => x.KZusCodiceDestinario).HasColumnType("Varchar2").HasMaxLength(6);

        builder.Property(x => x.EVRechnungUeberPEC).HasColumnName("KZusAdrEVRechnungUeberPEC");

        builder.Property(x => x.CIG).HasColumnName("KZusAdrCIG").HasColumnType("Varchar2").HasMaxLength(20);

        builder.Property(x => x.CUP).HasColumnName("KZusAdrCUP").HasColumnType("Varchar2").HasMaxLength(20);

        builder.Property(x => x.FatturaPACausale).HasColumnName("KZusAdrFatturaPACausale");

        builder.Property(x => x.BenID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.LiefBedIDAlternativ).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.LiefBedWert3).HasColumnName("KzusAdrLiefBedWert3");

        builder.Property(x => x.LiefBedAnzahlKM3).HasColumnName("KzusAdrLiefBedAnzahlKM3");

        builder.Property(x => x.LiefBedAnzahlFahrtZeit3).HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit3");

        builder.Property(x => x.StgrpID).HasColumnType("Char").HasMaxLength(14);

        // The B2B code column holds 7 characters, and its Pec column holds 80.
        builder.Property(x => x.CodiceDestinarioB2B).HasColumnName("KZusAdrCodiceDestinarioB2B").HasColumnType("Varchar2").HasMaxLength(7);

        builder.Property(x => x.CodiceDestinarioB2BPec).HasColumnName("KZusAdrCodiceDestinarioB2BPec").HasColumnType("Varchar2").HasMaxLength(80);

        // WithMany() with no argument makes the link one-way: this entity points to Kunden, but
        // Kunden gets no collection of these rows. Whether the link is required follows from
        // whether KunID is nullable.
        builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
        builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
        // Klassifizierungen is referenced four times. Each reference has its own navigation
        // property and key column, so EF builds four separate relationships instead of merging
        // them into one.
        builder.HasOne(q => q.Klassifizierungen_PreisListeKlaID).WithMany().HasForeignKey(q => q.PreisListeKlaID);
        builder.HasOne(q => q.Klassifizierungen_EPKlaID).WithMany().HasForeignKey(q => q.EPKlaID);
        builder.HasOne(q => q.Klassifizierungen_ZoneKlaID).WithMany().HasForeignKey(q => q.ZoneKlaID);
        // Only these seven ID columns become foreign keys in the model. The other Char(14) IDs
        // stay plain columns, so this model neither loads related rows for them nor checks them.
        builder.HasOne(q => q.Klassifizierungen_TPLKlaID).WithMany().HasForeignKey(q => q.TPLKlaID);

    }
}
