/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for Entity Framework Core: it sets the key, how
 * the key's values are generated, each property's column name, store type and length, one
 * optimistic concurrency token, and the foreign keys behind the single-reference navigations. EF
 * Core calls Configure once while it builds the model, and every query, insert and update of
 * ArtikelDb goes through that model. Properties with no explicit column name keep their own name
 * as the column name. The Varchar2 and Char store types fit an Oracle schema.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// Applies only once the context registers it, for example through ApplyConfiguration or by
    /// scanning the assembly; until then, EF Core falls back to its conventions for ArtikelDb.
    /// </summary>
    public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb>
    {
        /// <summary>
        /// Each statement adds facets to the same builder, and any that are left out fall back to
        /// EF Core conventions. The property facets come first and the relationships last, and
        /// every foreign-key column keeps the Char type and length set for it here.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelDb> builder)
        {
            // The table name is passed as written, in upper case, with no schema. The table
            // therefore resolves in the connection's default schema.
            builder.ToTable("ARTIKEL");
            // ID is the only key column. Inserts, updates, deletes and the principal side of the
            // self-relationships near the end of this method all match rows on this value.
            builder.HasKey(q => q.ID);
            // The key lives in column ArtID as CHAR of length 14. New entities that lack an ID get
            // a value from RadixNewIdValueGenerator when the context starts tracking them. Any
            // value that generator produces must fit 14 characters, because every Char(14) foreign
            // key in this table and in others points to a key of this shape.
            builder.Property(q => q.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtID");
            // FirmaID is the one ID column here with length 3 and not 14, so it cannot hold a key
            // shaped like ArtID. It keeps its property name as the column name because no
            // HasColumnName is given.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // The *ID properties set only type and length, so each column name equals the property
            // name: MassID is stored in column MassID, not ArtMassID. Oracle stores CHAR values
            // padded with blanks to the declared length, so a shorter value may come back with
            // trailing spaces.
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID4).HasColumnType("Char").HasMaxLength(14);
            // These account, tax, manufacturer and hazard IDs are plain scalar columns as far as
            // this method goes. Only the HasOne calls at the end make some IDs into navigations.
            builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesLizenzKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GefahrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtLaengeMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtBreiteMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtHoeheMassID).HasColumnType("Char").HasMaxLength(14);
            // The article code and its alternative are fixed-length CHAR of 30. A code of 8
            // characters is stored with 22 trailing blanks, which matters when code compares them
            // to unpadded strings outside the database.
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKode");
            builder.Property(q => q.KodeAlt).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKodeAlt");
            // From here on, most scalar columns take an "Art" prefix that the property name lacks.
            // SuchText maps to ArtSuchText, and its Varchar2 type keeps the actual length without
            // padding, up to 30.
            builder.Property(q => q.SuchText).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
            builder.Property(q => q.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtBarcode");
            builder.Property(q => q.SortierFeld).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSortierFeld");
            // These *BezNr columns set only a name. Their store type therefore comes from the
            // provider's default mapping for the property's CLR type, which is not fixed here.
            builder.Property(q => q.ArtikelBezNr).HasColumnName("ArtArtikelBezNr");
            builder.Property(q => q.AngebotBezNr).HasColumnName("ArtAngebotBezNr");
            builder.Property(q => q.AuftragBezNr).HasColumnName("ArtAuftragBezNr");
            builder.Property(q => q.LieferscheinBezNr).HasColumnName("ArtLieferscheinBezNr");
            builder.Property(q => q.RechnungBezNr).HasColumnName("ArtRechnungBezNr");
            builder.Property(q => q.BestellungBezNr).HasColumnName("ArtBestellungBezNr");
            builder.Property(q => q.KatalogBezNr).HasColumnName("ArtKatalogBezNr");
            builder.Property(q => q.LagerBewegung).HasColumnName("ArtLagerBewegung");
            builder.Property(q => q.Artikeltyp).HasColumnName("ArtArtikeltyp");
            builder.Property(q => q.Bilanzaufteilung).HasColumnName("ArtBilanzaufteilung");
            builder.Property(q => q.Katalog).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtKatalog");
            builder.Property(q => q.Modell).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtModell");
            builder.Property(q => q.Ausschuss).HasColumnName("ArtAusschuss");
            // UNNummer is limited to exactly 4 CHAR positions. Any value that needs more
            // characters is rejected by the column.
            builder.Property(q => q.UNNummer).HasColumnType("Char").HasMaxLength(4).HasColumnName("ArtUNNummer");
            // IntraGrpID is the foreign key for the Intrastatgruppen navigation set up further
            // down, so its Char(14) facets also shape that relationship's column.
            builder.Property(q => q.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.IntraUmrechnung).HasColumnName("ArtIntraUmrechnung");
            // The origin-country field is CHAR(2). A value of one character is padded to two by
            // the database.
            builder.Property(q => q.IntraUrsprungsLand).HasColumnType("Char").HasMaxLength(2).HasColumnName("ArtIntraUrsprungsLand");
            builder.Property(q => q.SummenFeld).HasColumnName("ArtSummenFeld");
            builder.Property(q => q.Seriennummer).HasColumnName("ArtSeriennummer");
            builder.Property(q => q.SNAutomatisch).HasColumnName("ArtSNAutomatisch");
            builder.Property(q => q.SNVorspann).HasColumnType("Char").HasMaxLength(20).HasColumnName("ArtSNVorspann");
            builder.Property(q => q.SNProduktionsNr).HasColumnName("ArtSNProduktionsNr");
            builder.Property(q => q.SNAusgang).HasColumnName("ArtSNAusgang");
            builder.Property(q => q.LaengeUmrechnung).HasColumnName("ArtLaengeUmrechnung");
            builder.Property(q => q.BreiteUmrechnung).HasColumnName("ArtBreiteUmrechnung");
            builder.Property(q => q.HoeheUmrechnung).HasColumnName("ArtHoeheUmrechnung");
            builder.Property(q => q.LaengeVorgabe).HasColumnName("ArtLaengeVorgabe");
            builder.Property(q => q.BreiteVorgabe).HasColumnName("ArtBreiteVorgabe");
            builder.Property(q => q.HoeheVorgabe).HasColumnName("ArtHoeheVorgabe");
            // ABC is a single CHAR position, so one class letter fits and any longer value does
            // not.
            builder.Property(q => q.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABC");
            builder.Property(q => q.Statistik).HasColumnName("ArtStatistik");
            // The remark field allows up to 500 characters in Varchar2. The two packing remarks
            // below go to 4000.
            builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtBemerkung");
            builder.Property(q => q.Auslaufartikel).HasColumnName("ArtAuslaufartikel");
            builder.Property(q => q.Gesperrt).HasColumnName("ArtGesperrt");
            // The column name is spelled ArtInAktiv, with a capital A that the property Inaktiv
            // does not have. The string is used exactly as written, so keep its casing if the
            // column name is ever edited.
            builder.Property(q => q.Inaktiv).HasColumnName("ArtInAktiv");
            // UpdateCnt is a concurrency token. EF Core adds its original value to the WHERE
            // clause of each UPDATE and DELETE for this table. When no row matches, because
            // another writer has changed the stored count, SaveChanges throws
            // DbUpdateConcurrencyException. EF Core does not change the value by itself, so the
            // check only catches an edit when that edit changed UpdateCnt.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // The audit user columns have the same 14-character CHAR shape as the IDs. They keep
            // unprefixed names, so each column name equals its property name.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Verkauf).HasColumnName("ArtVerkauf");
            builder.Property(q => q.MatrixEbeneEKVK).HasColumnName("ArtMatrixEbeneEKVK");
            builder.Property(q => q.MatrixNummerEKVK).HasColumnName("ArtMatrixNummerEKVK");
            builder.Property(q => q.ErloesKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GarantieHersteller).HasColumnName("ArtGarantieHersteller");
            builder.Property(q => q.GarantieKunde).HasColumnName("ArtGarantieKunde");
            builder.Property(q => q.Attribut1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut1");
            builder.Property(q => q.Attribut2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut2");
            builder.Property(q => q.Farbe).HasColumnName("ArtFarbe");
            // PackungMassID and StueckMassID are the ID properties whose column names get the
            // "Art" prefix explicitly (ArtPackungMassID, ArtStueckMassID), unlike MassID and the
            // other IDs above.
            builder.Property(q => q.PackungMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtPackungMassID");
            builder.Property(q => q.StueckMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtStueckMassID");
            builder.Property(q => q.PackungUmrechnung).HasColumnName("ArtPackungUmrechnung");
            builder.Property(q => q.Pflanzenpass).HasColumnName("ArtPflanzenpass");
            builder.Property(q => q.StplMehrfachbelegung).HasColumnName("ArtStplMehrfachbelegung");
            // The PackStID* packaging IDs are left without navigations in this method and keep
            // their property names as column names.
            builder.Property(q => q.PackStIDTyp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PackStIDLabel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK).HasColumnName("ArtMengeVPK");
            builder.Property(q => q.BeutelVPK).HasColumnName("ArtBeutelVPK");
            builder.Property(q => q.AenderIndex).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtAenderIndex");
            builder.Property(q => q.PreisEinheit).HasColumnName("ArtPreisEinheit");
            builder.Property(q => q.MindestFakturierung).HasColumnName("ArtMindestFakturierung");
            builder.Property(q => q.TextArtikel).HasColumnName("ArtTextArtikel");
            builder.Property(q => q.GefahrIDUNNummer).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GefahrIDProduktkategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GefahrIDVerpackungsart).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MindestFakturierungLaenge).HasColumnName("ArtMindestFakturierungLaenge");
            builder.Property(q => q.MindestFakturierungBreite).HasColumnName("ArtMindestFakturierungBreite");
            builder.Property(q => q.MindestFakturierungHoehe).HasColumnName("ArtMindestFakturierungHoehe");
            builder.Property(q => q.StueckBerechnen).HasColumnName("ArtStueckBerechnen");
            builder.Property(q => q.LaengeBerechnen).HasColumnName("ArtLaengeBerechnen");
            builder.Property(q => q.BreiteBerechnen).HasColumnName("ArtBreiteBerechnen");
            builder.Property(q => q.HoeheBerechnen).HasColumnName("ArtHoeheBerechnen");
            builder.Property(q => q.AutomEtiketten).HasColumnName("ArtAutomEtiketten");
            builder.Property(q => q.DatenPruefungen).HasColumnName("ArtDatenPruefungen");
            builder.Property(q => q.PackStIDTypBeutel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KonditionierungProzent).HasColumnName("ArtKonditionierungProzent");
            builder.Property(q => q.KontrolleVerfuegbarkeit).HasColumnName("ArtKontrolleVerfuegbarkeit");
            builder.Property(q => q.KontrolleReservierung).HasColumnName("ArtKontrolleReservierung");
            builder.Property(q => q.SNKontrolleAlsSperre).HasColumnName("ArtSNKontrolleAlsSperre");
            builder.Property(q => q.KalenderManuell).HasColumnName("ArtKalenderManuell");
            builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ArtExternKey");
            builder.Property(q => q.ErloesZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BewertungPunkte).HasColumnName("ArtBewertungPunkte");
            builder.Property(q => q.BewertungAnzahl).HasColumnName("ArtBewertungAnzahl");
            builder.Property(q => q.AnzahlBeutelJeDrehteller).HasColumnName("ArtAnzahlBeutelJeDrehteller");
            builder.Property(q => q.MwStIDFix).HasColumnName("ArtMwStIDFix");
            builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("ArtTeuZuMengenEinheit");
            // ArtTeuZuMassID already carries the prefix in its property name, so without
            // HasColumnName its column is ArtTeuZuMassID. The TeuZu2 and TeuZu3 equivalents below
            // reach the same pattern through explicit names.
            builder.Property(q => q.ArtTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZuGewicht).HasColumnName("ArtTeuZuGewicht");
            builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("ArtTeuZuGewichtEinheit");
            builder.Property(q => q.LifoFifoGrpArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MassID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GefahrIDTunnelKode).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.IntraArtBewegung).HasColumnName("ArtIntraArtBewegung");
            builder.Property(q => q.TypLagerBuchungProd).HasColumnName("ArtTypLagerBuchungProd");
            builder.Property(q => q.TextImmerInFolgeDok).HasColumnName("ArtTextImmerInFolgeDok");
            builder.Property(q => q.GefahrIDBefoerderKategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GarantieBisAufVaterSN).HasColumnName("ArtGarantieBisAufVaterSN");
            builder.Property(q => q.SdbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ImportArtikel).HasColumnName("ArtImportArtikel");
            builder.Property(q => q.SMVertrKalkFaktor).HasColumnName("ArtSMVertrKalkFaktor");
            builder.Property(q => q.TeuZu2Gewicht).HasColumnName("ArtTeuZu2Gewicht");
            builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("ArtTeuZu2GewichtEinheit");
            // TeuZu2MassID and TeuZu3MassID are named ArtTeuZu2MassID and ArtTeuZu3MassID
            // explicitly. They receive no navigation here, whereas the first TeuZu unit does.
            builder.Property(q => q.TeuZu2MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu2MassID");
            builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("ArtTeuZu2MengenEinheit");
            builder.Property(q => q.TeuZu3Gewicht).HasColumnName("ArtTeuZu3Gewicht");
            builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("ArtTeuZu3GewichtEinheit");
            builder.Property(q => q.TeuZu3MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu3MassID");
            builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("ArtTeuZu3MengenEinheit");
            builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Toner).HasColumnName("ArtToner");
            builder.Property(q => q.Sortierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtSortierung");
            builder.Property(q => q.Gruppierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtGruppierung");
            builder.Property(q => q.PreissuchePerPreisMatrix).HasColumnName("ArtPreissuchePerPreisMatrix");
            builder.Property(q => q.ProdBuchungUeberProdStpl).HasColumnName("ArtProdBuchungUeberProdStpl");
            builder.Property(q => q.AusschussBuchen).HasColumnName("ArtAusschussBuchen");
            builder.Property(q => q.PackStIDTypPalette).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AnzKartoneProPalette).HasColumnName("ArtAnzKartoneProPalette");
            builder.Property(q => q.PackStIDTypInnenkarton).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeProInnenkarton).HasColumnName("ArtMengeProInnenkarton");
            // Both packing remarks are Varchar2 of 4000. 4000 is the usual upper limit for a
            // standard Oracle VARCHAR2 column, and the unit-serial definition further down also
            // uses it.
            builder.Property(q => q.BemerkungVerp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp");
            builder.Property(q => q.BemerkungVerp2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp2");
            builder.Property(q => q.SMVertrEinheiten).HasColumnName("ArtSMVertrEinheiten");
            builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtZeichnung");
            builder.Property(q => q.ZeichnungAenderung).HasColumnName("ArtZeichnungAenderung");
            builder.Property(q => q.ABCStellplatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABCStellplatz");
            builder.Property(q => q.LagerAusgangManuell).HasColumnName("ArtLagerAusgangManuell");
            // These matrix IDs have no HasColumnName, so they keep their own names.
            // ArtMatrixHauptArtId also serves as the foreign key of a relationship from this
            // entity back to an article-named navigation at the end.
            builder.Property(q => q.ArtMatrixHauptArtId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMatrixMerkWertId1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMatrixMerkWertId2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MatrixTyp).HasColumnName("ArtMatrixTyp");
            builder.Property(q => q.BstDrtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DirektVerpZul).HasColumnName("ArtDirektVerpZul");
            builder.Property(q => q.TextTCNr).HasColumnName("ArtTextTCNr");
            builder.Property(q => q.RetourZulassen).HasColumnName("ArtRetourZulassen");
            builder.Property(q => q.KapJeArbTag).HasColumnName("ArtKapJeArbTag");
            builder.Property(q => q.AutoUmbuchung).HasColumnName("ArtAutoUmbuchung");
            builder.Property(q => q.PlanungMaxLagerzeit).HasColumnName("ArtPlanungMaxLagerzeit");
            builder.Property(q => q.StellplaetzeSortierung).HasColumnName("ArtStellplaetzeSortierung");
            builder.Property(q => q.AutoZubuchung).HasColumnName("ArtAutoZubuchung");
            builder.Property(q => q.StuTyp).HasColumnName("ArtStuTyp");
            builder.Property(q => q.SNStandard).HasColumnName("ArtSNStandard");
            builder.Property(q => q.SNKontrolleAlsSperreEk).HasColumnName("ArtSNKontrolleAlsSperreEk");
            builder.Property(q => q.ReverseChargeInland).HasColumnName("ArtReverseChargeInland");
            builder.Property(q => q.SNHistory).HasColumnName("ArtSNHistory");
            builder.Property(q => q.CodiceTipo).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceTipo");
            builder.Property(q => q.CodiceValore).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceValore");
            builder.Property(q => q.SMVertrAbrechn).HasColumnName("ArtSMVertrAbrechn");
            builder.Property(q => q.ZaehlTypIDSMVertrAbrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UmrechnSMVertrAbrechn).HasColumnName("ArtUmrechnSMVertrAbrechn");
            builder.Property(q => q.SortimentGesperrt).HasColumnName("ArtSortimentGesperrt");
            builder.Property(q => q.TeuZuFuer).HasColumnName("ArtTeuZuFuer");
            builder.Property(q => q.VertrBewAktTyp).HasColumnName("ArtVertrBewAktTyp");
            // These two external catalogue values are free text of 50 and 200 characters. Their
            // column names add the usual prefix to the property names.
            builder.Property(q => q.ITscopePuid).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtITscopePuid");
            builder.Property(q => q.ITscopeDeeplink).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtITscopeDeeplink");
            builder.Property(q => q.BeschrAufVaterArtUebertrag).HasColumnName("ArtBeschrAufVaterArtUebertrag");
            builder.Property(q => q.UnterSNEtiketTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UnterSNPruefungNotwendig).HasColumnName("ArtUnterSNPruefungNotwendig");
            // DefinitionUnterSN is the one unit-serial setting stored as long text (Varchar2
            // 4000). The neighbouring counter settings set only a column name and so use the
            // provider's default type.
            builder.Property(q => q.DefinitionUnterSN).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtDefinitionUnterSN");
            builder.Property(q => q.UnterSNZaehlerArt).HasColumnName("ArtUnterSNZaehlerArt");
            builder.Property(q => q.UnterSNZaehlerLaenge).HasColumnName("ArtUnterSNZaehlerLaenge");
            builder.Property(q => q.UnterSNFormatDatum).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtUnterSNFormatDatum");
            builder.Property(q => q.UnterSNGewichtskontrolle).HasColumnName("ArtUnterSNGewichtskontrolle");
            builder.Property(q => q.UnterSNGegenScan).HasColumnName("ArtUnterSNGegenScan");
            builder.Property(q => q.Hinw4VertrPauschInVKDok).HasColumnName("ArtHinw4VertrPauschInVKDok");
            builder.Property(q => q.EkMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AbgrenzungMonate).HasColumnName("ArtAbgrenzungMonate");
            builder.Property(q => q.ArtIDSMVertrVerrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MindestBestellMengeVerkauf).HasColumnName("ArtMindestBestellMengeVerkauf");
            builder.Property(q => q.VorschlagKomplettlieferung).HasColumnName("ArtVorschlagKomplettlieferung");
            builder.Property(q => q.SMVertrOIBezNr).HasColumnName("ArtSMVertrOIBezNr");
            builder.Property(q => q.SMVertrMIBezNr).HasColumnName("ArtSMVertrMIBezNr");
            builder.Property(q => q.SMVertrIPBezNr).HasColumnName("ArtSMVertrIPBezNr");
            builder.Property(q => q.SMVertrSZBezNr).HasColumnName("ArtSMVertrSZBezNr");
            builder.Property(q => q.Hinw4VerknKunLiefVertr).HasColumnName("ArtHinw4VerknKunLiefVertr");
            // COPMapID sets only a column name, even though its name ends in ID. It therefore has
            // neither the Char(14) shape nor a relationship, and its store type follows its CLR
            // type.
            builder.Property(q => q.COPMapID).HasColumnName("ArtCOPMapID");
            builder.Property(q => q.COPUrl).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtCOPUrl");
            builder.Property(q => q.Stundenpaket).HasColumnName("ArtStundenpaket");
            builder.Property(q => q.SmVertripzkBezNr).HasColumnName("ArtSmVertripzkBezNr");
            builder.Property(q => q.CsRcProductID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtCsRcProductID");
            builder.Property(q => q.SMVertrPEVBezNr).HasColumnName("ArtSMVertrPEVBezNr");
            builder.Property(q => q.SMVertrArtPeriode).HasColumnName("ArtSMVertrArtPeriode");
            builder.Property(q => q.FuerStlSperren).HasColumnName("ArtFuerStlSperren");
            // Both the property and the column name are written entirely in upper case, unlike the
            // mixed-case names around them. The column string is used exactly as given.
            builder.Property(q => q.SMVERTRSTANDLAUFZEITMONAT).HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
            builder.Property(q => q.AusOrientPreisAusschliess).HasColumnName("ArtAusOrientPreisAusschliess");
            builder.Property(q => q.ReverseChargeInlandLettera).HasColumnName("ArtReverseChargeInlandLettera");
            // ExternalApiArtID sets type and length but no column name, so its column is
            // ExternalApiArtID without the "Art" prefix. It allows up to 100 characters of
            // Varchar2.
            builder.Property(q => q.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);
            // Each HasOne(...).WithMany() defines a reference navigation with no collection on the
            // principal side. Naming the foreign key binds the relationship to the scalar column
            // declared above. Without it, EF Core would add a shadow foreign key named after the
            // navigation and leave MassID disconnected.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne(q => q.Hersteller).WithMany().HasForeignKey(q => q.HerstellID);
            // Length, width and height each point to the same principal type as Masseinheiten,
            // through their own columns. Because several navigations target one type, each one
            // names its key explicitly so EF Core does not mix up which column belongs to which
            // navigation.
            builder.HasOne(q => q.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
            builder.HasOne(q => q.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
            builder.HasOne(q => q.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
            builder.HasOne(q => q.Intrastatgruppen).WithMany().HasForeignKey(q => q.IntraGrpID);
            // Two guarantee-group references, one for the manufacturer and one for the customer,
            // point to the same principal type through HerstellerGarGrpID and KundeGarGrpID.
            builder.HasOne(q => q.GarantieGruppen_HerstellerGarGrpID).WithMany().HasForeignKey(q => q.HerstellerGarGrpID);
            builder.HasOne(q => q.GarantieGruppen_KundeGarGrpID).WithMany().HasForeignKey(q => q.KundeGarGrpID);
            // Only the first unit (ArtTeuZuMassID) becomes a navigation. The TeuZu2 and TeuZu3
            // unit IDs stay plain columns.
            builder.HasOne(q => q.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
            // The remaining relationships go through navigations named Artikel_*, each with its
            // own Char(14) foreign key matched against the principal's key. A value in
            // LifoFifoGrpArtID, ArtMatrixHauptArtId or ArtIDSMVertrVerrechn is resolved through
            // that key when EF Core loads the navigation.
            builder.HasOne(q => q.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
            builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
            // This matrix reference uses ArtMatrixHauptArtId, with a lower-case "d", both as the
            // property and as the column name. The two matrix value IDs declared next to it
            // receive no navigation.
            builder.HasOne(q => q.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
            // This is the last relationship set up here. Any other ID column that needs a
            // navigation must be added with its own HasOne and HasForeignKey, or EF Core's
            // conventions will decide how it is mapped.
            builder.HasOne(q => q.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
        }
    }
}
