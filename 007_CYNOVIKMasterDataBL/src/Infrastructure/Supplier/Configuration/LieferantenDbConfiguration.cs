/*
 * Maps the supplier entity LieferantenDb onto the LIEFERANTEN table for Entity Framework Core.
 * When this configuration is applied to a model, Configure sets the table and the key, whose
 * 14-character value is produced by a value generator. It then gives each property its column name
 * and store type. Most columns carry a "Lief" prefix that the property names drop, and reference
 * columns share a fixed Char width of 14. Finally it declares five single-valued relationships
 * whose foreign keys are among the columns typed earlier, so those widths and the related keys
 * must stay in step.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Supplier.Configuration;

/// <summary>
/// Used by EF Core through IEntityTypeConfiguration, so only the shape it records matters; it holds
/// no state of its own.
/// </summary>
public class LieferantenDbConfiguration: IEntityTypeConfiguration<LieferantenDb> {
    /// <summary>
    /// Calls run in order on one builder, and each Property call adds to any earlier settings for
    /// the same property. Moving lines therefore changes nothing unless the same property is
    /// configured twice.
    /// </summary>
    public void Configure(EntityTypeBuilder<LieferantenDb> builder)
    {
        builder.ToTable("LIEFERANTEN");
        builder.HasKey(p => p.ID);
        // EF Core runs the value generator when an entity is added with ID still at its CLR
        // default, so new suppliers get a key without the caller setting one. The length of 14 is
        // the same one used by every reference column below, so shortening it would no longer fit
        // the values held in those columns.
        builder.Property(p => p.ID).HasColumnName("Liefid").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // This is the only reference column here with a width of 3 instead of 14. Values longer
        // than 3 characters will not fit.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // None of these reference columns get HasColumnName, so EF Core names each column after
        // its property, for example AdrID becomes column AdrID. Char columns are fixed width,
        // unlike the Varchar2 columns further down.
        builder.Property(p => p.AdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.VerwaltungAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ZartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.BankID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.FraID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.LiefRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.LZusAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.VersartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.VersmittelID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ProjektLZusAdrID).HasColumnType("Char").HasMaxLength(14);

        // No store type is given here, so EF Core infers it from the CLR type of Nummer. The same
        // applies to every property below that only receives a column name.
        builder.Property(p => p.Nummer).HasColumnName("LiefNummer");
        builder.Property(p => p.Suchbegriff).HasColumnName("LiefSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Kuerzel).HasColumnName("LiefKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(p => p.KunNummer).HasColumnName("LiefKunNummer").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(p => p.LieferantSeit).HasColumnName("LiefLieferantSeit");
        builder.Property(p => p.Rechtsform).HasColumnName("LiefRechtsform");
        builder.Property(p => p.Herkunft).HasColumnName("LiefHerkunft");
        builder.Property(p => p.MwStBerechnung).HasColumnName("LiefMwStBerechnung");
        // The ZahlStop pairs for stop 1 and stop 2 (Von, Bis, Ziel) all share Char(4). A change to
        // one width should normally be matched in the other five so both stops accept the same
        // values.
        builder.Property(p => p.ZahlStop1Von).HasColumnName("LiefZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.ZahlStop1Bis).HasColumnName("LiefZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.ZahlStop1Ziel).HasColumnName("LiefZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.ZahlStop2Von).HasColumnName("LiefZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.ZahlStop2Bis).HasColumnName("LiefZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
        // PreisSchlID keeps its property name as its column name even though it sits among
        // Lief-prefixed columns. Adding a prefix here would point the mapping at a different
        // column.
        builder.Property(p => p.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ZahlStop2Ziel).HasColumnName("LiefZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.Kontonummer).HasColumnName("LiefKontonummer").HasColumnType("Varchar2").HasMaxLength(16);
        // The one-character Char column holds at most a single character per supplier, beside the
        // 16-character account number above.
        builder.Property(p => p.KontonummerCIN).HasColumnName("LiefKontonummerCIN").HasColumnType("Char").HasMaxLength(1);
        builder.Property(p => p.Kreditlimit).HasColumnName("LiefKreditlimit");
        builder.Property(p => p.KreditlimitBemerkung).HasColumnName("LiefKreditlimitBemerkung").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(p => p.KreditlimitPruefen).HasColumnName("LiefKreditlimitPruefen");
        // LiefBedID and its companions below form the first delivery-condition set. A second,
        // parallel set with the suffix 2 is mapped further down.
        builder.Property(p => p.LiefBedID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.LiefBedWert).HasColumnName("LiefLiefBedWert");
        builder.Property(p => p.VerpackSpesen).HasColumnName("LiefVerpackSpesen");
        builder.Property(p => p.LiefBedAnzahlKM).HasColumnName("LiefLiefBedAnzahlKM");
        builder.Property(p => p.LiefBedAnzahlFahrtZeit).HasColumnName("LiefLiefBedAnzahlFahrtZeit");
        builder.Property(p => p.VerpackArt).HasColumnName("LiefVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(p => p.SpesenBerech).HasColumnName("LiefSpesenBerech");
        builder.Property(p => p.Lieferscheinkopien).HasColumnName("LiefLieferscheinkopien");
        builder.Property(p => p.EinkaufGesperrt).HasColumnName("LiefEinkaufGesperrt");
        builder.Property(p => p.Mahnen).HasColumnName("LiefMahnen");
        builder.Property(p => p.SonderMasse).HasColumnName("LiefSonderMasse");
        builder.Property(p => p.Statistik).HasColumnName("LiefStatistik");
        builder.Property(p => p.ABC).HasColumnName("LiefABC").HasColumnType("Char").HasMaxLength(1);
        builder.Property(p => p.MinBestellWert).HasColumnName("LiefMinBestellWert");
        builder.Property(p => p.LieferZeit).HasColumnName("LiefLieferZeit");
        builder.Property(p => p.PreisKontrolle).HasColumnName("LiefPreisKontrolle");
        builder.Property(p => p.PreisAbweichung).HasColumnName("LiefPreisAbweichung");
        // Free-text columns such as Bemerkung are capped at 4000 characters. EF Core records the
        // cap as metadata and does not cut longer strings itself.
        builder.Property(p => p.Bemerkung).HasColumnName("LiefBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.Gesperrt).HasColumnName("LiefGesperrt");
        // The column name uses the casing "LiefInAktiv", which differs from the property's casing.
        // The exact spelling is what gets sent to the database.
        builder.Property(p => p.Inaktiv).HasColumnName("LiefInAktiv");
        // EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE for
        // this entity. For example, suppose a row is read with 5 and another writer has since
        // stored 6. Saving the stale copy then matches zero rows, and EF Core throws
        // DbUpdateConcurrencyException. Nothing here marks the value as generated, so it changes
        // only when it is set before saving.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        // The user columns use the same Char(14) width as the generated keys.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // The five invoice discounts are separate columns rather than a collection, so each one is
        // read and written on its own.
        builder.Property(p => p.RechnungsRabatt1).HasColumnName("LiefRechnungsRabatt1");
        builder.Property(p => p.RechnungsRabatt2).HasColumnName("LiefRechnungsRabatt2");
        builder.Property(p => p.RechnungsRabatt3).HasColumnName("LiefRechnungsRabatt3");
        builder.Property(p => p.RechnungsRabatt4).HasColumnName("LiefRechnungsRabatt4");
        builder.Property(p => p.RechnungsRabatt5).HasColumnName("LiefRechnungsRabatt5");
        builder.Property(p => p.ExporteurMitteilung).HasColumnName("LiefExporteurMitteilung");
        builder.Property(p => p.IBAN).HasColumnName("LiefIBAN").HasColumnType("Varchar2").HasMaxLength(31);
        builder.Property(p => p.ZahlungsNotiz).HasColumnName("LiefZahlungsNotiz").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.BenID).HasColumnType("Char").HasMaxLength(14);
        // The Lief770 properties already contain the prefix in their names, so no HasColumnName is
        // needed. Each column is named exactly like its property.
        builder.Property(p => p.Lief770Nachname).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(p => p.Lief770Vorname).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(p => p.Lief770Geburtsort).HasColumnType("Varchar2").HasMaxLength(50);
        // Geburtsprovinz is fixed-width Char(2), while Provinz below is Varchar2(2). The two have
        // the same length but different store types.
        builder.Property(p => p.Lief770Geburtsprovinz).HasColumnType("Char").HasMaxLength(2);
        builder.Property(p => p.Lief770Strasse).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(p => p.Lief770PLZ).HasColumnType("Varchar2").HasMaxLength(6);
        builder.Property(p => p.Lief770Ort).HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(p => p.Lief770Provinz).HasColumnType("Varchar2").HasMaxLength(2);
        builder.Property(p => p.Lief770StaatKode).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.Lief770StaatSteuernr).HasColumnType("Varchar2").HasMaxLength(25);
        builder.Property(p => p.Lief770Kodex).HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.Lief770Grund).HasColumnType("Char").HasMaxLength(2);
        builder.Property(p => p.ZahlFixerTag).HasColumnName("LiefZahlFixerTag");
        builder.Property(p => p.Lief770INPSKode).HasColumnType("Char").HasMaxLength(2);
        // These are the second delivery-condition set, mirroring LiefBedID, LiefBedWert,
        // LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit above. Each column name again adds the "Lief"
        // prefix to a property name that already starts with Lief.
        builder.Property(p => p.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.LiefBedWert2).HasColumnName("LiefLiefBedWert2");
        builder.Property(p => p.LiefBedAnzahlKM2).HasColumnName("LiefLiefBedAnzahlKM2");
        builder.Property(p => p.LiefBedAnzahlFahrtZeit2).HasColumnName("LiefLiefBedAnzahlFahrtZeit2");
        builder.Property(p => p.LeergutKautionen).HasColumnName("LiefLeergutKautionen");
        builder.Property(p => p.ExternKey).HasColumnName("LiefExternKey").HasColumnType("Varchar2").HasMaxLength(25);
        builder.Property(p => p.StGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Lief770LiefArbeitgeberID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ExporteurGueltigBis).HasColumnName("LiefExporteurGueltigBis");
        // The column names are built from the property spelling "Exportuer", so a renamed property
        // must still map to these exact names.
        builder.Property(p => p.ExportuerDatum).HasColumnName("LiefExportuerDatum");
        builder.Property(p => p.ExportuerPosition).HasColumnName("LiefExportuerPosition").HasColumnType("Varchar2").HasMaxLength(5);
        builder.Property(p => p.MinBestandDyn).HasColumnName("LiefMinBestandDyn");
        builder.Property(p => p.MinBestandTage).HasColumnName("LiefMinBestandTage");
        builder.Property(p => p.MaxBestandTage).HasColumnName("LiefMaxBestandTage");
        builder.Property(p => p.TageVerbrauchHist).HasColumnName("LiefTageVerbrauchHist");
        builder.Property(p => p.MwstAufschub).HasColumnName("LiefMwstAufschub");
        builder.Property(p => p.DepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.IntraLandZahlung).HasColumnName("LiefIntraLandZahlung").HasColumnType("Char").HasMaxLength(2);
        builder.Property(p => p.KodeAlt).HasColumnName("LiefKodeAlt").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.LiefIDStPar).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.LandIDGesVertr).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.AusschlussKunLiefListe).HasColumnName("LiefAusschlussKunLiefListe");
        builder.Property(p => p.EintragKunLiefListe).HasColumnName("LiefEintragKunLiefListe");
        builder.Property(p => p.ExporteurGueltigAb).HasColumnName("LiefExporteurGueltigAb");
        builder.Property(p => p.LieferBuffer).HasColumnName("LiefLieferBuffer");
        builder.Property(p => p.OffenePosten).HasColumnName("LiefOffenePosten");
        builder.Property(p => p.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.BemerkungIstAbgrenzung).HasColumnName("LiefBemerkungIstAbgrenzung");
        builder.Property(p => p.OhneIstBesteuerung).HasColumnName("LiefOhneIstBesteuerung");
        builder.Property(p => p.Lief770Hausnummer).HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(p => p.MandatNummer).HasColumnName("LiefMandatNummer").HasColumnType("Varchar2").HasMaxLength(35);
        builder.Property(p => p.MandatDatum).HasColumnName("LiefMandatDatum");
        builder.Property(p => p.LiefDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.SdbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Lief770GemeindeKode).HasColumnType("Char").HasMaxLength(4);
        builder.Property(p => p.TransferDatumZeit).HasColumnName("LiefTransferDatumZeit");
        builder.Property(p => p.Lief770KategorieCU).HasColumnType("Char").HasMaxLength(2);
        builder.Property(p => p.Lief770GeburtsLandID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KunIDVerknuepfung).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.EmailElektrVersandBest).HasColumnName("LiefEmailElektrVersandBest").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(p => p.Mod770FsInstID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.MwstSplitPayment).HasColumnName("LiefMwstSplitPayment");
        builder.Property(p => p.NummerExport).HasColumnName("LiefNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
        builder.Property(p => p.KontaktIdStandard).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ExportuerNummer).HasColumnName("LiefExportuerNummer").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(p => p.ImpFattElDateiInfobox).HasColumnName("LiefImpFattElDateiInfobox");
        builder.Property(p => p.ImpFattElArtikelTUeber).HasColumnName("LiefImpFattElArtikelTUeber");
        builder.Property(p => p.RegimeFiscale).HasColumnName("LiefRegimeFiscale").HasColumnType("Varchar2").HasMaxLength(4);
        builder.Property(p => p.ImpFattElSNImportIn).HasColumnName("LiefImpFattElSNImportIn");
        builder.Property(p => p.WrkFlowMitArbZuweisung).HasColumnName("LiefWrkFlowMitArbZuweisung");
        builder.Property(p => p.MitArbIDWrkFlow).HasColumnName("LiefMitArbIDWrkFlow").HasColumnType("Char").HasMaxLength(14);
        // Clob has no max length, unlike the Varchar2(4000) filter column on the next line.
        builder.Property(p => p.MitArbIDWorkFlowfilter).HasColumnName("LiefMitArbIDWorkFlowfilter").HasColumnType("Clob");
        builder.Property(p => p.MitArbIDWrkFlowFilterWhere).HasColumnName("LiefMitArbIDWrkFlowFilterWhere").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(p => p.TakeoverZArtImpFE).HasColumnName("LiefTakeoverZArtImpFE");
        builder.Property(p => p.BusPartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.VertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.ProvisionBetragKGOW).HasColumnName("LiefProvisionBetragKGOW");
        builder.Property(p => p.ProvisionBetragPauschlOW).HasColumnName("LiefProvisionBetragPauschlOW");
        builder.Property(p => p.ProvisionProzent).HasColumnName("LiefProvisionProzent");

        // The relationship is declared without an inverse collection, so many suppliers may point
        // at one address while that address exposes no list of suppliers. The foreign key is the
        // Char(14) AdrID column configured above, so the related key must be compatible with that
        // width. Whether the relationship is required follows from the nullability of AdrID's CLR
        // type.
        builder.HasOne(q => q.Adressen)
            .WithMany()
            .HasForeignKey(q => q.AdrID);

        // The second navigation to the same target uses VerwaltungAdrID. Naming the foreign key
        // explicitly keeps each address navigation bound to its own column.
        builder.HasOne(q => q.Adressen_VerwaltungAdrID)
            .WithMany()
            .HasForeignKey(q => q.VerwaltungAdrID);

        // The navigation is loaded through LiefRechnTraegerID, which is typed as Char(14) above.
        // As with the addresses, no inverse collection is declared.
        builder.HasOne(q => q.Lieferanten_LiefRechnTraegerID)
            .WithMany()
            .HasForeignKey(q => q.LiefRechnTraegerID);

        // This relationship uses Lief770LiefArbeitgeberID, mapped above as Char(14) with its
        // property name as the column name.
        builder.HasOne(q => q.Lieferanten_Lief770LiefArbeitgeberID)
            .WithMany()
            .HasForeignKey(q => q.Lief770LiefArbeitgeberID);

        // The last relationship uses LiefIDStPar. Its foreign key is declared explicitly, so the
        // navigation never falls back to a convention-built shadow key.
        builder.HasOne(q => q.Lieferanten_LiefIDStPar)
            .WithMany()
            .HasForeignKey(q => q.LiefIDStPar);
    }
}
