/*
 * Maps the FirmenDb entity onto the FIRMEN table for Entity Framework Core. It sets the table, a
 * two-column key, column names, store types, maximum lengths and one concurrency token. EF Core
 * calls Configure once while building the model, and the resulting mapping then drives every
 * query, insert, update and migration for this entity. Most properties without a Firma prefix are
 * mapped to a column of the same name with Firma in front. Properties already starting with
 * FirmaID, and a few others, keep their property name as the column name by convention. Properties
 * given no type or length here get whatever store type the provider derives from their CLR type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

/// <summary>
/// Holds no state; the mapping takes effect only once the class is applied to a DbContext's model.
/// </summary>
public class FirmenDbConfiguration : IEntityTypeConfiguration<FirmenDb>
{
    public void Configure(EntityTypeBuilder<FirmenDb> builder)
    {
        // The table name is passed exactly as written, so its casing matters wherever the provider
        // quotes identifiers.
        builder.ToTable("FIRMEN");

        // A row is identified by the pair of IOSPrjKode and IDSequenz, so lookups by key need both
        // values. FirmaID alone is not a key, and no unique index is declared on it here.
        builder.HasKey(c => new { c.IOSPrjKode, c.IDSequenz }); // composed PK

        // Char columns are fixed-length, so a shorter value is padded with blanks in the database;
        // for example "AB" in Char(3) is held as "AB ". EF Core does not check HasMaxLength on
        // save, so an overlong value is rejected only by the database.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKZ).HasColumnType("Char").HasMaxLength(1);
        builder.Property(p => p.IOSPrjKode).HasColumnType("Char").HasMaxLength(12);
        builder.Property(p => p.IOSKundenKode).HasColumnType("Char").HasMaxLength(6);
        // Varchar2 is variable-length, so unlike the Char columns above, values come back without
        // trailing padding.
        builder.Property(p => p.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("FirmaBezeichnung");
        builder.Property(p => p.Reihenfolge).HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaReihenfolge");
        // This is the second half of the key, stored in column FirmaIDSequenz; renaming either the
        // property or the column changes what the key maps to.
        builder.Property(p => p.IDSequenz).HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaIDSequenz");
        builder.Property(p => p.FirmaIDSequenzKZ).HasColumnType("Char").HasMaxLength(1);
        builder.Property(p => p.AdrID1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.AdrID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.AdrID3).HasColumnType("Char").HasMaxLength(14);
        // Blob columns have no length limit here, and the whole image is read with every FirmenDb
        // loaded as an entity unless a query projects it away.
        builder.Property(p => p.Logo).HasColumnType("Blob").HasColumnName("FirmaLogo");
        builder.Property(p => p.LogoListen).HasColumnType("Blob").HasColumnName("FirmaLogoListen");
        // With no column type given, the provider chooses the store type from the property's CLR
        // type; the same holds for every property below configured only with HasColumnName.
        builder.Property(p => p.LogoListenDrucken).HasColumnName("FirmaLogoListenDrucken");
        builder.Property(p => p.ZeitListenDrucken).HasColumnName("FirmaZeitListenDrucken");
        builder.Property(p => p.VerschobenesJahr).HasColumnName("FirmaVerschobenesJahr");
        builder.Property(p => p.FristJahreswechsel).HasColumnName("FirmaFristJahreswechsel");
        // EF Core adds the originally read UpdateCnt to the WHERE clause of each UPDATE and DELETE
        // for this row. If the row was loaded with 5 and another writer has since stored 6, the
        // statement matches no row and SaveChanges throws DbUpdateConcurrencyException. Nothing
        // here makes the value generated, so it changes only when the code assigns it.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken(); // optimistic lock counter in table
        // CreateUser and UpdateUser keep their property names as column names and share the
        // Char(14) width of AdrID1 to AdrID3.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // Each FirmaID... property from here on uses FirmaID's Char(3) width and maps to a column
        // of its own name. Only plain columns are declared; no foreign keys or navigations are
        // configured here.
        builder.Property(p => p.FirmaIDSprachen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDAdressen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDBanken).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDBankgruppen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDBilanzgruppierungen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDDokumenteGruppen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDDokumenteZustaende).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDFraechter).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDGefahrenklassen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDGrafikdefinitionen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDHersteller).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDIntrastatgruppen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKonten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKunde).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDLieferanten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDLandesbezeichnungen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDMwStKodes).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDPreisSchluessel).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDVersandarten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDVersandmittel).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDWaehrungen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDZahlungsarten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDLieferbedingungen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKostenarten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDZusatzkostentraeger).HasColumnType("Char").HasMaxLength(3);
        // Like most properties without a Firma prefix, the columns from here on are renamed with
        // that prefix, so the entity and the table differ in name.
        builder.Property(p => p.ISONr).HasColumnType("Varchar2").HasMaxLength(2).HasColumnName("FirmaISONr");
        builder.Property(p => p.MwStNr).HasColumnType("Varchar2").HasMaxLength(11).HasColumnName("FirmaMwStNr");
        builder.Property(p => p.SteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaSteuerNr");
        builder.Property(p => p.Rechtsform).HasColumnName("FirmaRechtsform");
        builder.Property(p => p.Nachname).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaNachname");
        builder.Property(p => p.Vorname).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaVorname");
        builder.Property(p => p.Geschlecht).HasColumnName("FirmaGeschlecht");
        builder.Property(p => p.Geburtsdatum).HasColumnName("FirmaGeburtsdatum");
        builder.Property(p => p.Geburtsort).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaGeburtsort");
        // Province columns here and below are fixed Char(2), while place names and streets are
        // Varchar2(40).
        builder.Property(p => p.Geburtsprovinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaGeburtsprovinz");
        builder.Property(p => p.SteuersitzOrt).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaSteuersitzOrt");
        builder.Property(p => p.SteuersitzProvinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaSteuersitzProvinz");
        builder.Property(p => p.SteuersitzStrasse).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaSteuersitzStrasse");
        builder.Property(p => p.SteuersitzPLZ).HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaSteuersitzPLZ");
        builder.Property(p => p.FirmenBezeichnung).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("FirmaFirmenBezeichnung");
        builder.Property(p => p.RechtssitzOrt).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtssitzOrt");
        builder.Property(p => p.RechtssitzProvinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtssitzProvinz");
        builder.Property(p => p.RechtssitzStrasse).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtssitzStrasse");
        builder.Property(p => p.RechtssitzPLZ).HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaRechtssitzPLZ");
        builder.Property(p => p.RechtsvertreterNachname).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaRechtsvertreterNachname");
        builder.Property(p => p.RechtsvertreterVorname).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("FirmaRechtsvertreterVorname");
        builder.Property(p => p.RechtsvertreterSteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaRechtsvertreterSteuerNr");
        builder.Property(p => p.Telefon).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaTelefon");
        builder.Property(p => p.Telefax).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaTelefax");
        builder.Property(p => p.EMail).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaEMail");

        builder.Property(p => p.MwstSumEinzahlungAbi).HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaMwstSumEinzahlungAbi");  //Char(5)
        builder.Property(p => p.MwstSumEinzahlungCab).HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaMwstSumEinzahlungCab");  //Char(5)
        // No type is set for this column, while the related MwStLiqErklaererFunktion further down
        // is pinned to Char(1).
        builder.Property(p => p.MwstLiqUnterschrFunktion).HasColumnName("FirmaMwstLiqUnterschrFunktion");
        builder.Property(p => p.MwstLiqUnterschrSteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("FirmaMwstLiqUnterschrSteuerNr");   //Varchar2(16)
        // Like the earlier block, these FirmaID... columns use Char(3) and keep their property
        // names.
        builder.Property(p => p.FirmaIDKostenebenen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDVerteilerschluessel).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDVerteilerschluesselDet).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKontenKostenarten).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDKontenKostenartenDet).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.FirmaIDBriefe).HasColumnType("Char").HasMaxLength(3);

        // CodiceSia is fixed Char(5), so codes shorter than five characters come back
        // blank-padded.
        builder.Property(p => p.CodiceSia).HasColumnType("Char").HasMaxLength(5).HasColumnName("FirmaCodiceSia");
        builder.Property(p => p.BenutzerListenDrucken).HasColumnName("FirmaBenutzerListenDrucken");
        builder.Property(p => p.FirmaIDGarantieGruppen).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.IsSlave).HasColumnName("FirmaIsSlave");
        builder.Property(p => p.MwStLiqErklaererFunktion).HasColumnType("Char").HasMaxLength(1).HasColumnName("FirmaMwStLiqErklaererFunktion");
        // This tax number is Char(16), while MwstLiqUnterschrSteuerNr above is Varchar2(16). A
        // shorter value is therefore padded here but not there, which affects string comparisons
        // between the two.
        builder.Property(p => p.MwStLiqErklaererSteuerNr).HasColumnType("Char").HasMaxLength(16).HasColumnName("FirmaMwStLiqErklaererSteuerNr");
        builder.Property(p => p.MwStLiqErklaererMwStNr).HasColumnType("Char").HasMaxLength(11).HasColumnName("FirmaMwStLiqErklaererMwStNr");
        builder.Property(p => p.CodiceAttivita).HasColumnType("Char").HasMaxLength(6).HasColumnName("FirmaCodiceAttivita");
        builder.Property(p => p.CodiceEasyAzi).HasColumnName("FirmaCodiceEasyAzi");
        builder.Property(p => p.INAILPosition).HasColumnType("Char").HasMaxLength(10).HasColumnName("FirmaINAILPosition");
        // A third Blob column, which, like Logo and LogoListen, is loaded in full with the entity.
        builder.Property(p => p.LogoSymbol).HasColumnType("Blob").HasColumnName("FirmaLogoSymbol");
        // Municipality codes for both the tax seat and the legal seat are Char(4), and each is
        // paired with a change-date column that uses the provider's default type.
        builder.Property(p => p.SteuersitzGemeindeKode).HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaSteuersitzGemeindeKode");
        builder.Property(p => p.SteuersitzDatumAender).HasColumnName("FirmaSteuersitzDatumAender");
        builder.Property(p => p.FirmenGesellschForm).HasColumnName("FirmaFirmenGesellschForm");
        builder.Property(p => p.RechtssitzGemeindeKode).HasColumnType("Char").HasMaxLength(4).HasColumnName("FirmaRechtssitzGemeindeKode");
        builder.Property(p => p.RechtssitzDatumAender).HasColumnName("FirmaRechtssitzDatumAender");
        builder.Property(p => p.RechtsvertrGeschlecht).HasColumnName("FirmaRechtsvertrGeschlecht");
        builder.Property(p => p.RechtsvertrGeburtsDatum).HasColumnName("FirmaRechtsvertrGeburtsDatum");
        builder.Property(p => p.RechtsvertrGeburtsOrt).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrGeburtsOrt");
        builder.Property(p => p.RechtsvertrGeburtsProv).HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtsvertrGeburtsProv");
        builder.Property(p => p.RechtsvertrOrt).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrOrt");
        builder.Property(p => p.RechtsvertrProvinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("FirmaRechtsvertrProvinz");
        builder.Property(p => p.RechtsvertrStrasse).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("FirmaRechtsvertrStrasse");
        builder.Property(p => p.RechtsvertrPLZ).HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("FirmaRechtsvertrPLZ");
        builder.Property(p => p.RechtsvertrTelefon).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrTelefon");
        builder.Property(p => p.RechtsvertrArtKode).HasColumnName("FirmaRechtsvertrArtKode");
        builder.Property(p => p.RechtsvertrArtDatum).HasColumnName("FirmaRechtsvertrArtDatum");
        builder.Property(p => p.LandesVersion).HasColumnName("FirmaLandesVersion");
        // This VAT number column is Char(11), the same width as MwStLiqErklaererMwStNr.
        builder.Property(p => p.RechtsVertrArtMwstNr).HasColumnType("Char").HasMaxLength(11).HasColumnName("FirmaRechtsVertrArtMwstNr");
        builder.Property(p => p.RechtsvertrAuslKode).HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaRechtsvertrAuslKode");
        builder.Property(p => p.RechtsvertrAuslStaat).HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslStaat");
        builder.Property(p => p.RechtsvertrAuslOrt).HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslOrt");
        builder.Property(p => p.RechtsvertrAuslStrasse).HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaRechtsvertrAuslStrasse");
        // Foreign-address fields here and for the legal representative cap state, place and street
        // at 24 characters, shorter than the 40 used for domestic addresses.
        builder.Property(p => p.AuslKode).HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaAuslKode");
        builder.Property(p => p.AuslStaat).HasColumnType("Varchar2").HasMaxLength(24).HasColumnName("FirmaAuslStaat");
        builder.Property(p => p.AuslNrIdent).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("FirmaAuslNrIdent");
        builder.Property(p => p.CodificaAttivita).HasColumnName("FirmaCodificaAttivita");
        // RegEinstID keeps its property name as the column name and has the same Char(14) width as
        // the user columns.
        builder.Property(p => p.RegEinstID).HasColumnType("Char").HasMaxLength(14);
        // The Pec mail column allows 80 characters, twice the width of the plain EMail column.
        builder.Property(p => p.EmailPec).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("FirmaEmailPec");
        builder.Property(p => p.SteuersitzHausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaSteuersitzHausnummer");
        builder.Property(p => p.RechtssitzHausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtssitzHausnummer");
        builder.Property(p => p.RechtsvertrHausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrHausnummer");
        builder.Property(p => p.RechtsvertrAuslHausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("FirmaRechtsvertrAuslHausnummer");
        builder.Property(p => p.SEPACreditorID).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("FirmaSEPACreditorID");
        // Unlike the other FirmaID... columns, this one and the two after it are variable-length
        // Varchar2 with their own widths, so their values are not blank-padded.
        builder.Property(p => p.FirmaIDRegimeFiscale).HasColumnType("Varchar2").HasMaxLength(4);
        builder.Property(p => p.FirmaIDOrtRegisterHandelskamme).HasColumnType("Varchar2").HasMaxLength(2);
        builder.Property(p => p.FirmaIDNummerREA).HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(p => p.CodiceSede).HasColumnType("Char").HasMaxLength(3).HasColumnName("FirmaCodiceSede");
        // Keeps its property name as the column name, with the Char(14) width used for the other
        // 14-character identifiers.
        builder.Property(p => p.FirmaRechtsvertrMitArbGrafID).HasColumnType("Char").HasMaxLength(14);
        // The store type comes from the CLR type of Inaktiv; only the column name is fixed here.
        builder.Property(p => p.Inaktiv).HasColumnName("FirmaInaktiv");
        // The last column mapped for FIRMEN; any property on FirmenDb not named in Configure is
        // still mapped by EF Core's conventions unless it is ignored elsewhere.
        builder.Property(p => p.FirmaIDCodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7);
    }
}
