/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for EF Core. It names the table and sets a
 * one-column key that RadixNewIdValueGenerator fills on insert. It gives many properties an
 * explicit column name, store type and length, marks UpdateCnt as a concurrency token, and
 * declares eleven many-to-one references. Configure keeps no state: EF Core runs it while building
 * the model and reuses the result for queries and saves. The Property calls come first, and the
 * HasOne calls at the end reuse those same CLR properties as foreign keys, so a key column's name
 * and type come from its earlier Property call.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration&lt;ArtikelDb&gt; keeps the mapping outside the
    /// DbContext. It takes effect only when the context applies it during model building, for
    /// example through ApplyConfiguration or an assembly scan.
    /// </summary>
    public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb>
    {
        /// <summary>
        /// Works only through the builder passed in and returns nothing. The fluent calls add to
        /// the entity's model metadata, so a later call on the same property overrides an earlier
        /// setting instead of failing.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelDb> builder)
        {
            // The table name is used as written in all SQL EF generates for this entity. No schema
            // is named here, so whatever default the model or connection supplies applies.
            builder.ToTable("ARTIKEL");
            // has primary key with value generator 
            builder.HasKey(p => new { p.ID });
            // The CLR property ID is stored in column ArtID as Char with length 14. EF creates
            // RadixNewIdValueGenerator and asks it for a value when an entity is added while ID
            // still holds its CLR default; an ID the caller set before Add is kept. Because CHAR
            // is fixed-length in Oracle, a generated value shorter than 14 characters would read
            // back padded with trailing spaces.
            builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtID").HasValueGenerator<RadixNewIdValueGenerator>();
            // A fixed-length CHAR of 3: Oracle pads shorter values, so a stored "A" reads back as
            // "A" plus two spaces. This matters when such values are compared in C#.
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // This property and others like it get a store type and length but no column name, so
            // under EF's default convention the column is named exactly like the property. The
            // length 14 is the same as the key column ArtID's.
            builder.Property(p => p.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMerkID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMerkID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMerkID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMerkID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ErloesLizenzKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GefahrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtLaengeMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtBreiteMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtHoeheMassID).HasColumnType("Char").HasMaxLength(14);
            // From here on, most columns are named by putting Art in front of the property name.
            // Properties without HasColumnName, like the ID columns above, keep the bare property
            // name.
            builder.Property(p => p.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKode");
            builder.Property(p => p.KodeAlt).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKodeAlt");
            // Varchar2 columns are variable-length and not padded, unlike the Char columns, so
            // values read back as stored. The limit of 30 matches the Char Kode and KodeAlt
            // columns above.
            builder.Property(p => p.SuchText).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
            builder.Property(p => p.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtBarcode");
            builder.Property(p => p.SortierFeld).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSortierFeld");
            // Only the column name is set for this property and the similar ones that follow. The
            // provider chooses the store type from the property's CLR type, which is declared on
            // ArtikelDb, not here.
            builder.Property(p => p.ArtikelBezNr).HasColumnName("ArtArtikelBezNr");
            builder.Property(p => p.AngebotBezNr).HasColumnName("ArtAngebotBezNr");
            builder.Property(p => p.AuftragBezNr).HasColumnName("ArtAuftragBezNr");
            builder.Property(p => p.LieferscheinBezNr).HasColumnName("ArtLieferscheinBezNr");
            builder.Property(p => p.RechnungBezNr).HasColumnName("ArtRechnungBezNr");
            builder.Property(p => p.BestellungBezNr).HasColumnName("ArtBestellungBezNr");
            builder.Property(p => p.KatalogBezNr).HasColumnName("ArtKatalogBezNr");
            builder.Property(p => p.LagerBewegung).HasColumnName("ArtLagerBewegung");
            builder.Property(p => p.Artikeltyp).HasColumnName("ArtArtikeltyp");
            builder.Property(p => p.Bilanzaufteilung).HasColumnName("ArtBilanzaufteilung");
            builder.Property(p => p.Katalog).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtKatalog");
            builder.Property(p => p.Modell).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtModell");
            builder.Property(p => p.Ausschuss).HasColumnName("ArtAusschuss");
            // A fixed CHAR of 4: a three-character value reads back blank-padded to four
            // characters.
            builder.Property(p => p.UNNummer).HasColumnType("Char").HasMaxLength(4).HasColumnName("ArtUNNummer");
            builder.Property(p => p.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.IntraUmrechnung).HasColumnName("ArtIntraUmrechnung");
            // Fixed length 2, so a one-character value reads back padded to two.
            builder.Property(p => p.IntraUrsprungsLand).HasColumnType("Char").HasMaxLength(2).HasColumnName("ArtIntraUrsprungsLand");
            builder.Property(p => p.SummenFeld).HasColumnName("ArtSummenFeld");
            builder.Property(p => p.Seriennummer).HasColumnName("ArtSeriennummer");
            builder.Property(p => p.SNAutomatisch).HasColumnName("ArtSNAutomatisch");
            builder.Property(p => p.SNVorspann).HasColumnType("Char").HasMaxLength(20).HasColumnName("ArtSNVorspann");
            builder.Property(p => p.SNProduktionsNr).HasColumnName("ArtSNProduktionsNr");
            builder.Property(p => p.SNAusgang).HasColumnName("ArtSNAusgang");
            builder.Property(p => p.LaengeUmrechnung).HasColumnName("ArtLaengeUmrechnung");
            builder.Property(p => p.BreiteUmrechnung).HasColumnName("ArtBreiteUmrechnung");
            builder.Property(p => p.HoeheUmrechnung).HasColumnName("ArtHoeheUmrechnung");
            builder.Property(p => p.LaengeVorgabe).HasColumnName("ArtLaengeVorgabe");
            builder.Property(p => p.BreiteVorgabe).HasColumnName("ArtBreiteVorgabe");
            builder.Property(p => p.HoeheVorgabe).HasColumnName("ArtHoeheVorgabe");
            // A single-character CHAR column; ABCStellplatz further down has the same shape.
            builder.Property(p => p.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABC");
            builder.Property(p => p.Statistik).HasColumnName("ArtStatistik");
            // Variable-length text up to 500; anything longer is rejected by the database on save,
            // not by this mapping.
            builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtBemerkung");
            builder.Property(p => p.Auslaufartikel).HasColumnName("ArtAuslaufartikel");
            builder.Property(p => p.Gesperrt).HasColumnName("ArtGesperrt");
            // This column name breaks the plain Art-plus-property pattern in letter case
            // (ArtInAktiv for Inaktiv). Copy names from the table rather than building them from
            // the property name.
            builder.Property(p => p.Inaktiv).HasColumnName("ArtInAktiv");
            // UpdateCnt keeps its property name as its column name and becomes a concurrency
            // token. On update or delete, EF adds its original value to the WHERE clause; if no
            // row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing in this
            // mapping changes the value, so a conflict is detected only if the stored value
            // changed between load and save.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser share the Char(14) shape of the ID columns and keep their
            // property names as column names.
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Verkauf).HasColumnName("ArtVerkauf");
            builder.Property(p => p.MatrixEbeneEKVK).HasColumnName("ArtMatrixEbeneEKVK");
            builder.Property(p => p.MatrixNummerEKVK).HasColumnName("ArtMatrixNummerEKVK");
            builder.Property(p => p.ErloesKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ErloesKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ErloesVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufwandKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufwandVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GarantieHersteller).HasColumnName("ArtGarantieHersteller");
            builder.Property(p => p.GarantieKunde).HasColumnName("ArtGarantieKunde");
            builder.Property(p => p.Attribut1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut1");
            builder.Property(p => p.Attribut2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut2");
            builder.Property(p => p.Farbe).HasColumnName("ArtFarbe");
            // Unlike most ID-like properties, PackungMassID and StueckMassID get Art-prefixed
            // column names. No HasOne call below uses either of them, so they stay plain columns
            // with no navigation.
            builder.Property(p => p.PackungMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtPackungMassID");
            builder.Property(p => p.StueckMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtStueckMassID");
            builder.Property(p => p.PackungUmrechnung).HasColumnName("ArtPackungUmrechnung");
            builder.Property(p => p.Pflanzenpass).HasColumnName("ArtPflanzenpass");
            builder.Property(p => p.StplMehrfachbelegung).HasColumnName("ArtStplMehrfachbelegung");
            builder.Property(p => p.PackStIDTyp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PackStIDLabel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MengeVPK).HasColumnName("ArtMengeVPK");
            builder.Property(p => p.BeutelVPK).HasColumnName("ArtBeutelVPK");
            builder.Property(p => p.AenderIndex).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtAenderIndex");
            builder.Property(p => p.PreisEinheit).HasColumnName("ArtPreisEinheit");
            builder.Property(p => p.MindestFakturierung).HasColumnName("ArtMindestFakturierung");
            builder.Property(p => p.TextArtikel).HasColumnName("ArtTextArtikel");
            builder.Property(p => p.GefahrIDUNNummer).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GefahrIDProduktkategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GefahrIDVerpackungsart).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MindestFakturierungLaenge).HasColumnName("ArtMindestFakturierungLaenge");
            builder.Property(p => p.MindestFakturierungBreite).HasColumnName("ArtMindestFakturierungBreite");
            builder.Property(p => p.MindestFakturierungHoehe).HasColumnName("ArtMindestFakturierungHoehe");
            builder.Property(p => p.StueckBerechnen).HasColumnName("ArtStueckBerechnen");
            builder.Property(p => p.LaengeBerechnen).HasColumnName("ArtLaengeBerechnen");
            builder.Property(p => p.BreiteBerechnen).HasColumnName("ArtBreiteBerechnen");
            builder.Property(p => p.HoeheBerechnen).HasColumnName("ArtHoeheBerechnen");
            builder.Property(p => p.AutomEtiketten).HasColumnName("ArtAutomEtiketten");
            builder.Property(p => p.DatenPruefungen).HasColumnName("ArtDatenPruefungen");
            builder.Property(p => p.PackStIDTypBeutel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KonditionierungProzent).HasColumnName("ArtKonditionierungProzent");
            builder.Property(p => p.KontrolleVerfuegbarkeit).HasColumnName("ArtKontrolleVerfuegbarkeit");
            builder.Property(p => p.KontrolleReservierung).HasColumnName("ArtKontrolleReservierung");
            builder.Property(p => p.SNKontrolleAlsSperre).HasColumnName("ArtSNKontrolleAlsSperre");
            builder.Property(p => p.KalenderManuell).HasColumnName("ArtKalenderManuell");
            // Variable-length up to 25 and Art-prefixed like the other descriptive text columns.
            builder.Property(p => p.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ArtExternKey");
            builder.Property(p => p.ErloesZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufwandZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BewertungPunkte).HasColumnName("ArtBewertungPunkte");
            builder.Property(p => p.BewertungAnzahl).HasColumnName("ArtBewertungAnzahl");
            builder.Property(p => p.AnzahlBeutelJeDrehteller).HasColumnName("ArtAnzahlBeutelJeDrehteller");
            builder.Property(p => p.MwStIDFix).HasColumnName("ArtMwStIDFix");
            builder.Property(p => p.TeuZuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.TeuZuMengenEinheit).HasColumnName("ArtTeuZuMengenEinheit");
            // The property name already starts with Art, so the conventional column name carries
            // the prefix without HasColumnName. It is the foreign key of the
            // Masseinheiten_ArtTeuZuMassID reference below.
            builder.Property(p => p.ArtTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.TeuZuGewicht).HasColumnName("ArtTeuZuGewicht");
            builder.Property(p => p.TeuZuGewichtEinheit).HasColumnName("ArtTeuZuGewichtEinheit");
            builder.Property(p => p.LifoFifoGrpArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MassID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GefahrIDTunnelKode).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.IntraArtBewegung).HasColumnName("ArtIntraArtBewegung");
            builder.Property(p => p.TypLagerBuchungProd).HasColumnName("ArtTypLagerBuchungProd");
            builder.Property(p => p.TextImmerInFolgeDok).HasColumnName("ArtTextImmerInFolgeDok");
            builder.Property(p => p.GefahrIDBefoerderKategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GarantieBisAufVaterSN).HasColumnName("ArtGarantieBisAufVaterSN");
            builder.Property(p => p.SdbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ImportArtikel).HasColumnName("ArtImportArtikel");
            builder.Property(p => p.SMVertrKalkFaktor).HasColumnName("ArtSMVertrKalkFaktor");
            builder.Property(p => p.TeuZu2Gewicht).HasColumnName("ArtTeuZu2Gewicht");
            builder.Property(p => p.TeuZu2GewichtEinheit).HasColumnName("ArtTeuZu2GewichtEinheit");
            // TeuZu2MassID and TeuZu3MassID get explicit Art-prefixed names. Unlike
            // ArtTeuZuMassID, neither has a reference configured below.
            builder.Property(p => p.TeuZu2MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu2MassID");
            builder.Property(p => p.TeuZu2MengenEinheit).HasColumnName("ArtTeuZu2MengenEinheit");
            builder.Property(p => p.TeuZu3Gewicht).HasColumnName("ArtTeuZu3Gewicht");
            builder.Property(p => p.TeuZu3GewichtEinheit).HasColumnName("ArtTeuZu3GewichtEinheit");
            builder.Property(p => p.TeuZu3MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu3MassID");
            builder.Property(p => p.TeuZu3MengenEinheit).HasColumnName("ArtTeuZu3MengenEinheit");
            builder.Property(p => p.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Toner).HasColumnName("ArtToner");
            builder.Property(p => p.Sortierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtSortierung");
            builder.Property(p => p.Gruppierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtGruppierung");
            builder.Property(p => p.PreissuchePerPreisMatrix).HasColumnName("ArtPreissuchePerPreisMatrix");
            builder.Property(p => p.ProdBuchungUeberProdStpl).HasColumnName("ArtProdBuchungUeberProdStpl");
            builder.Property(p => p.AusschussBuchen).HasColumnName("ArtAusschussBuchen");
            builder.Property(p => p.PackStIDTypPalette).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AnzKartoneProPalette).HasColumnName("ArtAnzKartoneProPalette");
            builder.Property(p => p.PackStIDTypInnenkarton).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MengeProInnenkarton).HasColumnName("ArtMengeProInnenkarton");
            // 4000 is the standard upper bound for an Oracle VARCHAR2 column. BemerkungVerp,
            // BemerkungVerp2 and DefinitionUnterSN therefore use the largest size this type allows
            // without extended string sizes.
            builder.Property(p => p.BemerkungVerp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp");
            builder.Property(p => p.BemerkungVerp2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp2");
            builder.Property(p => p.SMVertrEinheiten).HasColumnName("ArtSMVertrEinheiten");
            builder.Property(p => p.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtZeichnung");
            builder.Property(p => p.ZeichnungAenderung).HasColumnName("ArtZeichnungAenderung");
            builder.Property(p => p.ABCStellplatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABCStellplatz");
            builder.Property(p => p.LagerAusgangManuell).HasColumnName("ArtLagerAusgangManuell");
            // ArtMatrixHauptArtId is a Char(14) column named like the property. It is also the
            // foreign key of the Artikel_ArtMatrixHauptArtId reference configured at the end.
            builder.Property(p => p.ArtMatrixHauptArtId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMatrixMerkWertId1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ArtMatrixMerkWertId2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MatrixTyp).HasColumnName("ArtMatrixTyp");
            builder.Property(p => p.BstDrtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DirektVerpZul).HasColumnName("ArtDirektVerpZul");
            builder.Property(p => p.TextTCNr).HasColumnName("ArtTextTCNr");
            builder.Property(p => p.RetourZulassen).HasColumnName("ArtRetourZulassen");
            builder.Property(p => p.KapJeArbTag).HasColumnName("ArtKapJeArbTag");
            builder.Property(p => p.AutoUmbuchung).HasColumnName("ArtAutoUmbuchung");
            builder.Property(p => p.PlanungMaxLagerzeit).HasColumnName("ArtPlanungMaxLagerzeit");
            builder.Property(p => p.StellplaetzeSortierung).HasColumnName("ArtStellplaetzeSortierung");
            builder.Property(p => p.AutoZubuchung).HasColumnName("ArtAutoZubuchung");
            builder.Property(p => p.StuTyp).HasColumnName("ArtStuTyp");
            builder.Property(p => p.SNStandard).HasColumnName("ArtSNStandard");
            builder.Property(p => p.SNKontrolleAlsSperreEk).HasColumnName("ArtSNKontrolleAlsSperreEk");
            builder.Property(p => p.ReverseChargeInland).HasColumnName("ArtReverseChargeInland");
            builder.Property(p => p.SNHistory).HasColumnName("ArtSNHistory");
            builder.Property(p => p.CodiceTipo).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceTipo");
            builder.Property(p => p.CodiceValore).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceValore");
            builder.Property(p => p.SMVertrAbrechn).HasColumnName("ArtSMVertrAbrechn");
            builder.Property(p => p.ZaehlTypIDSMVertrAbrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UmrechnSMVertrAbrechn).HasColumnName("ArtUmrechnSMVertrAbrechn");
            builder.Property(p => p.SortimentGesperrt).HasColumnName("ArtSortimentGesperrt");
            builder.Property(p => p.TeuZuFuer).HasColumnName("ArtTeuZuFuer");
            builder.Property(p => p.VertrBewAktTyp).HasColumnName("ArtVertrBewAktTyp");
            builder.Property(p => p.ITscopePuid).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtITscopePuid");
            builder.Property(p => p.ITscopeDeeplink).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtITscopeDeeplink");
            builder.Property(p => p.BeschrAufVaterArtUebertrag).HasColumnName("ArtBeschrAufVaterArtUebertrag");
            builder.Property(p => p.UnterSNEtiketTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UnterSNPruefungNotwendig).HasColumnName("ArtUnterSNPruefungNotwendig");
            // Another 4000-character VARCHAR2, the same size as the two BemerkungVerp columns.
            builder.Property(p => p.DefinitionUnterSN).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtDefinitionUnterSN");
            builder.Property(p => p.UnterSNZaehlerArt).HasColumnName("ArtUnterSNZaehlerArt");
            builder.Property(p => p.UnterSNZaehlerLaenge).HasColumnName("ArtUnterSNZaehlerLaenge");
            builder.Property(p => p.UnterSNFormatDatum).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtUnterSNFormatDatum");
            builder.Property(p => p.UnterSNGewichtskontrolle).HasColumnName("ArtUnterSNGewichtskontrolle");
            builder.Property(p => p.UnterSNGegenScan).HasColumnName("ArtUnterSNGegenScan");
            builder.Property(p => p.Hinw4VertrPauschInVKDok).HasColumnName("ArtHinw4VertrPauschInVKDok");
            builder.Property(p => p.EkMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AbgrenzungMonate).HasColumnName("ArtAbgrenzungMonate");
            builder.Property(p => p.ArtIDSMVertrVerrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MindestBestellMengeVerkauf).HasColumnName("ArtMindestBestellMengeVerkauf");
            builder.Property(p => p.VorschlagKomplettlieferung).HasColumnName("ArtVorschlagKomplettlieferung");
            builder.Property(p => p.SMVertrOIBezNr).HasColumnName("ArtSMVertrOIBezNr");
            builder.Property(p => p.SMVertrMIBezNr).HasColumnName("ArtSMVertrMIBezNr");
            builder.Property(p => p.SMVertrIPBezNr).HasColumnName("ArtSMVertrIPBezNr");
            builder.Property(p => p.SMVertrSZBezNr).HasColumnName("ArtSMVertrSZBezNr");
            builder.Property(p => p.Hinw4VerknKunLiefVertr).HasColumnName("ArtHinw4VerknKunLiefVertr");
            builder.Property(p => p.COPMapID).HasColumnName("ArtCOPMapID");
            builder.Property(p => p.COPUrl).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtCOPUrl");
            builder.Property(p => p.Stundenpaket).HasColumnName("ArtStundenpaket");
            builder.Property(p => p.SmVertripzkBezNr).HasColumnName("ArtSmVertripzkBezNr");
            builder.Property(p => p.CsRcProductID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtCsRcProductID");
            builder.Property(p => p.SMVertrPEVBezNr).HasColumnName("ArtSMVertrPEVBezNr");
            builder.Property(p => p.SMVertrArtPeriode).HasColumnName("ArtSMVertrArtPeriode");
            builder.Property(p => p.FuerStlSperren).HasColumnName("ArtFuerStlSperren");
            // Both the property and the column name are upper case here, unlike their neighbours.
            // The string is passed to the provider exactly as given.
            builder.Property(p => p.SMVERTRSTANDLAUFZEITMONAT).HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
            builder.Property(p => p.AusOrientPreisAusschliess).HasColumnName("ArtAusOrientPreisAusschliess");
            builder.Property(p => p.ReverseChargeInlandLettera).HasColumnName("ArtReverseChargeInlandLettera");
            // No column name is set, so by convention the column is named ExternalApiArtID,
            // without the Art prefix most other columns carry.
            builder.Property(p => p.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);

            // HasOne followed by WithMany() with no argument makes a many-to-one reference with no
            // inverse collection on the other entity. MassID, configured above, is reused as the
            // foreign key, and with no HasPrincipalKey call it points at the principal's primary
            // key. No OnDelete is given, so EF's default delete behavior for the relationship
            // applies.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // Several references can share a target type because each has its own navigation and
            // foreign key, and none declares an inverse collection EF would have to pair.
            builder.HasOne(q => q.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
            builder.HasOne(q => q.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
            builder.HasOne(q => q.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
            // The two GarantieGruppen_ navigations differ only in their foreign key:
            // HerstellerGarGrpID or KundeGarGrpID.
            builder.HasOne(q => q.GarantieGruppen_HerstellerGarGrpID).WithMany().HasForeignKey(q => q.HerstellerGarGrpID);
            builder.HasOne(q => q.GarantieGruppen_KundeGarGrpID).WithMany().HasForeignKey(q => q.KundeGarGrpID);
            // Among the three TeuZu measure columns, only ArtTeuZuMassID is linked to a
            // navigation.
            builder.HasOne(q => q.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
            // The three navigations whose names start with Artikel_ use Char(14) foreign keys, the
            // same shape as ArtID. Their target type is declared on ArtikelDb, not in this
            // mapping.
            builder.HasOne(q => q.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
            // MassID2 is a second reference beside MassID. Each has its own navigation, so
            // including one in a query does not load the other.
            builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
            builder.HasOne(q => q.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
            // The references here only describe keys and navigations. Whether related rows are
            // loaded depends on each query, for example through Include.
            builder.HasOne(q => q.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
        }
    }
}
