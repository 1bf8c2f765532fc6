/*
 * Maps the ArtikelDb entity onto the Oracle table ARTIKEL for Entity Framework Core, naming each
 * column and giving its Oracle type and length. Configure sets the table and primary key first,
 * then more than two hundred scalar properties, then the foreign-key relationships to
 * MasseinheitenDb and back to ArtikelDb itself. Properties are addressed by name strings, so a
 * misspelt or renamed member is not caught by the compiler and only shows up when the model is
 * built. Most columns get an "Art" prefix through HasColumnName, while reference columns of fixed
 * width 14 mostly keep their property name.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Devart.Data.Oracle;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration {
    /// <summary>
    /// Entity Framework applies this configuration when it is passed to a ModelBuilder, for example
    /// through ApplyConfiguration. It keeps no state of its own, so the same instance can configure
    /// several models.
    /// </summary>
    public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb> {
        /// <summary>
        /// Every call goes through the generic builder for ArtikelDb. The column settings therefore
        /// apply to that entity type in whichever model the builder belongs to, and the
        /// lambda-based relationships below can name typed navigations and keys.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelDb> builder) {
            builder.ToTable("ARTIKEL");
            // The key is set by property name. Its column is renamed to ArtID on the next line, so
            // "ID" is the model name and not the database column name.
            builder.HasKey(new string[] { "ID" });
            // The key is a fixed-width CHAR(14) column. Because Oracle CHAR pads with trailing
            // blanks, a generated value shorter than 14 characters comes back padded when read.
            // The value generator runs when an entity is added while its ID still holds the CLR
            // default, here null for a string. A key that is already set is kept as it is.
            builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is only three characters wide, unlike the other reference columns. With no
            // HasColumnName call, the column keeps the property name.
            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
            // This and the following ID columns use the same CHAR(14) width as ArtID. Values
            // copied from that key or from keys built the same way therefore fit without
            // truncation.
            builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMerkID1").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMerkID2").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMerkID3").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMerkID4").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ErloesKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ErloesLizenzKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandsKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MwStID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("HerstellID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GefahrID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtLaengeMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtBreiteMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtHoeheMassID").HasColumnType("Char").HasMaxLength(14);
            // The article code is fixed-width CHAR(30) stored in column ArtKode. A code shorter
            // than 30 characters is stored and read back with trailing blanks, so comparisons in
            // application code may need to trim.
            builder.Property("Kode").HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKode");
            builder.Property("KodeAlt").HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKodeAlt");
            // This uses VARCHAR2 instead of CHAR, so the search text is stored without blank
            // padding, up to 30 characters.
            builder.Property("SuchText").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
            builder.Property("Barcode").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtBarcode");
            builder.Property("SortierFeld").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSortierFeld");
            // There is no HasColumnType here, so the provider picks the Oracle type from the CLR
            // type of the property. Only the column name is fixed. The same holds for every
            // following property mapped with HasColumnName alone.
            builder.Property("ArtikelBezNr").HasColumnName("ArtArtikelBezNr");
            builder.Property("AngebotBezNr").HasColumnName("ArtAngebotBezNr");
            builder.Property("AuftragBezNr").HasColumnName("ArtAuftragBezNr");
            builder.Property("LieferscheinBezNr").HasColumnName("ArtLieferscheinBezNr");
            builder.Property("RechnungBezNr").HasColumnName("ArtRechnungBezNr");
            builder.Property("BestellungBezNr").HasColumnName("ArtBestellungBezNr");
            builder.Property("KatalogBezNr").HasColumnName("ArtKatalogBezNr");
            builder.Property("LagerBewegung").HasColumnName("ArtLagerBewegung");
            builder.Property("Artikeltyp").HasColumnName("ArtArtikeltyp");
            builder.Property("Bilanzaufteilung").HasColumnName("ArtBilanzaufteilung");
            builder.Property("Katalog").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtKatalog");
            builder.Property("Modell").HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtModell");
            builder.Property("Ausschuss").HasColumnName("ArtAusschuss");
            // The UN number column is fixed at four characters.
            builder.Property("UNNummer").HasColumnType("Char").HasMaxLength(4).HasColumnName("ArtUNNummer");
            builder.Property("IntraGrpID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("IntraUmrechnung").HasColumnName("ArtIntraUmrechnung");
            // The country of origin is a two-character fixed-width column.
            builder.Property("IntraUrsprungsLand").HasColumnType("Char").HasMaxLength(2).HasColumnName("ArtIntraUrsprungsLand");
            builder.Property("SummenFeld").HasColumnName("ArtSummenFeld");
            builder.Property("Seriennummer").HasColumnName("ArtSeriennummer");
            builder.Property("SNAutomatisch").HasColumnName("ArtSNAutomatisch");
            // The serial-number prefix is CHAR(20). A shorter prefix is blank-padded on read, and
            // that matters if it is concatenated with other text.
            builder.Property("SNVorspann").HasColumnType("Char").HasMaxLength(20).HasColumnName("ArtSNVorspann");
            builder.Property("SNProduktionsNr").HasColumnName("ArtSNProduktionsNr");
            builder.Property("SNAusgang").HasColumnName("ArtSNAusgang");
            builder.Property("LaengeUmrechnung").HasColumnName("ArtLaengeUmrechnung");
            builder.Property("BreiteUmrechnung").HasColumnName("ArtBreiteUmrechnung");
            builder.Property("HoeheUmrechnung").HasColumnName("ArtHoeheUmrechnung");
            builder.Property("LaengeVorgabe").HasColumnName("ArtLaengeVorgabe");
            builder.Property("BreiteVorgabe").HasColumnName("ArtBreiteVorgabe");
            builder.Property("HoeheVorgabe").HasColumnName("ArtHoeheVorgabe");
            // The ABC classification is a single fixed character. Any longer value is rejected by
            // the database column, not by this mapping.
            builder.Property("ABC").HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABC");
            builder.Property("Statistik").HasColumnName("ArtStatistik");
            // Remarks are limited to 500 characters in a VARCHAR2 column.
            builder.Property("Bemerkung").HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtBemerkung");
            builder.Property("Auslaufartikel").HasColumnName("ArtAuslaufartikel");
            builder.Property("Gesperrt").HasColumnName("ArtGesperrt");
            // The column name is spelled ArtInAktiv, with a capital A in the middle, which differs
            // from the property name Inaktiv.
            builder.Property("Inaktiv").HasColumnName("ArtInAktiv");
            // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
            // each UPDATE and DELETE for this entity. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. This setting does not change the value itself. Unless
            // the counter is changed on each save, by the application or the database, two
            // concurrent edits will not be told apart.
            builder.Property("UpdateCnt").IsConcurrencyToken(true);
            // The user columns for create and update have the same 14-character width as the IDs,
            // which fits user keys produced the same way.
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("Verkauf").HasColumnName("ArtVerkauf");
            builder.Property("MatrixEbeneEKVK").HasColumnName("ArtMatrixEbeneEKVK");
            builder.Property("MatrixNummerEKVK").HasColumnName("ArtMatrixNummerEKVK");
            builder.Property("ErloesKoaID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ErloesKoeID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ErloesVtsID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandKoaID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandKoeID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandVtsID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("HerstellerGarGrpID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("KundeGarGrpID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GarantieHersteller").HasColumnName("ArtGarantieHersteller");
            builder.Property("GarantieKunde").HasColumnName("ArtGarantieKunde");
            builder.Property("Attribut1").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut1");
            builder.Property("Attribut2").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut2");
            builder.Property("Farbe").HasColumnName("ArtFarbe");
            builder.Property("PackungMassID").HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtPackungMassID");
            builder.Property("StueckMassID").HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtStueckMassID");
            builder.Property("PackungUmrechnung").HasColumnName("ArtPackungUmrechnung");
            builder.Property("Pflanzenpass").HasColumnName("ArtPflanzenpass");
            builder.Property("StplMehrfachbelegung").HasColumnName("ArtStplMehrfachbelegung");
            // The packing-station type and label references are plain CHAR(14) columns. They are
            // not linked to other entities anywhere in this mapping.
            builder.Property("PackStIDTyp").HasColumnType("Char").HasMaxLength(14);
            builder.Property("PackStIDLabel").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MengeVPK").HasColumnName("ArtMengeVPK");
            builder.Property("BeutelVPK").HasColumnName("ArtBeutelVPK");
            builder.Property("AenderIndex").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtAenderIndex");
            builder.Property("PreisEinheit").HasColumnName("ArtPreisEinheit");
            builder.Property("MindestFakturierung").HasColumnName("ArtMindestFakturierung");
            builder.Property("TextArtikel").HasColumnName("ArtTextArtikel");
            builder.Property("GefahrIDUNNummer").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GefahrIDProduktkategorie").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GefahrIDVerpackungsart").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MindestFakturierungLaenge").HasColumnName("ArtMindestFakturierungLaenge");
            builder.Property("MindestFakturierungBreite").HasColumnName("ArtMindestFakturierungBreite");
            builder.Property("MindestFakturierungHoehe").HasColumnName("ArtMindestFakturierungHoehe");
            builder.Property("StueckBerechnen").HasColumnName("ArtStueckBerechnen");
            builder.Property("LaengeBerechnen").HasColumnName("ArtLaengeBerechnen");
            builder.Property("BreiteBerechnen").HasColumnName("ArtBreiteBerechnen");
            builder.Property("HoeheBerechnen").HasColumnName("ArtHoeheBerechnen");
            builder.Property("AutomEtiketten").HasColumnName("ArtAutomEtiketten");
            builder.Property("DatenPruefungen").HasColumnName("ArtDatenPruefungen");
            builder.Property("PackStIDTypBeutel").HasColumnType("Char").HasMaxLength(14);
            builder.Property("KonditionierungProzent").HasColumnName("ArtKonditionierungProzent");
            builder.Property("KontrolleVerfuegbarkeit").HasColumnName("ArtKontrolleVerfuegbarkeit");
            builder.Property("KontrolleReservierung").HasColumnName("ArtKontrolleReservierung");
            builder.Property("SNKontrolleAlsSperre").HasColumnName("ArtSNKontrolleAlsSperre");
            builder.Property("KalenderManuell").HasColumnName("ArtKalenderManuell");
            builder.Property("ExternKey").HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ArtExternKey");
            builder.Property("ErloesZktrID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandZktrID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("BewertungPunkte").HasColumnName("ArtBewertungPunkte");
            builder.Property("BewertungAnzahl").HasColumnName("ArtBewertungAnzahl");
            builder.Property("AnzahlBeutelJeDrehteller").HasColumnName("ArtAnzahlBeutelJeDrehteller");
            builder.Property("MwStIDFix").HasColumnName("ArtMwStIDFix");
            builder.Property("TeuZuID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("TeuZuMengenEinheit").HasColumnName("ArtTeuZuMengenEinheit");
            // The property name ArtTeuZuMassID already carries the prefix, so no HasColumnName is
            // given. The column has the same name, and the property is reused as a foreign key
            // further down.
            builder.Property("ArtTeuZuMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("TeuZuGewicht").HasColumnName("ArtTeuZuGewicht");
            builder.Property("TeuZuGewichtEinheit").HasColumnName("ArtTeuZuGewichtEinheit");
            builder.Property("LifoFifoGrpArtID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MassID2").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GefahrIDTunnelKode").HasColumnType("Char").HasMaxLength(14);
            builder.Property("IntraArtBewegung").HasColumnName("ArtIntraArtBewegung");
            builder.Property("TypLagerBuchungProd").HasColumnName("ArtTypLagerBuchungProd");
            builder.Property("TextImmerInFolgeDok").HasColumnName("ArtTextImmerInFolgeDok");
            builder.Property("GefahrIDBefoerderKategorie").HasColumnType("Char").HasMaxLength(14);
            builder.Property("GarantieBisAufVaterSN").HasColumnName("ArtGarantieBisAufVaterSN");
            builder.Property("SdbID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ImportArtikel").HasColumnName("ArtImportArtikel");
            builder.Property("SMVertrKalkFaktor").HasColumnName("ArtSMVertrKalkFaktor");
            builder.Property("TeuZu2Gewicht").HasColumnName("ArtTeuZu2Gewicht");
            builder.Property("TeuZu2GewichtEinheit").HasColumnName("ArtTeuZu2GewichtEinheit");
            // Unlike ArtTeuZuMassID, the second and third TeuZu unit IDs have property names
            // without the prefix and get an explicit "Art" column name. They are not configured as
            // foreign keys here.
            builder.Property("TeuZu2MassID").HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu2MassID");
            builder.Property("TeuZu2MengenEinheit").HasColumnName("ArtTeuZu2MengenEinheit");
            builder.Property("TeuZu3Gewicht").HasColumnName("ArtTeuZu3Gewicht");
            builder.Property("TeuZu3GewichtEinheit").HasColumnName("ArtTeuZu3GewichtEinheit");
            builder.Property("TeuZu3MassID").HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu3MassID");
            builder.Property("TeuZu3MengenEinheit").HasColumnName("ArtTeuZu3MengenEinheit");
            builder.Property("TeuZuID2").HasColumnType("Char").HasMaxLength(14);
            builder.Property("TeuZuID3").HasColumnType("Char").HasMaxLength(14);
            builder.Property("Toner").HasColumnName("ArtToner");
            // Sorting and grouping texts are VARCHAR2(200).
            builder.Property("Sortierung").HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtSortierung");
            builder.Property("Gruppierung").HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtGruppierung");
            builder.Property("PreissuchePerPreisMatrix").HasColumnName("ArtPreissuchePerPreisMatrix");
            builder.Property("ProdBuchungUeberProdStpl").HasColumnName("ArtProdBuchungUeberProdStpl");
            builder.Property("AusschussBuchen").HasColumnName("ArtAusschussBuchen");
            builder.Property("PackStIDTypPalette").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AnzKartoneProPalette").HasColumnName("ArtAnzKartoneProPalette");
            builder.Property("PackStIDTypInnenkarton").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MengeProInnenkarton").HasColumnName("ArtMengeProInnenkarton");
            // Both packaging remarks use 4000, the largest VARCHAR2 length Oracle allows in its
            // standard string-size mode.
            builder.Property("BemerkungVerp").HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp");
            builder.Property("BemerkungVerp2").HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp2");
            builder.Property("SMVertrEinheiten").HasColumnName("ArtSMVertrEinheiten");
            builder.Property("Zeichnung").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtZeichnung");
            builder.Property("ZeichnungAenderung").HasColumnName("ArtZeichnungAenderung");
            // Like ABC, this storage-place class is a single fixed character.
            builder.Property("ABCStellplatz").HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABCStellplatz");
            builder.Property("LagerAusgangManuell").HasColumnName("ArtLagerAusgangManuell");
            // The matrix main article and the two matrix attribute value IDs keep their prefixed
            // property names as column names. Only ArtMatrixHauptArtId is later tied to ArtikelDb.
            builder.Property("ArtMatrixHauptArtId").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMatrixMerkWertId1").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ArtMatrixMerkWertId2").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MatrixTyp").HasColumnName("ArtMatrixTyp");
            builder.Property("BstDrtID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("DirektVerpZul").HasColumnName("ArtDirektVerpZul");
            builder.Property("TextTCNr").HasColumnName("ArtTextTCNr");
            builder.Property("RetourZulassen").HasColumnName("ArtRetourZulassen");
            builder.Property("KapJeArbTag").HasColumnName("ArtKapJeArbTag");
            builder.Property("AutoUmbuchung").HasColumnName("ArtAutoUmbuchung");
            builder.Property("PlanungMaxLagerzeit").HasColumnName("ArtPlanungMaxLagerzeit");
            builder.Property("StellplaetzeSortierung").HasColumnName("ArtStellplaetzeSortierung");
            builder.Property("AutoZubuchung").HasColumnName("ArtAutoZubuchung");
            builder.Property("StuTyp").HasColumnName("ArtStuTyp");
            builder.Property("SNStandard").HasColumnName("ArtSNStandard");
            builder.Property("SNKontrolleAlsSperreEk").HasColumnName("ArtSNKontrolleAlsSperreEk");
            builder.Property("ReverseChargeInland").HasColumnName("ArtReverseChargeInland");
            builder.Property("SNHistory").HasColumnName("ArtSNHistory");
            builder.Property("CodiceTipo").HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceTipo");
            builder.Property("CodiceValore").HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceValore");
            builder.Property("SMVertrAbrechn").HasColumnName("ArtSMVertrAbrechn");
            builder.Property("ZaehlTypIDSMVertrAbrechn").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UmrechnSMVertrAbrechn").HasColumnName("ArtUmrechnSMVertrAbrechn");
            builder.Property("SortimentGesperrt").HasColumnName("ArtSortimentGesperrt");
            builder.Property("TeuZuFuer").HasColumnName("ArtTeuZuFuer");
            builder.Property("VertrBewAktTyp").HasColumnName("ArtVertrBewAktTyp");
            // The external identifier and deep link are variable-length text of 50 and 200
            // characters.
            builder.Property("ITscopePuid").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtITscopePuid");
            builder.Property("ITscopeDeeplink").HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtITscopeDeeplink");
            builder.Property("BeschrAufVaterArtUebertrag").HasColumnName("ArtBeschrAufVaterArtUebertrag");
            builder.Property("UnterSNEtiketTypID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UnterSNPruefungNotwendig").HasColumnName("ArtUnterSNPruefungNotwendig");
            // The sub-serial-number definition can use the full 4000 characters of a standard
            // VARCHAR2.
            builder.Property("DefinitionUnterSN").HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtDefinitionUnterSN");
            builder.Property("UnterSNZaehlerArt").HasColumnName("ArtUnterSNZaehlerArt");
            builder.Property("UnterSNZaehlerLaenge").HasColumnName("ArtUnterSNZaehlerLaenge");
            builder.Property("UnterSNFormatDatum").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtUnterSNFormatDatum");
            builder.Property("UnterSNGewichtskontrolle").HasColumnName("ArtUnterSNGewichtskontrolle");
            builder.Property("UnterSNGegenScan").HasColumnName("ArtUnterSNGegenScan");
            builder.Property("Hinw4VertrPauschInVKDok").HasColumnName("ArtHinw4VertrPauschInVKDok");
            builder.Property("EkMwStID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AbgrenzungMonate").HasColumnName("ArtAbgrenzungMonate");
            builder.Property("ArtIDSMVertrVerrechn").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MindestBestellMengeVerkauf").HasColumnName("ArtMindestBestellMengeVerkauf");
            builder.Property("VorschlagKomplettlieferung").HasColumnName("ArtVorschlagKomplettlieferung");
            builder.Property("SMVertrOIBezNr").HasColumnName("ArtSMVertrOIBezNr");
            builder.Property("SMVertrMIBezNr").HasColumnName("ArtSMVertrMIBezNr");
            builder.Property("SMVertrIPBezNr").HasColumnName("ArtSMVertrIPBezNr");
            builder.Property("SMVertrSZBezNr").HasColumnName("ArtSMVertrSZBezNr");
            builder.Property("Hinw4VerknKunLiefVertr").HasColumnName("ArtHinw4VerknKunLiefVertr");
            builder.Property("COPMapID").HasColumnName("ArtCOPMapID");
            // The URL is capped at 200 characters by the column.
            builder.Property("COPUrl").HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtCOPUrl");
            builder.Property("Stundenpaket").HasColumnName("ArtStundenpaket");
            builder.Property("SmVertripzkBezNr").HasColumnName("ArtSmVertripzkBezNr");
            builder.Property("CsRcProductID").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtCsRcProductID");
            builder.Property("SMVertrPEVBezNr").HasColumnName("ArtSMVertrPEVBezNr");
            builder.Property("SMVertrArtPeriode").HasColumnName("ArtSMVertrArtPeriode");
            builder.Property("FuerStlSperren").HasColumnName("ArtFuerStlSperren");
            // The property and its column are both all upper case, unlike the mixed-case names
            // used elsewhere.
            builder.Property("SMVERTRSTANDLAUFZEITMONAT").HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
            builder.Property("AusOrientPreisAusschliess").HasColumnName("ArtAusOrientPreisAusschliess");
            builder.Property("ReverseChargeInlandLettera").HasColumnName("ArtReverseChargeInlandLettera");
            // This property has no HasColumnName, so its column keeps the property name
            // ExternalApiArtID. It is stored as VARCHAR2(100).
            builder.Property("ExternalApiArtID").HasColumnType("Varchar2").HasMaxLength(100);
            // This is a one-to-many link: many articles can point at the same MasseinheitenDb row
            // through MassID. WithMany() is called without an argument, so MasseinheitenDb has no
            // collection navigation back to articles. The related unit is only present on a loaded
            // article when it is included or loaded explicitly.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // The length, width and height units each point to MasseinheitenDb through their own
            // navigation and foreign key. Separate navigations are needed because several
            // relationships to the same target type could not be told apart without them.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
            // The TeuZu unit reference uses the prefixed property ArtTeuZuMassID as its foreign
            // key. That is the property configured as a plain CHAR(14) column above.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
            // This is a self-reference: the LIFO/FIFO group key names another ARTIKEL row. Many
            // articles can share one group article, with no navigation from that article back to
            // its members.
            builder.HasOne<ArtikelDb>(q => q.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
            // The second unit ID gets its own navigation to MasseinheitenDb, just like the other
            // unit relationships.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
            // This is a self-reference to the matrix main article. Variants point at one main
            // ArtikelDb through ArtMatrixHauptArtId, and the main article has no collection of its
            // variants.
            builder.HasOne<ArtikelDb>(q => q.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
            // This is a self-reference to the article used for contract billing, again one-to-many
            // with no inverse navigation. An article may point at itself through this key, because
            // nothing here forbids it.
            builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
        }
    }
}
