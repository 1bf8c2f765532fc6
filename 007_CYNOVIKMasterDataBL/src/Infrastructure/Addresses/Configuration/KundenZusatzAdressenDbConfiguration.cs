/*
 * Maps the KundenZusatzAdressenDb entity onto the KUNDENZUSATZADRESSEN table for Entity Framework
 * Core, giving properties a column name, store type and maximum length where the defaults would
 * not fit. Configure is the only method: it sets the table, a single string key with a value
 * generator, a concurrency token, and two many-to-one links, to KundenDb through KunID and to
 * AdressenDb through AdrID. A property with no HasColumnName keeps its own name as its column
 * name. A property with no HasColumnType gets the provider's default store type for its CLR type,
 * while the Char and Varchar2 names are passed to the database as written.
 */
using System;
using System.Linq.Expressions;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration lets the model builder apply this class to
/// KundenZusatzAdressenDb, and the settings here override EF Core conventions for this entity only.
/// </summary>
public class KundenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<KundenZusatzAdressenDb>
{
    /// <summary>
    /// Called with the entity's builder while the model is built, not per query. Each fluent chain
    /// sets facets of one property, and the foreign keys at the end reuse the KunID and AdrID
    /// properties configured earlier in the method.
    /// </summary>
    public void Configure(EntityTypeBuilder<KundenZusatzAdressenDb> builder)
    {
        // Without this call the table name would come from EF Core naming conventions instead of
        // this fixed upper-case name.
        builder.ToTable("KUNDENZUSATZADRESSEN");

        // The key is the single ID property configured just below and stored in column KzusAdrID,
        // so each row is identified by that one 14-character value.
        builder.HasKey("ID");

        // HasValueGenerator makes EF Core ask the generator for a value when an entity is added
        // with ID still at its default. For example, an ID of null on Add gets a generated value,
        // while an ID already set is kept. Because the column is Char(14), generated values must
        // fit 14 characters.
        builder.Property("ID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("KzusAdrID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties named by string are resolved by name when the model is built. If the CLR
        // property is renamed without changing this string, EF Core cannot find a property type
        // and the model build throws. With no HasColumnName, the column is also called FirmaID.
        builder.Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Lambda-selected properties are checked by the compiler. Here only the column name is
        // set, so the store type follows the provider's mapping of Typ's CLR type.
        builder.Property(q => q.Typ)
            .HasColumnName("KzusAdrTyp");

        builder.Property(q => q.Vorschlag)
            .HasColumnName("KzusAdrVorschlag");

        builder.Property("KunID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("AdrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // EF Core does not check HasMaxLength when saving. A Suchbegriff longer than 30 characters
        // reaches the database, which rejects the insert or update.
        builder.Property("Suchbegriff")
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KzusAdrSuchbegriff");

        builder.Property("MwStID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("WaehrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ZartID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // The two ZahlStop groups each hold Von, Bis and Ziel in Char(4) columns. Their prefix is
        // spelled KZusAdr while many other columns use KzusAdr, and each name is passed as
        // written, so edits must keep the exact spelling the table uses.
        builder.Property("ZahlStop1Von")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop1Von");

        builder.Property("ZahlStop1Bis")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop1Bis");

        builder.Property("ZahlStop1Ziel")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop1Ziel");

        builder.Property("ZahlStop2Von")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop2Von");

        builder.Property("ZahlStop2Bis")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop2Bis");

        builder.Property("ZahlStop2Ziel")
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrZahlStop2Ziel");

        builder.Property("PreisSchlID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.RabatteAnzeigen)
            .HasColumnName("KzusAdrRabatteAnzeigen");

        builder.Property("VersArtID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VersMittelID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("FraID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VertrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.BesuchsZyklus)
            .HasColumnName("KzusAdrBesuchsZyklus");

        builder.Property("LiefBedID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.LiefBedWert)
            .HasColumnName("KzusAdrLiefBedWert");

        builder.Property(q => q.LiefBedAnzahlKM)
            .HasColumnName("KzusAdrLiefBedAnzahlKM");

        builder.Property(q => q.LiefBedAnzahlFahrtZeit)
            .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit");

        builder.Property(q => q.VerpackSpesen)
            .HasColumnName("KzusAdrVerpackSpesen");

        builder.Property(q => q.VerpackArt)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("KzusAdrVerpackArt");

        builder.Property(q => q.SpesenBerech)
            .HasColumnName("KZusAdrSpesenBerech");

        builder.Property(q => q.SammelRechn)
            .HasColumnName("KZusAdrSammelRechn");

        builder.Property(q => q.FakturierPeriode)
            .HasColumnName("KZusAdrFakturierPeriode");

        builder.Property(q => q.DokVorschlag)
            .HasColumnName("KZusAdrDokVorschlag");

        builder.Property(q => q.PreisDruckLfs)
            .HasColumnName("KZusAdrPreisDruckLfs");

        builder.Property(q => q.PreisInklusive)
            .HasColumnName("KZusAdrPreisInklusive");

        builder.Property(q => q.Restposten)
            .HasColumnName("KzusAdrRestposten");

        builder.Property(q => q.NichtLieferbar)
            .HasColumnName("KZusAdrNichtLieferbar");

        builder.Property(q => q.Bemerkung)
            .HasColumnType("Varchar2")
            .HasMaxLength(4000)
            .HasColumnName("KzusAdrBemerkung");

        builder.Property(q => q.Gesperrt)
            .HasColumnName("KZusAdrGesperrt");

        builder.Property(q => q.Inaktiv)
            .HasColumnName("KZusAdrInAktiv");

        // EF Core adds the originally read UpdateCnt to the WHERE clause of each UPDATE and DELETE
        // for this entity. If the stored value no longer matches, no row is affected and
        // SaveChanges throws DbUpdateConcurrencyException. This mapping only adds the check and
        // does not change the value itself.
        builder.Property("UpdateCnt")
            .IsConcurrencyToken();

        builder.Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // RechnungsRabatt1 to RechnungsRabatt5 are five parallel columns that differ only by
        // suffix, and their store types come from the CLR types of the properties.
        builder.Property(q => q.RechnungsRabatt1)
            .HasColumnName("KZusAdrRechnungsRabatt1");

        builder.Property(q => q.RechnungsRabatt2)
            .HasColumnName("KZusAdrRechnungsRabatt2");

        builder.Property(q => q.RechnungsRabatt3)
            .HasColumnName("KZusAdrRechnungsRabatt3");

        builder.Property(q => q.RechnungsRabatt4)
            .HasColumnName("KZusAdrRechnungsRabatt4");

        builder.Property(q => q.RechnungsRabatt5)
            .HasColumnName("KZusAdrRechnungsRabatt5");

        builder.Property("PreisListeKlaID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("EPKlaID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ZoneKlaID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // VertrID2 to VertrID5, together with VertrID above, form five Char(14) slots. Each slot
        // has a matching Char(10) label configured below.
        builder.Property("VertrID2")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VertrID3")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VertrID4")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VertrID5")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Char is a fixed-width type, so the database pads shorter labels with blanks. For
        // example, a stored "ABC" reads back as "ABC" followed by seven spaces, which matters when
        // such values are compared in code.
        builder.Property(q => q.VertrLabel)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("KzusAdrVertrLabel");

        builder.Property(q => q.Vertr2Label)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("KzusAdrVertr2Label");

        builder.Property(q => q.Vertr3Label)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("KzusAdrVertr3Label");

        builder.Property(q => q.Vertr4Label)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("KzusAdrVertr4Label");

        builder.Property(q => q.Vertr5Label)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("KzusAdrVertr5Label");

        // Second set of delivery values, mirroring LiefBedID with Wert2, AnzahlKM2 and
        // AnzahlFahrtZeit2. The third set further down pairs Wert3, AnzahlKM3 and AnzahlFahrtZeit3
        // with LiefBedIDAlternativ instead of a LiefBedID3.
        builder.Property("LiefBedID2")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.LiefBedWert2)
            .HasColumnName("KzusAdrLiefBedWert2");

        builder.Property(q => q.LiefBedAnzahlKM2)
            .HasColumnName("KzusAdrLiefBedAnzahlKM2");

        builder.Property(q => q.LiefBedAnzahlFahrtZeit2)
            .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit2");

        // E-Rechnung

        builder.Property(q => q.EVAn)
            .HasColumnName("KZusAdrEVAn");

        builder.Property(q => q.EVRechnung)
            .HasColumnName("KZusAdrEVRechnung");

        builder.Property(q => q.EVRechnungEMail)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrEVRechnungEMail");

        builder.Property(q => q.EVMahnung)
            .HasColumnName("KZusAdrEVMahnung");

        builder.Property(q => q.EVMahnungEMail)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrEVMahnungEMail");

        // Kataster-Eintrag / EN-Daten

        builder.Property(q => q.EnPhysPerson)
            .HasColumnName("KZusAdrEnPhysPerson");

        builder.Property(q => q.EnNachname)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("KZusAdrEnNachname");

        builder.Property(q => q.EnVorname)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("KZusAdrEnVorname");

        builder.Property(q => q.EnGeschlecht)
            .HasColumnName("KZusAdrEnGeschlecht");

        // Dates and other non-string fields here set only a column name, so their store type is
        // whatever the provider maps their CLR type to.
        builder.Property(q => q.EnGeburtsdatum)
            .HasColumnName("KZusAdrEnGeburtsdatum");

        builder.Property(q => q.EnGeburtsort)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("KZusAdrEnGeburtsort");

        builder.Property(q => q.EnGeburtsprovinz)
            .HasColumnType("Char")
            .HasMaxLength(2)
            .HasColumnName("KZusAdrEnGeburtsprovinz");

        builder.Property(q => q.EnInhaberTyp)
            .HasColumnName("KZusAdrEnInhaberTyp");

        builder.Property(q => q.EnDatumBeginn)
            .HasColumnName("KZusAdrEnDatumBeginn");

        builder.Property(q => q.EnDatumEnde)
            .HasColumnName("KZusAdrEnDatumEnde");

        builder.Property(q => q.EnNutzungsTyp)
            .HasColumnName("KzusAdrEnNutzungsTyp");

        builder.Property(q => q.EnKatastral)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("KzusAdrEnKatastral");

        builder.Property(q => q.EnKatastralKode)
            .HasColumnType("Char")
            .HasMaxLength(5)
            .HasColumnName("KZusAdrEnKatastralKode");

        builder.Property(q => q.EnAnschlussTyp)
            .HasColumnName("KZusAdrEnAnschlussTyp");

        builder.Property(q => q.EnSektion)
            .HasColumnType("Char")
            .HasMaxLength(3)
            .HasColumnName("KZusAdrEnSektion");

        builder.Property(q => q.EnParzelleArt)
            .HasColumnName("KZusAdrEnParzelleArt");

        builder.Property(q => q.EnFehlKatasterDaten)
            .HasColumnName("KZusAdrEnFehlKatasterDaten");

        // TPLKlaID is selected by lambda but given no HasColumnName, so its column is named
        // TPLKlaID without the KZusAdr prefix its neighbours carry.
        builder.Property(q => q.TPLKlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.EnBlattAN)
            .HasColumnType("Char")
            .HasMaxLength(5)
            .HasColumnName("KZusAdrEnBlattAN");

        builder.Property(q => q.EnParzelleAN)
            .HasColumnType("Char")
            .HasMaxLength(5)
            .HasColumnName("KZusAdrEnParzelleAN");

        builder.Property(q => q.EnParzelleErweitAN)
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrEnParzelleErweitAN");

        builder.Property(q => q.EnParzelleSubAN)
            .HasColumnType("Char")
            .HasMaxLength(4)
            .HasColumnName("KZusAdrEnParzelleSubAN");

        builder.Property(q => q.Teuerungszuschlag)
            .HasColumnName("KZusAdrTeuerungszuschlag");

        // Bankdaten

        builder.Property("BnkGrpID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // BankID keeps its own name as the column name, like BnkGrpID above. The bank fields that
        // follow it use the KZusAdr prefix.
        builder.Property("BankID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.CodiceSia)
            .HasColumnType("Char")
            .HasMaxLength(5)
            .HasColumnName("KZusAdrCodiceSia");

        builder.Property(q => q.Kontonummer)
            .HasColumnType("Varchar2")
            .HasMaxLength(16)
            .HasColumnName("KZusAdrKontonummer");

        builder.Property(q => q.KontonummerCIN)
            .HasColumnType("Varchar2")
            .HasMaxLength(1)
            .HasColumnName("KZusAdrKontonummerCIN");

        builder.Property(q => q.IBAN)
            .HasColumnType("Varchar2")
            .HasMaxLength(31)
            .HasColumnName("KZusAdrIBAN");

        builder.Property(q => q.EVLieferAvis)
            .HasColumnName("KZusAdrEVLieferAvis");

        builder.Property(q => q.EVLieferAvisEMail)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrEVLieferAvisEMail");

        builder.Property(q => q.EnDatumAender)
            .HasColumnName("KZusAdrEnDatumAender");

        builder.Property(q => q.MandatNummer)
            .HasColumnType("Varchar2")
            .HasMaxLength(35)
            .HasColumnName("KZusAdrMandatNummer");

        builder.Property(q => q.MandatDatum)
            .HasColumnName("KZusAdrMandatDatum");

        builder.Property(q => q.Mandat1Export)
            .HasColumnName("KZusAdrMandat1Export");

        // Lieferdaten
        builder.Property(q => q.VertrBesuchsZeiten)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrVertrBesuchsZeiten");

        builder.Property(q => q.AnlieferZeiten)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrAnlieferZeiten");

        builder.Property(q => q.OeffnungsZeiten)
            .HasColumnType("Varchar2")
            .HasMaxLength(200)
            .HasColumnName("KZusAdrOeffnungsZeiten");

        // Elektronische Rechnung mit BDL
        builder.Property(q => q.CodiceDestinario)
            .HasColumnType("Varchar2")
            .HasMaxLength(7)
            .HasColumnName("KZusAdrCodiceDestinario");

        builder.Property(q => q.RifAmministrazione)
            .HasColumnType("Varchar2")
            .HasMaxLength(20)
            .HasColumnName("KZusAdrRifAmministrazione");

        // KZusCodiceDestinario is configured by string with no column name, so it maps to a column
        // of that exact name. Its length of 6 differs from the 7 of CodiceDestinario, and the two
        // are separate columns whose values are not kept in step by this mapping.
        builder.Property("KZusCodiceDestinario")
            .HasColumnType("Varchar2")
            .HasMaxLength(6);
        
        builder.Property(q => q.EVRechnungUeberPEC)
            .HasColumnName("KZusAdrEVRechnungUeberPEC");

        builder.Property(q => q.CIG)
            .HasColumnType("Varchar2")
            .HasMaxLength(20)
            .HasColumnName("KZusAdrCIG");

        builder.Property(q => q.CUP)
            .HasColumnType("Varchar2")
            .HasMaxLength(20)
            .HasColumnName("KZusAdrCUP");

        builder.Property(q => q.FatturaPACausale)
            .HasColumnName("KZusAdrFatturaPACausale");

        // Benelog

        builder.Property("BenID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // LiefBedIDAlternativ is the ID column for the third delivery set, whose Wert3, AnzahlKM3
        // and AnzahlFahrtZeit3 values follow.
        builder.Property("LiefBedIDAlternativ")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.LiefBedWert3)
            .HasColumnName("KzusAdrLiefBedWert3");

        builder.Property(q => q.LiefBedAnzahlKM3)
            .HasColumnName("KzusAdrLiefBedAnzahlKM3");

        builder.Property(q => q.LiefBedAnzahlFahrtZeit3)
            .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit3");

        // StgrpID, like the other string-named ID columns, is a Char(14) column whose name is
        // taken unchanged from the property.
        builder.Property("StgrpID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(q => q.CodiceDestinarioB2B)
            .HasColumnType("Varchar2")
            .HasMaxLength(7)
            .HasColumnName("KZusAdrCodiceDestinarioB2B");

        builder.Property(q => q.CodiceDestinarioB2BPec)
            .HasColumnType("Varchar2")
            .HasMaxLength(80)
            .HasColumnName("KZusAdrCodiceDestinarioB2BPec");

        // WithMany() with no argument means KundenDb has no collection navigation back to these
        // rows, so the link can be navigated only from this side. By EF Core convention, whether
        // the relationship is required, and its default delete behaviour, follow the nullability
        // of KunID: a required link cascades deletes.
        builder.HasOne<KundenDb>(q => q.Kunden)
            .WithMany()
            .HasForeignKey(q => q.KunID);
        // Same shape for AdrID. Each row references at most one customer and one address, while
        // any number of rows may point to the same KundenDb or AdressenDb.
        builder.HasOne<AdressenDb>(q => q.Adressen)
            .WithMany()
            .HasForeignKey(q => q.AdrID);
    }
}
