/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for Entity Framework Core. Configure sets the
 * table and primary key first. It then gives each property a store type, a maximum length and, for
 * many, an explicit column name with an Art prefix. Last, it ties nine reference navigations to
 * their foreign-key properties. The key column ArtID is a 14-character Char filled by
 * RadixNewIdValueGenerator, and many ...ID columns share that Char(14) shape. The class holds no
 * state; EF Core runs Configure while building the model, and every later query and save of
 * ArtikelDb depends on the names and types declared here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the mapping for ArtikelDb lives in one place instead
    /// of inside the context's model-building code; it takes effect only once it is applied to the
    /// model builder.
    /// </summary>
    public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb>
    {
        /// <summary>
        /// Each builder call adds to the model for ArtikelDb. A property with no HasColumnName
        /// keeps EF Core's default column name, which is the property name itself, so FirmaID maps
        /// to a column named FirmaID.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelDb> builder)
        {
            // Every read and write of ArtikelDb goes against the ARTIKEL table; the string is used
            // exactly as written.
            builder.ToTable("ARTIKEL");
            // ID is the primary key, so EF Core's change tracker identifies each tracked ArtikelDb
            // instance by this value; two instances with the same ID cannot be tracked in one
            // context.
            builder.HasKey(arg => arg.ID);
            // The property ID is stored in a column named ArtID, not ID. When an entity is added
            // to the context and ID still holds its type's default value, EF Core asks
            // RadixNewIdValueGenerator for a new key. A key set explicitly before adding is kept.
            // Char is fixed-length, so values are stored padded to 14.
            builder.Property(arg => arg.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is only 3 characters wide, unlike the 14-character reference columns that
            // follow.
            builder.Property(arg => arg.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // MassID keeps its property name as column name and is the foreign key of the
            // Masseinheiten navigation configured at the end of Configure.
            builder.Property(arg => arg.MassID).HasColumnType("Char").HasMaxLength(14);
            // The four ArtMerkID columns have the same Char(14) shape as the key but get no
            // relationship in this configuration, so EF Core treats them as plain values and loads
            // no related object for them.
            builder.Property(arg => arg.ArtMerkID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtMerkID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtMerkID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtMerkID4).HasColumnType("Char").HasMaxLength(14);
            // The Erloes, ErloesLizenz and Aufwand Konto columns, like MwStID, HerstellID and
            // GefahrID below, are Char(14) values with no navigation declared here.
            builder.Property(arg => arg.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ErloesLizenzKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GefahrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtLaengeMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtBreiteMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtHoeheMassID).HasColumnType("Char").HasMaxLength(14);
            // Kode and KodeAlt are fixed-length Char(30) in columns ArtKode and ArtKodeAlt. In a
            // fixed-length Char column a shorter value is blank-padded, so a 5-character code is
            // stored as 30 characters and can come back with 25 trailing spaces.
            builder.Property(arg => arg.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKode");
            builder.Property(arg => arg.KodeAlt).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtKodeAlt");
            // Varchar2 columns such as ArtSuchText store only the characters given, without
            // padding. HasMaxLength sets the declared size but EF Core does not truncate or
            // validate on save, so a 31-character search text is rejected by the database, not by
            // EF Core.
            builder.Property(arg => arg.SuchText).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
            builder.Property(arg => arg.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtBarcode");
            builder.Property(arg => arg.SortierFeld).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSortierFeld");
            // From here, properties configured only with HasColumnName get their store type from
            // the provider's default mapping for the property's CLR type. Changing a property's
            // type in ArtikelDb therefore changes the column type EF Core expects.
            builder.Property(arg => arg.ArtikelBezNr).HasColumnName("ArtArtikelBezNr");
            builder.Property(arg => arg.AngebotBezNr).HasColumnName("ArtAngebotBezNr");
            builder.Property(arg => arg.AuftragBezNr).HasColumnName("ArtAuftragBezNr");
            builder.Property(arg => arg.LieferscheinBezNr).HasColumnName("ArtLieferscheinBezNr");
            builder.Property(arg => arg.RechnungBezNr).HasColumnName("ArtRechnungBezNr");
            builder.Property(arg => arg.BestellungBezNr).HasColumnName("ArtBestellungBezNr");
            builder.Property(arg => arg.KatalogBezNr).HasColumnName("ArtKatalogBezNr");
            builder.Property(arg => arg.LagerBewegung).HasColumnName("ArtLagerBewegung");
            builder.Property(arg => arg.Artikeltyp).HasColumnName("ArtArtikeltyp");
            builder.Property(arg => arg.Bilanzaufteilung).HasColumnName("ArtBilanzaufteilung");
            // Katalog and Modell are variable-length Varchar2(30), unlike the fixed-length Kode
            // columns above.
            builder.Property(arg => arg.Katalog).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtKatalog");
            builder.Property(arg => arg.Modell).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtModell");
            builder.Property(arg => arg.Ausschuss).HasColumnName("ArtAusschuss");
            // UNNummer is fixed at exactly four characters; a shorter value is blank-padded in the
            // Char column.
            builder.Property(arg => arg.UNNummer).HasColumnType("Char").HasMaxLength(4).HasColumnName("ArtUNNummer");
            // IntraGrpID has no explicit column name, so unlike its neighbours it keeps its
            // unprefixed property name.
            builder.Property(arg => arg.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.IntraUmrechnung).HasColumnName("ArtIntraUmrechnung");
            // The origin-country column holds exactly two characters.
            builder.Property(arg => arg.IntraUrsprungsLand).HasColumnType("Char").HasMaxLength(2).HasColumnName("ArtIntraUrsprungsLand");
            builder.Property(arg => arg.SummenFeld).HasColumnName("ArtSummenFeld");
            builder.Property(arg => arg.Seriennummer).HasColumnName("ArtSeriennummer");
            builder.Property(arg => arg.SNAutomatisch).HasColumnName("ArtSNAutomatisch");
            builder.Property(arg => arg.SNVorspann).HasColumnType("Char").HasMaxLength(20).HasColumnName("ArtSNVorspann");
            builder.Property(arg => arg.SNProduktionsNr).HasColumnName("ArtSNProduktionsNr");
            builder.Property(arg => arg.SNAusgang).HasColumnName("ArtSNAusgang");
            builder.Property(arg => arg.LaengeUmrechnung).HasColumnName("ArtLaengeUmrechnung");
            builder.Property(arg => arg.BreiteUmrechnung).HasColumnName("ArtBreiteUmrechnung");
            builder.Property(arg => arg.HoeheUmrechnung).HasColumnName("ArtHoeheUmrechnung");
            builder.Property(arg => arg.LaengeVorgabe).HasColumnName("ArtLaengeVorgabe");
            builder.Property(arg => arg.BreiteVorgabe).HasColumnName("ArtBreiteVorgabe");
            builder.Property(arg => arg.HoeheVorgabe).HasColumnName("ArtHoeheVorgabe");
            // ABC is a single Char(1) column; ABCStellplatz below uses the same one-character
            // shape.
            builder.Property(arg => arg.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABC");
            builder.Property(arg => arg.Statistik).HasColumnName("ArtStatistik");
            // Bemerkung allows 500 characters; longer text is refused by the database when saving.
            builder.Property(arg => arg.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtBemerkung");
            builder.Property(arg => arg.Auslaufartikel).HasColumnName("ArtAuslaufartikel");
            builder.Property(arg => arg.Gesperrt).HasColumnName("ArtGesperrt");
            builder.Property(arg => arg.Inaktiv).HasColumnName("ArtInAktiv");
            // UpdateCnt is an optimistic-concurrency token. EF Core puts its original value into
            // the WHERE clause of each UPDATE and DELETE for this row. If another writer changed
            // it first, zero rows match and SaveChanges throws DbUpdateConcurrencyException. This
            // line does not make EF Core generate or increment the value; it must be changed on
            // each update for the check to catch anything.
            builder.Property(arg => arg.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser keep their property names as column names; nothing in this
            // configuration fills them.
            builder.Property(arg => arg.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.Verkauf).HasColumnName("ArtVerkauf");
            builder.Property(arg => arg.MatrixEbeneEKVK).HasColumnName("ArtMatrixEbeneEKVK");
            builder.Property(arg => arg.MatrixNummerEKVK).HasColumnName("ArtMatrixNummerEKVK");
            // The six Erloes and Aufwand Koa, Koe and Vts columns are Char(14) values with no
            // relationship declared here.
            builder.Property(arg => arg.ErloesKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ErloesKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ErloesVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AufwandKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AufwandVtsID).HasColumnType("Char").HasMaxLength(14);
            // Both guarantee-group IDs are plain Char(14) columns without navigations.
            builder.Property(arg => arg.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GarantieHersteller).HasColumnName("ArtGarantieHersteller");
            builder.Property(arg => arg.GarantieKunde).HasColumnName("ArtGarantieKunde");
            builder.Property(arg => arg.Attribut1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut1");
            builder.Property(arg => arg.Attribut2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtAttribut2");
            builder.Property(arg => arg.Farbe).HasColumnName("ArtFarbe");
            // Unlike MassID, these two MassID properties are renamed explicitly, so PackungMassID
            // is stored in ArtPackungMassID. Neither gets a navigation in this configuration.
            builder.Property(arg => arg.PackungMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtPackungMassID");
            builder.Property(arg => arg.StueckMassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtStueckMassID");
            builder.Property(arg => arg.PackungUmrechnung).HasColumnName("ArtPackungUmrechnung");
            builder.Property(arg => arg.Pflanzenpass).HasColumnName("ArtPflanzenpass");
            builder.Property(arg => arg.StplMehrfachbelegung).HasColumnName("ArtStplMehrfachbelegung");
            // The PackStID columns here and further down keep their property names as column
            // names.
            builder.Property(arg => arg.PackStIDTyp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.PackStIDLabel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MengeVPK).HasColumnName("ArtMengeVPK");
            builder.Property(arg => arg.BeutelVPK).HasColumnName("ArtBeutelVPK");
            builder.Property(arg => arg.AenderIndex).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("ArtAenderIndex");
            builder.Property(arg => arg.PreisEinheit).HasColumnName("ArtPreisEinheit");
            builder.Property(arg => arg.MindestFakturierung).HasColumnName("ArtMindestFakturierung");
            builder.Property(arg => arg.TextArtikel).HasColumnName("ArtTextArtikel");
            // The GefahrID variants for UN number, product category and packaging type are
            // unprefixed Char(14) columns with no relationships.
            builder.Property(arg => arg.GefahrIDUNNummer).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GefahrIDProduktkategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GefahrIDVerpackungsart).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MindestFakturierungLaenge).HasColumnName("ArtMindestFakturierungLaenge");
            builder.Property(arg => arg.MindestFakturierungBreite).HasColumnName("ArtMindestFakturierungBreite");
            builder.Property(arg => arg.MindestFakturierungHoehe).HasColumnName("ArtMindestFakturierungHoehe");
            builder.Property(arg => arg.StueckBerechnen).HasColumnName("ArtStueckBerechnen");
            builder.Property(arg => arg.LaengeBerechnen).HasColumnName("ArtLaengeBerechnen");
            builder.Property(arg => arg.BreiteBerechnen).HasColumnName("ArtBreiteBerechnen");
            builder.Property(arg => arg.HoeheBerechnen).HasColumnName("ArtHoeheBerechnen");
            builder.Property(arg => arg.AutomEtiketten).HasColumnName("ArtAutomEtiketten");
            builder.Property(arg => arg.DatenPruefungen).HasColumnName("ArtDatenPruefungen");
            builder.Property(arg => arg.PackStIDTypBeutel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.KonditionierungProzent).HasColumnName("ArtKonditionierungProzent");
            builder.Property(arg => arg.KontrolleVerfuegbarkeit).HasColumnName("ArtKontrolleVerfuegbarkeit");
            builder.Property(arg => arg.KontrolleReservierung).HasColumnName("ArtKontrolleReservierung");
            builder.Property(arg => arg.SNKontrolleAlsSperre).HasColumnName("ArtSNKontrolleAlsSperre");
            builder.Property(arg => arg.KalenderManuell).HasColumnName("ArtKalenderManuell");
            // ExternKey is a Varchar2 of up to 25 characters in column ArtExternKey.
            builder.Property(arg => arg.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ArtExternKey");
            builder.Property(arg => arg.ErloesZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AufwandZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.BewertungPunkte).HasColumnName("ArtBewertungPunkte");
            builder.Property(arg => arg.BewertungAnzahl).HasColumnName("ArtBewertungAnzahl");
            builder.Property(arg => arg.AnzahlBeutelJeDrehteller).HasColumnName("ArtAnzahlBeutelJeDrehteller");
            builder.Property(arg => arg.MwStIDFix).HasColumnName("ArtMwStIDFix");
            // TeuZuID has no column name override; TeuZuID2 and TeuZuID3 below follow the same
            // rule.
            builder.Property(arg => arg.TeuZuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.TeuZuMengenEinheit).HasColumnName("ArtTeuZuMengenEinheit");
            // The property name already starts with Art and no column name is given, so the column
            // is ArtTeuZuMassID by convention. This is the foreign key of the
            // Masseinheiten_ArtTeuZuMassID navigation at the end.
            builder.Property(arg => arg.ArtTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.TeuZuGewicht).HasColumnName("ArtTeuZuGewicht");
            builder.Property(arg => arg.TeuZuGewichtEinheit).HasColumnName("ArtTeuZuGewichtEinheit");
            // LifoFifoGrpArtID keeps its property name as column name and is the foreign key of
            // the Artikel_LifoFifoGrpArtID navigation below.
            builder.Property(arg => arg.LifoFifoGrpArtID).HasColumnType("Char").HasMaxLength(14);
            // MassID2 is the foreign key of the Masseinheiten_MassID2 navigation below.
            builder.Property(arg => arg.MassID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GefahrIDTunnelKode).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.IntraArtBewegung).HasColumnName("ArtIntraArtBewegung");
            builder.Property(arg => arg.TypLagerBuchungProd).HasColumnName("ArtTypLagerBuchungProd");
            builder.Property(arg => arg.TextImmerInFolgeDok).HasColumnName("ArtTextImmerInFolgeDok");
            builder.Property(arg => arg.GefahrIDBefoerderKategorie).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.GarantieBisAufVaterSN).HasColumnName("ArtGarantieBisAufVaterSN");
            builder.Property(arg => arg.SdbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ImportArtikel).HasColumnName("ArtImportArtikel");
            builder.Property(arg => arg.SMVertrKalkFaktor).HasColumnName("ArtSMVertrKalkFaktor");
            builder.Property(arg => arg.TeuZu2Gewicht).HasColumnName("ArtTeuZu2Gewicht");
            builder.Property(arg => arg.TeuZu2GewichtEinheit).HasColumnName("ArtTeuZu2GewichtEinheit");
            // TeuZu2MassID reaches an Art-prefixed column, ArtTeuZu2MassID, through an explicit
            // name. ArtTeuZuMassID gets the prefix from its property name instead, so all three
            // TeuZu mass columns end up prefixed by different routes.
            builder.Property(arg => arg.TeuZu2MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu2MassID");
            builder.Property(arg => arg.TeuZu2MengenEinheit).HasColumnName("ArtTeuZu2MengenEinheit");
            builder.Property(arg => arg.TeuZu3Gewicht).HasColumnName("ArtTeuZu3Gewicht");
            builder.Property(arg => arg.TeuZu3GewichtEinheit).HasColumnName("ArtTeuZu3GewichtEinheit");
            builder.Property(arg => arg.TeuZu3MassID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTeuZu3MassID");
            builder.Property(arg => arg.TeuZu3MengenEinheit).HasColumnName("ArtTeuZu3MengenEinheit");
            // TeuZuID2 and TeuZuID3 stay unprefixed, unlike the TeuZu2 and TeuZu3 mass and weight
            // columns.
            builder.Property(arg => arg.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.Toner).HasColumnName("ArtToner");
            // Sortierung and Gruppierung each allow 200 characters of variable-length text.
            builder.Property(arg => arg.Sortierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtSortierung");
            builder.Property(arg => arg.Gruppierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtGruppierung");
            builder.Property(arg => arg.PreissuchePerPreisMatrix).HasColumnName("ArtPreissuchePerPreisMatrix");
            builder.Property(arg => arg.ProdBuchungUeberProdStpl).HasColumnName("ArtProdBuchungUeberProdStpl");
            builder.Property(arg => arg.AusschussBuchen).HasColumnName("ArtAusschussBuchen");
            builder.Property(arg => arg.PackStIDTypPalette).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AnzKartoneProPalette).HasColumnName("ArtAnzKartoneProPalette");
            builder.Property(arg => arg.PackStIDTypInnenkarton).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MengeProInnenkarton).HasColumnName("ArtMengeProInnenkarton");
            // BemerkungVerp and BemerkungVerp2 take the largest size used in this mapping, 4000.
            // Text beyond that must be split or rejected before saving, because EF Core does not
            // shorten it.
            builder.Property(arg => arg.BemerkungVerp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp");
            builder.Property(arg => arg.BemerkungVerp2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtBemerkungVerp2");
            builder.Property(arg => arg.SMVertrEinheiten).HasColumnName("ArtSMVertrEinheiten");
            builder.Property(arg => arg.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtZeichnung");
            builder.Property(arg => arg.ZeichnungAenderung).HasColumnName("ArtZeichnungAenderung");
            builder.Property(arg => arg.ABCStellplatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("ArtABCStellplatz");
            builder.Property(arg => arg.LagerAusgangManuell).HasColumnName("ArtLagerAusgangManuell");
            // ArtMatrixHauptArtId and the two ArtMatrixMerkWertId columns keep their already
            // prefixed property names. Only ArtMatrixHauptArtId backs a navigation,
            // Artikel_ArtMatrixHauptArtId.
            builder.Property(arg => arg.ArtMatrixHauptArtId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtMatrixMerkWertId1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.ArtMatrixMerkWertId2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MatrixTyp).HasColumnName("ArtMatrixTyp");
            builder.Property(arg => arg.BstDrtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.DirektVerpZul).HasColumnName("ArtDirektVerpZul");
            builder.Property(arg => arg.TextTCNr).HasColumnName("ArtTextTCNr");
            builder.Property(arg => arg.RetourZulassen).HasColumnName("ArtRetourZulassen");
            builder.Property(arg => arg.KapJeArbTag).HasColumnName("ArtKapJeArbTag");
            builder.Property(arg => arg.AutoUmbuchung).HasColumnName("ArtAutoUmbuchung");
            builder.Property(arg => arg.PlanungMaxLagerzeit).HasColumnName("ArtPlanungMaxLagerzeit");
            builder.Property(arg => arg.StellplaetzeSortierung).HasColumnName("ArtStellplaetzeSortierung");
            builder.Property(arg => arg.AutoZubuchung).HasColumnName("ArtAutoZubuchung");
            builder.Property(arg => arg.StuTyp).HasColumnName("ArtStuTyp");
            builder.Property(arg => arg.SNStandard).HasColumnName("ArtSNStandard");
            builder.Property(arg => arg.SNKontrolleAlsSperreEk).HasColumnName("ArtSNKontrolleAlsSperreEk");
            builder.Property(arg => arg.ReverseChargeInland).HasColumnName("ArtReverseChargeInland");
            builder.Property(arg => arg.SNHistory).HasColumnName("ArtSNHistory");
            // Both Codice columns are Varchar2(35) with Art-prefixed names.
            builder.Property(arg => arg.CodiceTipo).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceTipo");
            builder.Property(arg => arg.CodiceValore).HasColumnType("Varchar2").HasMaxLength(35).HasColumnName("ArtCodiceValore");
            builder.Property(arg => arg.SMVertrAbrechn).HasColumnName("ArtSMVertrAbrechn");
            builder.Property(arg => arg.ZaehlTypIDSMVertrAbrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.UmrechnSMVertrAbrechn).HasColumnName("ArtUmrechnSMVertrAbrechn");
            builder.Property(arg => arg.SortimentGesperrt).HasColumnName("ArtSortimentGesperrt");
            builder.Property(arg => arg.TeuZuFuer).HasColumnName("ArtTeuZuFuer");
            builder.Property(arg => arg.VertrBewAktTyp).HasColumnName("ArtVertrBewAktTyp");
            // The ITscope values are variable-length: 50 characters for the Puid and 200 for the
            // deep link.
            builder.Property(arg => arg.ITscopePuid).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtITscopePuid");
            builder.Property(arg => arg.ITscopeDeeplink).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtITscopeDeeplink");
            builder.Property(arg => arg.BeschrAufVaterArtUebertrag).HasColumnName("ArtBeschrAufVaterArtUebertrag");
            builder.Property(arg => arg.UnterSNEtiketTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.UnterSNPruefungNotwendig).HasColumnName("ArtUnterSNPruefungNotwendig");
            // DefinitionUnterSN is the third column sized at 4000.
            builder.Property(arg => arg.DefinitionUnterSN).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtDefinitionUnterSN");
            builder.Property(arg => arg.UnterSNZaehlerArt).HasColumnName("ArtUnterSNZaehlerArt");
            builder.Property(arg => arg.UnterSNZaehlerLaenge).HasColumnName("ArtUnterSNZaehlerLaenge");
            // UnterSNFormatDatum is stored as text of up to 100 characters, not as a date column.
            builder.Property(arg => arg.UnterSNFormatDatum).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtUnterSNFormatDatum");
            builder.Property(arg => arg.UnterSNGewichtskontrolle).HasColumnName("ArtUnterSNGewichtskontrolle");
            builder.Property(arg => arg.UnterSNGegenScan).HasColumnName("ArtUnterSNGegenScan");
            builder.Property(arg => arg.Hinw4VertrPauschInVKDok).HasColumnName("ArtHinw4VertrPauschInVKDok");
            builder.Property(arg => arg.EkMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.AbgrenzungMonate).HasColumnName("ArtAbgrenzungMonate");
            // ArtIDSMVertrVerrechn keeps its property name as column name and is the foreign key
            // of the Artikel_ArtIDSMVertrVerrechn navigation at the end.
            builder.Property(arg => arg.ArtIDSMVertrVerrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(arg => arg.MindestBestellMengeVerkauf).HasColumnName("ArtMindestBestellMengeVerkauf");
            builder.Property(arg => arg.VorschlagKomplettlieferung).HasColumnName("ArtVorschlagKomplettlieferung");
            builder.Property(arg => arg.SMVertrOIBezNr).HasColumnName("ArtSMVertrOIBezNr");
            builder.Property(arg => arg.SMVertrMIBezNr).HasColumnName("ArtSMVertrMIBezNr");
            builder.Property(arg => arg.SMVertrIPBezNr).HasColumnName("ArtSMVertrIPBezNr");
            builder.Property(arg => arg.SMVertrSZBezNr).HasColumnName("ArtSMVertrSZBezNr");
            builder.Property(arg => arg.Hinw4VerknKunLiefVertr).HasColumnName("ArtHinw4VerknKunLiefVertr");
            builder.Property(arg => arg.COPMapID).HasColumnName("ArtCOPMapID");
            // COPUrl allows 200 characters, while COPMapID above gets only a column name and its
            // provider-default type.
            builder.Property(arg => arg.COPUrl).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("ArtCOPUrl");
            builder.Property(arg => arg.Stundenpaket).HasColumnName("ArtStundenpaket");
            builder.Property(arg => arg.SmVertripzkBezNr).HasColumnName("ArtSmVertripzkBezNr");
            builder.Property(arg => arg.CsRcProductID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtCsRcProductID");
            builder.Property(arg => arg.SMVertrPEVBezNr).HasColumnName("ArtSMVertrPEVBezNr");
            builder.Property(arg => arg.SMVertrArtPeriode).HasColumnName("ArtSMVertrArtPeriode");
            builder.Property(arg => arg.FuerStlSperren).HasColumnName("ArtFuerStlSperren");
            // This property and its column name are written in upper case. EF Core uses the given
            // string unchanged, so a rename must keep the spelling the table uses.
            builder.Property(arg => arg.SMVERTRSTANDLAUFZEITMONAT).HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
            builder.Property(arg => arg.AusOrientPreisAusschliess).HasColumnName("ArtAusOrientPreisAusschliess");
            builder.Property(arg => arg.ReverseChargeInlandLettera).HasColumnName("ArtReverseChargeInlandLettera");
            // ExternalApiArtID has no HasColumnName, so its column carries the property name with
            // no Art prefix.
            builder.Property(arg => arg.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);
            // Each of the nine relationships follows the same pattern. HasOne names a reference
            // navigation on ArtikelDb, and WithMany with no argument declares no collection on the
            // other side. HasForeignKey names the Char(14) property that holds the reference. With
            // no HasPrincipalKey, the foreign key points at the principal's primary key.
            builder.HasOne(arg => arg.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // Length, width and height each get their own navigation bound explicitly to its own
            // foreign-key property. EF Core therefore does not have to infer which column backs
            // which navigation.
            builder.HasOne(arg => arg.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
            builder.HasOne(arg => arg.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
            builder.HasOne(arg => arg.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
            // ArtTeuZuMassID is bound here; the TeuZu2 and TeuZu3 mass columns get no navigation.
            builder.HasOne(arg => arg.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
            // LifoFifoGrpArtID loads through the Artikel_LifoFifoGrpArtID navigation when that
            // navigation is included in a query.
            builder.HasOne(arg => arg.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
            // MassID2 is a second reference alongside MassID, with a separate navigation so the
            // two stay distinct.
            builder.HasOne(arg => arg.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
            // ArtMatrixHauptArtId is exposed as a navigation, while the two ArtMatrixMerkWertId
            // columns stay plain values.
            builder.HasOne(arg => arg.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
            // ArtIDSMVertrVerrechn is the last of the nine relationships; any new navigation with
            // a foreign key needs a line of the same form here.
            builder.HasOne(arg => arg.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
        }
    }
}
