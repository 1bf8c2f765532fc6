/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for Entity Framework Core. A single Configure
 * method sets the key and how new key values are generated, and gives each property its store
 * type, maximum length and column name. It also marks a concurrency token and sets up the
 * many-to-one links from this table to other tables. Once applied to a model builder, it runs
 * while EF Core builds the model, so every query and SaveChanges on ArtikelDb uses these names and
 * types. Many columns carry an Art prefix that the property name drops, while most id columns keep
 * the property name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Holds no fields or state, so one instance can be applied to any model builder; the whole mapping
/// for ArtikelDb lives in its single method.
/// </summary>
public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb>
{
    /// <summary>
    /// Each call only records metadata on builder and sends nothing to the database, so a wrong
    /// column name or type shows up only when a query or save runs SQL. The relationship calls at
    /// the end name properties configured above and bind to them instead of creating new ones.
    /// </summary>
    public void Configure(EntityTypeBuilder<ArtikelDb> builder)
    {
        // Without this call EF would name the table after the DbSet or the entity type, not
        // ARTIKEL.
        builder.ToTable("ARTIKEL");
        // ID is the only key column, and the relationships below point at their targets' primary
        // keys by default. A row elsewhere that links to this table must hold the same
        // 14-character value.
        builder.HasKey(q => q.ID);
        // The property is ID but the column is ArtID. HasValueGenerator makes EF ask
        // RadixNewIdValueGenerator for a value when a new ArtikelDb is added to the context while
        // ID still holds its default (null for a string). Callers can therefore leave ID empty on
        // insert, and an ID set before Add is kept.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is the only id column here limited to 3 characters instead of 14, and no
        // relationship is configured for it below.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // A property without HasColumnName, like this one, takes its own name as the column name
        // by EF convention, so renaming such a property also renames the column EF expects.
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        // ArtMerkID1 to ArtMerkID4, like HerstellID and GefahrID, are plain columns with no
        // relationship configured here, so their targets have to be read with explicit joins or
        // separate queries.
        builder.Property(q => q.ArtMerkID1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMerkID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMerkID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMerkID4).HasColumnType("Char").HasMaxLength(14);
        // ErloesKontoID, ErloesLizenzKontoID and AufwandsKontoID are separate columns, each with
        // its own navigation below, so one row can point at three different target rows.
        builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ErloesLizenzKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerstellID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GefahrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtLaengeMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtBreiteMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtHoeheMassID).HasColumnType("Char").HasMaxLength(14);
        // Char columns are fixed-length under SQL rules, so a Kode shorter than 30 characters is
        // stored padded with trailing blanks. Code that compares or displays Kode or KodeAlt
        // should allow for that padding.
        builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKode");
        builder.Property(q => q.KodeAlt).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKodeAlt");
        // Varchar2 stores a value at its own length without padding, unlike the Char columns
        // above.
        builder.Property(q => q.SuchText).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
        builder.Property(q => q.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtBarcode");
        builder.Property(q => q.SortierFeld).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSortierFeld");
        // A property given only a column name, such as this BezNr group, gets its store type and
        // length from EF conventions for its CLR type and the database provider.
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
        // UNNummer allows 4 characters and IntraUrsprungsLand below allows 2. This mapping does
        // not check lengths before saving, so an over-long value goes to the database as it is.
        builder.Property(q => q.UNNummer).HasColumnType("Char").HasMaxLength(4).HasColumnName("ArtUNNummer");
        builder.Property(q => q.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.IntraUmrechnung).HasColumnName("ArtIntraUmrechnung");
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
        builder.Property(q => q.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABC");
        builder.Property(q => q.Statistik).HasColumnName("ArtStatistik");
        // Bemerkung holds up to 500 characters, while BemerkungVerp, BemerkungVerp2 and
        // DefinitionUnterSN further down allow 4000.
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtBemerkung");
        builder.Property(q => q.Auslaufartikel).HasColumnName("ArtAuslaufartikel");
        builder.Property(q => q.Gesperrt).HasColumnName("ArtGesperrt");
        // The column name ArtInAktiv differs in case from the property Inaktiv. Keep it exactly as
        // written, since it has to match the table.
        builder.Property(q => q.Inaktiv).HasColumnName("ArtInAktiv");
        // As a concurrency token, UpdateCnt is added to the WHERE clause of each update or delete
        // with the value EF originally read. If no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. This mapping never changes UpdateCnt itself, so the check
        // only catches a conflicting write that also changed UpdateCnt.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser have the same 14-character Char form as the id columns, but no
        // relationship is configured for them.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Verkauf).HasColumnName("ArtVerkauf");
        builder.Property(q => q.MatrixEbeneEKVK).HasColumnName("ArtMatrixEbeneEKVK");
        builder.Property(q => q.MatrixNummerEKVK).HasColumnName("ArtMatrixNummerEKVK");
        // The Erloes and Aufwand Koa, Koe and Vts ids come in parallel sets. Only ErloesKoeID and
        // AufwandKoeID get a navigation below, so the Koa and Vts ids stay plain columns.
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
        // PackungMassID and StueckMassID map to Art-prefixed columns, unlike MassID, MassID2 and
        // the dimension mass ids, whose column names are their property names. Neither of these
        // two has a navigation.
        builder.Property(q => q.PackungMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtPackungMassID");
        builder.Property(q => q.StueckMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtStueckMassID");
        builder.Property(q => q.PackungUmrechnung).HasColumnName("ArtPackungUmrechnung");
        builder.Property(q => q.Pflanzenpass).HasColumnName("ArtPflanzenpass");
        builder.Property(q => q.StplMehrfachbelegung).HasColumnName("ArtStplMehrfachbelegung");
        // PackStIDTyp and PackStIDLabel, along with PackStIDTypBeutel, PackStIDTypPalette and
        // PackStIDTypInnenkarton further down, each get their own navigation below.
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
        // ExternKey is a 25-character Varchar2, and no index or uniqueness is configured for it
        // here.
        builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ArtExternKey");
        builder.Property(q => q.ErloesZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufwandZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BewertungPunkte).HasColumnName("ArtBewertungPunkte");
        builder.Property(q => q.BewertungAnzahl).HasColumnName("ArtBewertungAnzahl");
        builder.Property(q => q.AnzahlBeutelJeDrehteller).HasColumnName("ArtAnzahlBeutelJeDrehteller");
        builder.Property(q => q.MwStIDFix).HasColumnName("ArtMwStIDFix");
        builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("ArtTeuZuMengenEinheit");
        // The property name ArtTeuZuMassID already has the Art prefix, so its convention column is
        // ArtTeuZuMassID. TeuZu2MassID and TeuZu3MassID need an explicit HasColumnName to get the
        // same form.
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
        // The TeuZu2 and TeuZu3 blocks repeat the weight, weight unit, mass id and quantity unit
        // of the first block. Of the three mass ids, only ArtTeuZuMassID gets a navigation below.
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
        builder.Property(q => q.BemerkungVerp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp");
        builder.Property(q => q.BemerkungVerp2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp2");
        builder.Property(q => q.SMVertrEinheiten).HasColumnName("ArtSMVertrEinheiten");
        builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtZeichnung");
        builder.Property(q => q.ZeichnungAenderung).HasColumnName("ArtZeichnungAenderung");
        builder.Property(q => q.ABCStellplatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABCStellplatz");
        builder.Property(q => q.LagerAusgangManuell).HasColumnName("ArtLagerAusgangManuell");
        // ArtMatrixHauptArtId gets a navigation below, while ArtMatrixMerkWertId1 and
        // ArtMatrixMerkWertId2 stay plain columns.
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
        builder.Property(q => q.ITscopePuid).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtITscopePuid");
        builder.Property(q => q.ITscopeDeeplink).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtITscopeDeeplink");
        builder.Property(q => q.BeschrAufVaterArtUebertrag).HasColumnName("ArtBeschrAufVaterArtUebertrag");
        builder.Property(q => q.UnterSNEtiketTypID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UnterSNPruefungNotwendig).HasColumnName("ArtUnterSNPruefungNotwendig");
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
        // COPMapID has only a column name, so unlike the 14-character Char id columns its store
        // type follows the property's CLR type.
        builder.Property(q => q.COPMapID).HasColumnName("ArtCOPMapID");
        builder.Property(q => q.COPUrl).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtCOPUrl");
        builder.Property(q => q.Stundenpaket).HasColumnName("ArtStundenpaket");
        builder.Property(q => q.SmVertripzkBezNr).HasColumnName("ArtSmVertripzkBezNr");
        builder.Property(q => q.CsRcProductID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtCsRcProductID");
        builder.Property(q => q.SMVertrPEVBezNr).HasColumnName("ArtSMVertrPEVBezNr");
        builder.Property(q => q.SMVertrArtPeriode).HasColumnName("ArtSMVertrArtPeriode");
        builder.Property(q => q.FuerStlSperren).HasColumnName("ArtFuerStlSperren");
        // The property and column are written entirely in upper case, unlike the mixed-case names
        // around them. Keep the column name exactly as written so the mapping still finds the
        // column.
        builder.Property(q => q.SMVERTRSTANDLAUFZEITMONAT).HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
        builder.Property(q => q.AusOrientPreisAusschliess).HasColumnName("ArtAusOrientPreisAusschliess");
        builder.Property(q => q.ReverseChargeInlandLettera).HasColumnName("ArtReverseChargeInlandLettera");
        // ExternalApiArtID has no HasColumnName, so its column is ExternalApiArtID by convention,
        // without the Art prefix that many neighbouring columns carry.
        builder.Property(q => q.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);



        // Each relationship below is many-to-one and has no inverse navigation, since WithMany()
        // takes no argument. Each uses the key property declared above rather than a shadow key.
        // Without HasForeignKey, EF would look for a property named after the navigation plus the
        // target key, find none, and add a shadow foreign key column. Required-ness follows from
        // each key property's nullability, because IsRequired is not set.
        builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        // Naming the key on each of the three account navigations stops EF from pairing them by
        // convention, which could not tell them apart.
        builder.HasOne(q => q.Konten_ErloesKontoID).WithMany().HasForeignKey(q => q.ErloesKontoID);
        builder.HasOne(q => q.Konten_ErloesLizenzKontoID).WithMany().HasForeignKey(q => q.ErloesLizenzKontoID);
        builder.HasOne(q => q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q => q.AufwandsKontoID);
        builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        // With the three dimension mass ids here, plus MassID, ArtTeuZuMassID and MassID2, six
        // navigations start with Masseinheiten, one per key column.
        builder.HasOne(q => q.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
        builder.HasOne(q => q.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
        builder.HasOne(q => q.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
        // Only these two cost ids get a navigation. ErloesKoaID, ErloesVtsID, AufwandKoaID and
        // AufwandVtsID have none.
        builder.HasOne(q => q.Kostenebenen_ErloesKoeID).WithMany().HasForeignKey(q => q.ErloesKoeID);
        builder.HasOne(q => q.Kostenebenen_AufwandKoeID).WithMany().HasForeignKey(q => q.AufwandKoeID);
        // The five PackStueckTypen navigations each use a different key column, so one row can
        // reference up to five different targets.
        builder.HasOne(q => q.PackStueckTypen_PackStIDTyp).WithMany().HasForeignKey(q => q.PackStIDTyp);
        builder.HasOne(q => q.PackStueckTypen_PackStIDLabel).WithMany().HasForeignKey(q => q.PackStIDLabel);
        builder.HasOne(q => q.PackStueckTypen_PackStIDTypBeutel).WithMany().HasForeignKey(q => q.PackStIDTypBeutel);
        builder.HasOne(q => q.Zusatzkostentraeger_ErloesZktrID).WithMany().HasForeignKey(q => q.ErloesZktrID);
        builder.HasOne(q => q.Zusatzkostentraeger_AufwandZktrID).WithMany().HasForeignKey(q => q.AufwandZktrID);
        builder.HasOne(q => q.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
        // LifoFifoGrpArtID, ArtMatrixHauptArtId and ArtIDSMVertrVerrechn link through navigations
        // whose names start with Artikel. No delete behaviour is set, so EF conventions decide
        // what happens to this row when its target is deleted.
        builder.HasOne(q => q.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
        builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
        builder.HasOne(q => q.PackStueckTypen_PackStIDTypPalette).WithMany().HasForeignKey(q => q.PackStIDTypPalette);
        builder.HasOne(q => q.PackStueckTypen_PackStIDTypInnenkarton).WithMany().HasForeignKey(q => q.PackStIDTypInnenkarton);
        builder.HasOne(q => q.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
        // EkMwStID gets a second MwStKodes navigation beside the one for MwStID, keyed on its own
        // column.
        builder.HasOne(q => q.MwStKodes_EkMwStID).WithMany().HasForeignKey(q => q.EkMwStID);
        // A new key column added above gets a navigation only if it also gets its own HasOne call
        // here. Otherwise it stays a plain column.
        builder.HasOne(q => q.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
    }
}
