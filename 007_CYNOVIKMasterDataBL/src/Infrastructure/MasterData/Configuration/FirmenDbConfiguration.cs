/*
 * Maps the FirmenDb entity onto the FIRMEN table for Entity Framework Core. When the configuration
 * is applied to a model builder, Configure sets a two-part primary key and gives most properties
 * an explicit store type and length. It renames many properties to columns with a "Firma" prefix
 * and marks UpdateCnt as the optimistic-concurrency token. It ends by linking each row to up to
 * three address rows and one graphic row through its own foreign-key columns. The class holds no
 * state, so the mapping depends only on the calls inside Configure.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration keeps this mapping outside the DbContext; it takes effect
/// only when it is applied to the model, and the compiled model is then reused rather than rebuilt
/// on each query.
/// </summary>
public class FirmenDbConfiguration : IEntityTypeConfiguration<FirmenDb>
{
    /// <summary>
    /// Most properties are named by string, so the compiler does not check them. A misspelled or
    /// renamed CLR property surfaces only when EF Core builds the model, not at compile time.
    /// </summary>
    public void Configure(EntityTypeBuilder<FirmenDb> builder)
    {
        // The store types used below (Char, Varchar2, Blob) are passed to the provider as written,
        // so the mapping assumes a database that accepts these type names; Varchar2 is an Oracle
        // type.
        builder.ToTable("FIRMEN");

        // Rows are identified by the pair (IOSPrjKode, IDSequenz) in that order, so two rows may
        // share IOSPrjKode if their IDSequenz differs. Tracking a second entity with the same pair
        // in one context fails. Both parts are fixed-width Char columns, so the database
        // blank-pads shorter values on storage, and a key read back can carry trailing spaces.
        builder.HasKey(c => new { c.IOSPrjKode, c.IDSequenz });
        builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKZ").HasColumnType("Char").HasMaxLength(1);
        builder.Property("IOSPrjKode").HasColumnType("Char").HasMaxLength(12);
        builder.Property("IOSKundenKode").HasColumnType("Char").HasMaxLength(6);
        // HasColumnName changes only the database column; LINQ queries and code still use the CLR
        // name. Here Bezeichnung is stored in FirmaBezeichnung.
        builder.Property("Bezeichnung").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("FirmaBezeichnung");
        builder.Property("Reihenfolge").HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaReihenfolge");
        builder.Property("IDSequenz").HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaIDSequenz");
        builder.Property("FirmaIDSequenzKZ").HasColumnType("Char").HasMaxLength(1);
        // AdrID1 to AdrID3 hold the foreign keys of the three address links declared at the end of
        // Configure. Each holds at most 14 characters.
        builder.Property("AdrID1").HasColumnType("Char").HasMaxLength(14);
        builder.Property("AdrID2").HasColumnType("Char").HasMaxLength(14);
        builder.Property("AdrID3").HasColumnType("Char").HasMaxLength(14);
        // Blob columns carry no length limit and hold the binary logo data. The same applies to
        // LogoListen and LogoSymbol below.
        builder.Property("Logo").HasColumnType("Blob").HasColumnName("FirmaLogo");
        builder.Property("LogoListen").HasColumnType("Blob").HasColumnName("FirmaLogoListen");
        // Properties that only get a column name keep the store type that EF Core and the provider
        // infer from their CLR type.
        builder.Property("LogoListenDrucken").HasColumnName("FirmaLogoListenDrucken");
        builder.Property("ZeitListenDrucken").HasColumnName("FirmaZeitListenDrucken");
        builder.Property("VerschobenesJahr").HasColumnName("FirmaVerschobenesJahr");
        builder.Property("FristJahreswechsel").HasColumnName("FirmaFristJahreswechsel");
        // EF Core puts the original UpdateCnt into the WHERE clause of each UPDATE and DELETE. For
        // example, if a row is loaded with 5 and another writer saves 6 first, the statement
        // matches no row and SaveChanges throws DbUpdateConcurrencyException. This line only
        // compares the value and never changes it, so the counter must be advanced elsewhere for
        // conflicts to be detected.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        // The FirmaID properties in this block already carry the prefix, so they keep their names
        // as column names. Each is a fixed three-character Char column.
        builder.Property("FirmaIDSprachen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDAdressen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDBanken").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDBankgruppen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDBilanzgruppierungen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDDokumenteGruppen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDDokumenteZustaende").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDFraechter").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDGefahrenklassen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDGrafikdefinitionen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDHersteller").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDIntrastatgruppen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKonten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKunde").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDLieferanten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDLandesbezeichnungen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDMwStKodes").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDPreisSchluessel").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDVersandarten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDVersandmittel").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDWaehrungen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDZahlungsarten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDLieferbedingungen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKostenarten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDZusatzkostentraeger").HasColumnType("Char").HasMaxLength(3);
        // Varchar2 columns store only the characters given, while the Char columns around them are
        // blank-padded to their full length. This matters when stored values are compared with
        // trimmed strings.
        builder.Property("ISONr").HasColumnType("Varchar2").HasMaxLength(2).HasColumnName("FirmaISONr");
        builder.Property("MwStNr").HasColumnType("Varchar2").HasMaxLength(11).HasColumnName("FirmaMwStNr");
        builder.Property("SteuerNr").HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaSteuerNr");
        builder.Property("Rechtsform").HasColumnName("FirmaRechtsform");
        builder.Property("Nachname").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaNachname");
        builder.Property("Vorname").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaVorname");
        builder.Property("Geschlecht").HasColumnName("FirmaGeschlecht");
        builder.Property("Geburtsdatum").HasColumnName("FirmaGeburtsdatum");
        builder.Property("Geburtsort").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaGeburtsort");
        builder.Property("Geburtsprovinz").HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaGeburtsprovinz");
        builder.Property("SteuersitzOrt").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaSteuersitzOrt");
        builder.Property("SteuersitzProvinz").HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaSteuersitzProvinz");
        builder.Property("SteuersitzStrasse").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaSteuersitzStrasse");
        builder.Property("SteuersitzPLZ").HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaSteuersitzPLZ");
        builder.Property("FirmenBezeichnung").HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("FirmaFirmenBezeichnung");
        builder.Property("RechtssitzOrt").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtssitzOrt");
        builder.Property("RechtssitzProvinz").HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtssitzProvinz");
        builder.Property("RechtssitzStrasse").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtssitzStrasse");
        builder.Property("RechtssitzPLZ").HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaRechtssitzPLZ");
        builder.Property("RechtsvertreterNachname").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaRechtsvertreterNachname");
        builder.Property("RechtsvertreterVorname").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaRechtsvertreterVorname");
        builder.Property("RechtsvertreterSteuerNr").HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaRechtsvertreterSteuerNr");
        builder.Property("Telefon").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaTelefon");
        builder.Property("Telefax").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaTelefax");
        builder.Property("EMail").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaEMail");
        builder.Property("MwstSumEinzahlungAbi").HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaMwstSumEinzahlungAbi");
        builder.Property("MwstSumEinzahlungCab").HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaMwstSumEinzahlungCab");
        builder.Property("MwstLiqUnterschrFunktion").HasColumnName("FirmaMwstLiqUnterschrFunktion");
        builder.Property("MwstLiqUnterschrSteuerNr").HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaMwstLiqUnterschrSteuerNr");
        // These FirmaID columns keep their CLR names and fixed three-character width, like the
        // block above, even though they appear among the renamed columns.
        builder.Property("FirmaIDKostenebenen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDVerteilerschluessel").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDVerteilerschluesselDet").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKontenKostenarten").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDKontenKostenartenDet").HasColumnType("Char").HasMaxLength(3);
        builder.Property("FirmaIDBriefe").HasColumnType("Char").HasMaxLength(3);
        builder.Property("CodiceSia").HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaCodiceSia");
        builder.Property("BenutzerListenDrucken").HasColumnName("FirmaBenutzerListenDrucken");
        builder.Property("FirmaIDGarantieGruppen").HasColumnType("Char").HasMaxLength(3);
        builder.Property("IsSlave").HasColumnName("FirmaIsSlave");
        builder.Property("MwStLiqErklaererFunktion").HasColumnType("Char").HasMaxLength(1).HasColumnName("FirmaMwStLiqErklaererFunktion");
        builder.Property("MwStLiqErklaererSteuerNr").HasColumnType("Char").HasMaxLength(16).HasColumnName("FirmaMwStLiqErklaererSteuerNr");
        builder.Property("MwStLiqErklaererMwStNr").HasColumnType("Char").HasMaxLength(11).HasColumnName("FirmaMwStLiqErklaererMwStNr");
        builder.Property("CodiceAttivita").HasColumnType("Char").HasMaxLength(6).HasColumnName("FirmaCodiceAttivita");
        builder.Property("CodiceEasyAzi").HasColumnName("FirmaCodiceEasyAzi");
        builder.Property("INAILPosition").HasColumnType("Char").HasMaxLength(10).HasColumnName("FirmaINAILPosition");
        builder.Property("LogoSymbol").HasColumnType("Blob").HasColumnName("FirmaLogoSymbol");
        builder.Property("SteuersitzGemeindeKode").HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaSteuersitzGemeindeKode");
        builder.Property("SteuersitzDatumAender").HasColumnName("FirmaSteuersitzDatumAender");
        builder.Property("FirmenGesellschForm").HasColumnName("FirmaFirmenGesellschForm");
        builder.Property("RechtssitzGemeindeKode").HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaRechtssitzGemeindeKode");
        builder.Property("RechtssitzDatumAender").HasColumnName("FirmaRechtssitzDatumAender");
        builder.Property("RechtsvertrGeschlecht").HasColumnName("FirmaRechtsvertrGeschlecht");
        builder.Property("RechtsvertrGeburtsDatum").HasColumnName("FirmaRechtsvertrGeburtsDatum");
        builder.Property("RechtsvertrGeburtsOrt").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrGeburtsOrt");
        builder.Property("RechtsvertrGeburtsProv").HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtsvertrGeburtsProv");
        builder.Property("RechtsvertrOrt").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrOrt");
        builder.Property("RechtsvertrProvinz").HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtsvertrProvinz");
        builder.Property("RechtsvertrStrasse").HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrStrasse");
        builder.Property("RechtsvertrPLZ").HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaRechtsvertrPLZ");
        builder.Property("RechtsvertrTelefon").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrTelefon");
        builder.Property("RechtsvertrArtKode").HasColumnName("FirmaRechtsvertrArtKode");
        builder.Property("RechtsvertrArtDatum").HasColumnName("FirmaRechtsvertrArtDatum");
        builder.Property("LandesVersion").HasColumnName("FirmaLandesVersion");
        builder.Property("RechtsVertrArtMwstNr").HasColumnType("Char").HasMaxLength(11).HasColumnName("FirmaRechtsVertrArtMwstNr");
        builder.Property("RechtsvertrAuslKode").HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaRechtsvertrAuslKode");
        builder.Property("RechtsvertrAuslStaat").HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslStaat");
        builder.Property("RechtsvertrAuslOrt").HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslOrt");
        builder.Property("RechtsvertrAuslStrasse").HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslStrasse");
        builder.Property("AuslKode").HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaAuslKode");
        builder.Property("AuslStaat").HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaAuslStaat");
        builder.Property("AuslNrIdent").HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("FirmaAuslNrIdent");
        builder.Property("CodificaAttivita").HasColumnName("FirmaCodificaAttivita");
        // RegEinstID keeps its CLR name as the column name, unlike most of its neighbours.
        builder.Property("RegEinstID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("EmailPec").HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("FirmaEmailPec");
        builder.Property("SteuersitzHausnummer").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaSteuersitzHausnummer");
        builder.Property("RechtssitzHausnummer").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtssitzHausnummer");
        builder.Property("RechtsvertrHausnummer").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrHausnummer");
        builder.Property("RechtsvertrAuslHausnummer").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrAuslHausnummer");
        builder.Property("SEPACreditorID").HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("FirmaSEPACreditorID");
        // These three Firma-prefixed fields are Varchar2 rather than Char, so they are not padded
        // to their maximum length.
        builder.Property("FirmaIDRegimeFiscale").HasColumnType("Varchar2").HasMaxLength(4);
        builder.Property("FirmaIDOrtRegisterHandelskamme").HasColumnType("Varchar2").HasMaxLength(2);
        builder.Property("FirmaIDNummerREA").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property("CodiceSede").HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaCodiceSede");
        builder.Property("FirmaRechtsvertrMitArbGrafID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Inaktiv").HasColumnName("FirmaInaktiv");
        builder.Property("FirmaIDCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7);
        // Each FirmenDb points to at most one address through AdrID1, and many firms may share the
        // same address. WithMany() without an argument means Adressen has no collection pointing
        // back. No HasPrincipalKey is given, so the key refers to the principal's primary key.
        // Whether the link is required is left to EF Core, which decides it from the nullability
        // of AdrID1.
        builder.HasOne(q => q.Adressen_AdrID1).WithMany().HasForeignKey(q => q.AdrID1);
        // Three links lead to the same entity type. Naming the foreign key for each navigation
        // ties it to its own column, instead of leaving EF Core to choose or create a foreign-key
        // property by convention.
        builder.HasOne(q => q.Adressen_AdrID2).WithMany().HasForeignKey(q => q.AdrID2);
        builder.HasOne(q => q.Adressen_AdrID3).WithMany().HasForeignKey(q => q.AdrID3);
        // This link works like the address links: one optional or required graphic row per firm,
        // decided by the nullability of FirmaRechtsvertrMitArbGrafID, with no navigation back from
        // the graphic side.
        builder.HasOne(q => q.MitarbeiterGrafiken_FirmaRechtsvertrMitArbGrafID).WithMany().HasForeignKey(q => q.FirmaRechtsvertrMitArbGrafID);
    }
}
