/*
 * Maps the LieferantenDb entity onto the LIEFERANTEN table for Entity Framework Core by setting
 * each property's column name, store type and length, plus a handful of relationships. Entity
 * Framework Core calls Configure once while it builds the model. From then on, every query, insert
 * and update against this table uses the resulting mapping. Properties are named by string, so the
 * compiler does not check them: renaming a property on the entity without changing its string here
 * breaks the mapping. Properties with no HasColumnName keep their own name as the column name by
 * convention, while most business fields get a "Lief" column prefix.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    /// <summary>
    /// Applied to the model through IEntityTypeConfiguration, typically via ApplyConfiguration or
    /// an assembly scan in the context's OnModelCreating. It holds no state, so one instance can
    /// configure the model any number of times.
    /// </summary>
    public class LieferantenDbConfiguration : IEntityTypeConfiguration<LieferantenDb>
    {
        /// <summary>
        /// Configuration runs in one pass, and its order has no effect except where a later call
        /// refines an earlier one on the same property. For example, PreisSchlID sits among the
        /// ZahlStop columns, and moving it changes nothing.
        /// </summary>
        public void Configure(EntityTypeBuilder<LieferantenDb> builder)
        {
            // Table name matching depends on how the database treats identifier case, so spell it
            // exactly as the schema does.
            builder.ToTable ("LIEFERANTEN");
            // The key is named by its property, "ID", not by its column. Every relationship below
            // that targets another LIEFERANTEN row resolves against this key.
            builder.HasKey("ID");

            // ID is stored in column Liefid as a 14-character Char. When an entity is added with
            // ID still at its default value, EF Core asks RadixNewIdValueGenerator for a value, so
            // callers normally leave it unset. All the other 14-character Char "ID" columns in
            // this mapping share that width, consistent with holding keys of this same form.
            builder.Property("ID")
                .HasColumnName("Liefid")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID has no HasColumnName, so its column is also named FirmaID. The same rule
            // applies to every other ID property and every Lief770 property below. Unlike those
            // columns, it is 3 characters wide rather than 14.
            builder.Property("FirmaID")
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property("AdrID")
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property("VerwaltungAdrID")
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property("KontoID")
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property("MwStID")
                .HasColumnType("Char")
                .HasMaxLength(14);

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

            builder.Property("FraID")
                .HasColumnType("Char")
                .HasMaxLength(14);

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

            // Nummer has no explicit store type, so the provider chooses one from the property's
            // CLR type. This holds for every property here configured with only a column name.
            builder.Property("Nummer")
                .HasColumnName("LiefNummer");

            // The prefix rule is purely textual. Suchbegriff maps to LiefSuchbegriff, and
            // LiefBedWert further down maps to LiefLiefBedWert, which gives a doubled prefix,
            // because the property name already starts with "Lief".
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

            // Flag, date and amount fields such as this one carry only a column name, so their
            // nullability and precision come from the entity's property types.
            builder.Property("LieferantSeit")
                .HasColumnName("LiefLieferantSeit");

            builder.Property("Rechtsform")
                .HasColumnName("LiefRechtsform");

            builder.Property("Herkunft")
                .HasColumnName("LiefHerkunft");

            builder.Property("MwStBerechnung")
                .HasColumnName("LiefMwStBerechnung");

            // Each of the six ZahlStop columns (1 and 2, each with Von, Bis and Ziel) is a fixed
            // 4-character Char. Values shorter than 4 characters are generally blank-padded by a
            // fixed-width Char column, which matters when comparing them in queries.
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

            // PreisSchlID has no column-name override, so its column keeps the property name.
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

            // KontonummerCIN is a single-character column; ABC below has the same width.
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

            // Bemerkung, ZahlungsNotiz and MitArbIDWrkFlowFilterWhere are each declared as
            // Varchar2 with a length of 4000. Only MitArbIDWorkFlowfilter further down uses a Clob
            // for unbounded text.
            builder.Property("Bemerkung")
                .HasColumnName("LiefBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);

            builder.Property("Gesperrt")
                .HasColumnName("LiefGesperrt");

            builder.Property("Inaktiv")
                .HasColumnName("LiefInAktiv");

            // UpdateCnt is a concurrency token, so EF Core adds its originally read value to the
            // WHERE clause of every UPDATE and DELETE for this entity. If no row matches, because
            // another writer has changed UpdateCnt in the meantime, SaveChanges throws
            // DbUpdateConcurrencyException. This mapping only compares the value and does not
            // change it.
            builder.Property("UpdateCnt").IsConcurrencyToken();

            // CreateUser and UpdateUser use the same 14-character Char width as the ID columns.
            // Their column names are the property names.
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

            // The Lief770 group keeps its property names as column names, with no Lief prefix
            // added. The columns have widths as small as 2 characters, so longer input will not
            // fit.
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

            // The second set of LiefBed fields mirrors the first set (LiefBedID, LiefBedWert,
            // LiefBedAnzahlKM, LiefBedAnzahlFahrtZeit). The column names follow the same prefix
            // rule, for example LiefBedWert2 maps to LiefLiefBedWert2.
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

            // ExternKey is a 25-character Varchar2 under the prefixed column name LiefExternKey.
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

            builder.Property("Lief770LiefArbeitgeberID")
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property("ExporteurGueltigBis")
                .HasColumnName("LiefExporteurGueltigBis");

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

            builder.Property("MitArbIDWrkFlow")
                .HasColumnName("LiefMitArbIDWrkFlow")
                .HasColumnType("Char")
                .HasMaxLength(14);

            // This is the one Clob column in the mapping, so it has no length limit. Its column
            // name spells "WorkFlow" in full, unlike the neighbouring WrkFlow names, and must be
            // kept exactly as written.
            builder.Property("MitArbIDWorkFlowfilter")
                .HasColumnName("LiefMitArbIDWorkFlowfilter")
                .HasColumnType("Clob");

            // The companion filter text is capped at 4000 characters as a Varchar2, unlike the
            // Clob above it.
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

            // Each HasOne/WithMany pair creates a many-to-one relationship with no collection on
            // the other side. The foreign key reuses the Char(14) property configured above, so no
            // extra column is created. Only the ID properties listed from here on get navigations;
            // the other ID columns stay plain values in this model.
            builder.HasOne(q => q.Adressen)
                .WithMany()
                .HasForeignKey(q => q.AdrID);

            // This is a second, independent relationship to the same address type as Adressen.
            // Because each HasOne names its own navigation, AdrID and VerwaltungAdrID can point to
            // different address rows.
            builder.HasOne(q => q.Adressen_VerwaltungAdrID)
                .WithMany()
                .HasForeignKey(q => q.VerwaltungAdrID);

            // This is a self-reference: LiefRechnTraegerID holds the key (Liefid) of another
            // LIEFERANTEN row. Lief770LiefArbeitgeberID and LiefIDStPar below work the same way.
            // Each of the three has its own navigation, so they do not interfere with one another.
            builder.HasOne(q => q.Lieferanten_LiefRechnTraegerID)
                .WithMany()
                .HasForeignKey(q => q.LiefRechnTraegerID);

            builder.HasOne(q => q.Lieferanten_Lief770LiefArbeitgeberID)
                .WithMany()
                .HasForeignKey(q => q.Lief770LiefArbeitgeberID);

            builder.HasOne(q => q.Lieferanten_LiefIDStPar)
                .WithMany()
                .HasForeignKey(q => q.LiefIDStPar);

            // Both country links, LandIDGesVertr and Lief770GeburtsLandID, target the same type
            // through separate navigations.
            builder.HasOne(q => q.Landesbezeichnungen_LandIDGesVertr)
                .WithMany()
                .HasForeignKey(q => q.LandIDGesVertr);

            builder.HasOne(q => q.Landesbezeichnungen_Lief770GeburtsLandID)
                .WithMany()
                .HasForeignKey(q => q.Lief770GeburtsLandID);

            // KunIDVerknuepfung ties this supplier to a row of the customer entity. Like the
            // others, this is a one-directional many-to-one link.
            builder.HasOne(q => q.Kunden_KunIDVerknuepfung)
                .WithMany()
                .HasForeignKey(q => q.KunIDVerknuepfung);

            // KontaktIdStandard is the last configured relationship. As with every HasOne here,
            // the navigation is loaded only when a query includes it or when the entity is already
            // tracked.
            builder.HasOne(q => q.Kontakte_KontaktIdStandard)
                .WithMany()
                .HasForeignKey(q => q.KontaktIdStandard);
        }
    }
}
