/*
 * Maps the LieferantenDb entity onto the LIEFERANTEN table for Entity Framework Core. It sets the
 * table name, a single string key with a generated value, the column names, the Oracle store types
 * (Char, Varchar2, Clob) and lengths, one concurrency token, and ten one-way relationships. EF
 * Core runs Configure once while building the model, after this class is applied to the model
 * builder, so none of it runs per query or per save. Scalar properties are named by strings, so
 * they are matched to the entity only at model build time and the compiler does not check them.
 * The relationships at the end use lambdas, which the compiler does check. References to other
 * rows are stored as Char(14) text, the same type as this table's own key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;
/// <summary>
/// Keeps the LIEFERANTEN mapping out of the DbContext; it affects the model only when the context
/// applies it through the model builder.
/// </summary>
public class LieferantenDbConfiguration : IEntityTypeConfiguration<LieferantenDb>
{
    /// <summary>
    /// Every call adds to or refines the same model entry, so the order of the Property calls has
    /// no meaning. A second Property call with the same name would refine the first rather than add
    /// a column.
    /// </summary>
    public void Configure(EntityTypeBuilder<LieferantenDb> builder)
    {
        // Without this call the table name would come from the DbSet or class name.
        builder.ToTable("LIEFERANTEN");

        // The key is named by string; because ID is mapped to column Liefid just below, code uses
        // ID while the database key column is Liefid.
        builder.HasKey("ID");

        // When an entity is added with ID still at its default (null for a string), EF Core asks
        // RadixNewIdValueGenerator for a value; an ID set beforehand is kept. As Char(14), a
        // shorter key is blank-padded to 14 characters by the database.
        builder.Property("ID")
            .HasColumnName("Liefid")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Only three characters wide, unlike the Char(14) reference columns, and no relationship
        // uses it.
        builder.Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        // No HasColumnName, so the column name comes from the property name. AdrID is the foreign
        // key of the Adressen navigation set up at the end.
        builder.Property("AdrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // A second reference to the same target type as AdrID; the explicit HasForeignKey at the
        // end keeps the two navigations apart.
        builder.Property("VerwaltungAdrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Many properties map to a column named "Lief" plus the property name, e.g. Nummer to
        // LiefNummer. No type or length is given here, so the store type follows from the CLR type
        // and the provider.
        builder.Property("Nummer")
            .HasColumnName("LiefNummer");

        // HasMaxLength only sizes the model; EF Core does not check lengths before saving. A
        // 31-character Suchbegriff would be rejected by the database during SaveChanges, not
        // earlier.
        builder.Property("Suchbegriff")
            .HasColumnName("LiefSuchbegriff")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        builder.Property("Kuerzel")
            .HasColumnName("LiefKuerzel")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property("KunNummer")
            .HasColumnName("LiefKunNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        // Of the Char(14) reference columns, only those named in HasForeignKey at the end get a
        // relationship. KontoID, MwStID, ZartID and the like stay plain text columns with no
        // navigation or model-level constraint.
        builder.Property("KontoID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("MwStID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Foreign key of the Waehrungen navigation.
        builder.Property("WaehrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ZartID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("BnkGrpID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("BankID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("LieferantSeit")
            .HasColumnName("LiefLieferantSeit");

        builder.Property("FraID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // The name already starts with Lief and has no HasColumnName, so the column is
        // LiefRechnTraegerID with no doubled prefix. It is the foreign key of
        // Lieferanten_LiefRechnTraegerID.
        builder.Property("LiefRechnTraegerID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("LZusAdrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("AufwandsKontoID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VersartID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VersmittelID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ProjektLZusAdrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("Rechtsform")
            .HasColumnName("LiefRechtsform");

        builder.Property("Herkunft")
            .HasColumnName("LiefHerkunft");

        builder.Property("MwStBerechnung")
            .HasColumnName("LiefMwStBerechnung");

        // All six ZahlStop columns are Char(4), so the database blank-pads shorter values; a
        // two-character value stored here reads back as four characters with two trailing blanks.
        builder.Property("ZahlStop1Von")
            .HasColumnName("LiefZahlStop1Von")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("ZahlStop1Bis")
            .HasColumnName("LiefZahlStop1Bis")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("ZahlStop1Ziel")
            .HasColumnName("LiefZahlStop1Ziel")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("ZahlStop2Von")
            .HasColumnName("LiefZahlStop2Von")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("ZahlStop2Bis")
            .HasColumnName("LiefZahlStop2Bis")
            .HasColumnType("Char")
            .HasMaxLength(4);

        // Foreign key of the PreisSchluessel navigation.
        builder.Property("PreisSchlID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ZahlStop2Ziel")
            .HasColumnName("LiefZahlStop2Ziel")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("Kontonummer")
            .HasColumnName("LiefKontonummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(16);

        // Holds exactly one character.
        builder.Property("KontonummerCIN")
            .HasColumnName("LiefKontonummerCIN")
            .HasColumnType("Char")
            .HasMaxLength(1);

        builder.Property("Kreditlimit")
            .HasColumnName("LiefKreditlimit");

        builder.Property("KreditlimitBemerkung")
            .HasColumnName("LiefKreditlimitBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property("KreditlimitPruefen")
            .HasColumnName("LiefKreditlimitPruefen");

        // The name keeps its own Lief prefix as the column name, while LiefBedWert below gets the
        // prefix added again and maps to LiefLiefBedWert. New mappings must copy each column's
        // exact spelling.
        builder.Property("LiefBedID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("LiefBedWert")
            .HasColumnName("LiefLiefBedWert");

        builder.Property("VerpackSpesen")
            .HasColumnName("LiefVerpackSpesen");

        builder.Property("LiefBedAnzahlKM")
            .HasColumnName("LiefLiefBedAnzahlKM");

        builder.Property("LiefBedAnzahlFahrtZeit")
            .HasColumnName("LiefLiefBedAnzahlFahrtZeit");

        builder.Property("VerpackArt")
            .HasColumnName("LiefVerpackArt")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("SpesenBerech")
            .HasColumnName("LiefSpesenBerech");

        builder.Property("Lieferscheinkopien")
            .HasColumnName("LiefLieferscheinkopien");

        builder.Property("EinkaufGesperrt")
            .HasColumnName("LiefEinkaufGesperrt");

        builder.Property("Mahnen")
            .HasColumnName("LiefMahnen");

        builder.Property("SonderMasse")
            .HasColumnName("LiefSonderMasse");

        builder.Property("Statistik")
            .HasColumnName("LiefStatistik");

        // Char(1): one character, blank if set to an empty padded value.
        builder.Property("ABC")
            .HasColumnName("LiefABC")
            .HasColumnType("Char")
            .HasMaxLength(1);

        builder.Property("MinBestellWert")
            .HasColumnName("LiefMinBestellWert");

        builder.Property("LieferZeit")
            .HasColumnName("LiefLieferZeit");

        builder.Property("PreisKontrolle")
            .HasColumnName("LiefPreisKontrolle");

        builder.Property("PreisAbweichung")
            .HasColumnName("LiefPreisAbweichung");

        // The longest Varchar2 size used in this mapping, shared with ZahlungsNotiz and
        // MitArbIDWrkFlowFilterWhere.
        builder.Property("Bemerkung")
            .HasColumnName("LiefBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property("Gesperrt")
            .HasColumnName("LiefGesperrt");

        // The column is spelled LiefInAktiv, with a capital A the property lacks; keep that
        // spelling when changing the mapping.
        builder.Property("Inaktiv")
            .HasColumnName("LiefInAktiv");

        // EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE for
        // this row. If no row matches because the stored value changed meanwhile, SaveChanges
        // throws DbUpdateConcurrencyException. Nothing in this configuration changes the value, so
        // conflicts are caught only when each write changes it.
        builder.Property("UpdateCnt")
            .IsConcurrencyToken();

        // Same Char(14) width as the key columns, but no relationship is configured for CreateUser
        // or UpdateUser.
        builder.Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("RechnungsRabatt1")
            .HasColumnName("LiefRechnungsRabatt1");

        builder.Property("RechnungsRabatt2")
            .HasColumnName("LiefRechnungsRabatt2");

        builder.Property("RechnungsRabatt3")
            .HasColumnName("LiefRechnungsRabatt3");

        builder.Property("RechnungsRabatt4")
            .HasColumnName("LiefRechnungsRabatt4");

        builder.Property("RechnungsRabatt5")
            .HasColumnName("LiefRechnungsRabatt5");

        builder.Property("ExporteurMitteilung")
            .HasColumnName("LiefExporteurMitteilung");

        // Variable-length, so unlike the Char columns a short value is stored without padding.
        builder.Property("IBAN")
            .HasColumnName("LiefIBAN")
            .HasColumnType("Varchar2")
            .HasMaxLength(31);

        builder.Property("ZahlungsNotiz")
            .HasColumnName("LiefZahlungsNotiz")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property("BenID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // The Lief770 properties keep their names as column names. They mix Char and Varchar2:
        // Lief770Geburtsprovinz is Char(2) but Lief770Provinz is Varchar2(2), so a one-character
        // value reads back padded from the first and unpadded from the second.
        builder.Property("Lief770Nachname")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("Lief770Vorname")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("Lief770Geburtsort")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("Lief770Geburtsprovinz")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property("Lief770Strasse")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("Lief770PLZ")
            .HasColumnType("Varchar2")
            .HasMaxLength(6);

        builder.Property("Lief770Ort")
            .HasColumnType("Varchar2")
            .HasMaxLength(40);

        builder.Property("Lief770Provinz")
            .HasColumnType("Varchar2")
            .HasMaxLength(2);

        // Char(3) like FirmaID, not the Char(14) width of reference columns.
        builder.Property("Lief770StaatKode")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property("Lief770StaatSteuernr")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property("Lief770Kodex")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("Lief770Grund")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property("ZahlFixerTag")
            .HasColumnName("LiefZahlFixerTag");

        builder.Property("Lief770INPSKode")
            .HasColumnType("Char")
            .HasMaxLength(2);

        // LiefBedID2 and the following properties repeat the first LiefBed group with suffix 2 and
        // the same naming rules: LiefBedWert2 maps to LiefLiefBedWert2.
        builder.Property("LiefBedID2")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("LiefBedWert2")
            .HasColumnName("LiefLiefBedWert2");

        builder.Property("LiefBedAnzahlKM2")
            .HasColumnName("LiefLiefBedAnzahlKM2");

        builder.Property("LiefBedAnzahlFahrtZeit2")
            .HasColumnName("LiefLiefBedAnzahlFahrtZeit2");

        builder.Property("LeergutKautionen")
            .HasColumnName("LiefLeergutKautionen");

        // Varchar2(25), no padding, unlike the Char reference columns.
        builder.Property("ExternKey")
            .HasColumnName("LiefExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property("StGrpID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("KoeID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Foreign key of the Lieferanten_Lief770LiefArbeitgeberID navigation.
        builder.Property("Lief770LiefArbeitgeberID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ExporteurGueltigBis")
            .HasColumnName("LiefExporteurGueltigBis");

        // Property and column both use the spelling Exportuer, unlike ExporteurGueltigBis just
        // above; the mapping has to match the existing column name exactly.
        builder.Property("ExportuerDatum")
            .HasColumnName("LiefExportuerDatum");

        builder.Property("ExportuerPosition")
            .HasColumnName("LiefExportuerPosition")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        builder.Property("MinBestandDyn")
            .HasColumnName("LiefMinBestandDyn");

        builder.Property("MinBestandTage")
            .HasColumnName("LiefMinBestandTage");

        builder.Property("MaxBestandTage")
            .HasColumnName("LiefMaxBestandTage");

        builder.Property("TageVerbrauchHist")
            .HasColumnName("LiefTageVerbrauchHist");

        builder.Property("MwstAufschub")
            .HasColumnName("LiefMwstAufschub");

        // Foreign key of the Depots navigation; LiefDepotID further down is a second, separate
        // reference to the same target type.
        builder.Property("DepotID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("IntraLandZahlung")
            .HasColumnName("LiefIntraLandZahlung")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property("KodeAlt")
            .HasColumnName("LiefKodeAlt")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        // Foreign key of the Lieferanten_LiefIDStPar navigation, with the column named after the
        // property.
        builder.Property("LiefIDStPar")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("LandIDGesVertr")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("AusschlussKunLiefListe")
            .HasColumnName("LiefAusschlussKunLiefListe");

        builder.Property("EintragKunLiefListe")
            .HasColumnName("LiefEintragKunLiefListe");

        builder.Property("ExporteurGueltigAb")
            .HasColumnName("LiefExporteurGueltigAb");

        builder.Property("LieferBuffer")
            .HasColumnName("LiefLieferBuffer");

        builder.Property("OffenePosten")
            .HasColumnName("LiefOffenePosten");

        // Foreign key of the Intrastatgruppen navigation.
        builder.Property("IntraGrpID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("BemerkungIstAbgrenzung")
            .HasColumnName("LiefBemerkungIstAbgrenzung");

        builder.Property("OhneIstBesteuerung")
            .HasColumnName("LiefOhneIstBesteuerung");

        builder.Property("Lief770Hausnummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property("MandatNummer")
            .HasColumnName("LiefMandatNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(35);

        builder.Property("MandatDatum")
            .HasColumnName("LiefMandatDatum");

        // Foreign key of the Depots_LiefDepotID navigation.
        builder.Property("LiefDepotID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("SdbID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("Lief770GemeindeKode")
            .HasColumnType("Char")
            .HasMaxLength(4);

        builder.Property("TransferDatumZeit")
            .HasColumnName("LiefTransferDatumZeit");

        builder.Property("Lief770KategorieCU")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property("Lief770GeburtsLandID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("KunIDVerknuepfung")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("EmailElektrVersandBest")
            .HasColumnName("LiefEmailElektrVersandBest")
            .HasColumnType("Varchar2")
            .HasMaxLength(200);

        builder.Property("Mod770FsInstID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("MwstSplitPayment")
            .HasColumnName("LiefMwstSplitPayment");

        builder.Property("NummerExport")
            .HasColumnName("LiefNummerExport")
            .HasColumnType("Varchar2")
            .HasMaxLength(12);

        builder.Property("KontaktIdStandard")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ExportuerNummer")
            .HasColumnName("LiefExportuerNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property("ImpFattElDateiInfobox")
            .HasColumnName("LiefImpFattElDateiInfobox");

        builder.Property("ImpFattElArtikelTUeber")
            .HasColumnName("LiefImpFattElArtikelTUeber");

        builder.Property("RegimeFiscale")
            .HasColumnName("LiefRegimeFiscale")
            .HasColumnType("Varchar2")
            .HasMaxLength(4);

        builder.Property("ImpFattElSNImportIn")
            .HasColumnName("LiefImpFattElSNImportIn");

        builder.Property("WrkFlowMitArbZuweisung")
            .HasColumnName("LiefWrkFlowMitArbZuweisung");

        // Char(14) like the reference columns, but only a plain column here with no relationship.
        builder.Property("MitArbIDWrkFlow")
            .HasColumnName("LiefMitArbIDWrkFlow")
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Clob has no length limit here, unlike the Varchar2(4000) column mapped next to it.
        builder.Property("MitArbIDWorkFlowfilter")
            .HasColumnName("LiefMitArbIDWorkFlowfilter")
            .HasColumnType("Clob");

        builder.Property("MitArbIDWrkFlowFilterWhere")
            .HasColumnName("LiefMitArbIDWrkFlowFilterWhere")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property("TakeoverZArtImpFE")
            .HasColumnName("LiefTakeoverZArtImpFE");

        builder.Property("BusPartID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("VertrID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property("ProvisionBetragKGOW")
            .HasColumnName("LiefProvisionBetragKGOW");

        builder.Property("ProvisionBetragPauschlOW")
            .HasColumnName("LiefProvisionBetragPauschlOW");

        builder.Property("ProvisionProzent")
            .HasColumnName("LiefProvisionProzent");

        builder.Property("UniemensMatNr")
            .HasColumnName("LiefUniemensMatNr");

        builder.Property("UniemensTipoRapporto")
            .HasColumnName("LiefUniemensTipoRapporto")
            .HasColumnType("Varchar2")
            .HasMaxLength(2);

        builder.Property("UniemensCodicaAttivita")
            .HasColumnName("LiefUniemensCodicaAttivita")
            .HasColumnType("Varchar2")
            .HasMaxLength(4);

        builder.Property("UniemensAltraAssic")
            .HasColumnName("LiefUniemensAltraAssic");

        //HasOne
        builder.HasOne(q => q.Adressen)
            .WithMany()
            .HasForeignKey(q => q.AdrID);

        // Each HasOne/WithMany pair, like the one just above, defines a many-to-one link with no
        // collection on the target side. Many LieferantenDb rows can share one target, and the
        // target has no navigation back. HasForeignKey binds each navigation to its own column.
        // With two navigations to the same target type (here and for Depots), EF Core could not
        // otherwise tell which ID column belongs to which.
        builder.HasOne(q => q.Adressen_VerwaltungAdrID)
            .WithMany()
            .HasForeignKey(q => q.VerwaltungAdrID);

        // Joins on WaehrID, configured above as Char(14).
        builder.HasOne(q => q.Waehrungen)
            .WithMany()
            .HasForeignKey(q => q.WaehrID);

        // No delete behavior or requiredness is set in any relationship here, so EF Core
        // conventions apply. Requiredness follows the nullability of the foreign key property, and
        // delete behavior follows from requiredness.
        builder.HasOne(q => q.Lieferanten_LiefRechnTraegerID)
            .WithMany()
            .HasForeignKey(q => q.LiefRechnTraegerID);

        // Joins on PreisSchlID.
        builder.HasOne(q => q.PreisSchluessel)
            .WithMany()
            .HasForeignKey(q => q.PreisSchlID);

        // Joins on Lief770LiefArbeitgeberID.
        builder.HasOne(q => q.Lieferanten_Lief770LiefArbeitgeberID)
            .WithMany()
            .HasForeignKey(q => q.Lief770LiefArbeitgeberID);

        // First of the two links to the Depots target type, through DepotID.
        builder.HasOne(q => q.Depots)
            .WithMany()
            .HasForeignKey(q => q.DepotID);

        // Joins on LiefIDStPar.
        builder.HasOne(q => q.Lieferanten_LiefIDStPar)
            .WithMany()
            .HasForeignKey(q => q.LiefIDStPar);

        // Joins on IntraGrpID.
        builder.HasOne(q => q.Intrastatgruppen)
            .WithMany()
            .HasForeignKey(q => q.IntraGrpID);

        // Second link to the same target type as Depots, through LiefDepotID; keeping the foreign
        // key explicit stops it being confused with the DepotID link.
        builder.HasOne(q => q.Depots_LiefDepotID)
            .WithMany()
            .HasForeignKey(q => q.LiefDepotID);
    }
}
