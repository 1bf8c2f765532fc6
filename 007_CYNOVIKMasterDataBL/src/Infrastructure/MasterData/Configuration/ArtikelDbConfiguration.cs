/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for Entity Framework Core, setting each
 * property's column name, database type and length, then declaring the entity's outgoing
 * references. Configure only records metadata on the builder that EF Core passes in while it
 * builds the model; nothing here queries or writes the database. The key gets its value from
 * RadixNewIdValueGenerator, UpdateCnt guards updates against lost writes, and the closing HasOne
 * calls tie string ID columns to related entities with no collection on the other side. Column
 * types are given as database type names, Char and Varchar2, rather than derived from the CLR
 * types.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
 
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the whole mapping of ArtikelDb sits in one place;
    /// once it is applied to the model builder, EF Core calls Configure while building the model,
    /// and because the built model is cached, edits here only take effect in a newly built model.
    /// </summary>
    public class ArtikelDbConfiguration : IEntityTypeConfiguration<CYNOVIK.MasterData.BL.Infrastructure.MasterData.ArtikelDb>
    {
        /// <summary>
        /// Every call on builder adds to the same entity metadata, so the order of the property
        /// lines does not change how rows are read or written; configuring a facet of a property a
        /// second time would let the later setting win.
        /// </summary>
        public void Configure(EntityTypeBuilder<CYNOVIK.MasterData.BL.Infrastructure.MasterData.ArtikelDb> builder)
        {
            // The table name is given explicitly, so renaming the entity class or its DbSet does
            // not change which table EF Core reads and writes.
            builder.ToTable("ARTIKEL");

            // ID is the only key, and EF Core identifies tracked ArtikelDb instances by it, so one
            // context cannot track two instances with the same ID at the same time.
            builder.HasKey(q => q.ID);
            // The key column is ArtID, a fixed CHAR of 14 characters. HasValueGenerator makes EF
            // Core call RadixNewIdValueGenerator when a new ArtikelDb is added while ID still
            // holds its CLR default, so the generated value has to fit in 14 characters; an ID the
            // caller sets before Add is kept as it is.
            builder.Property(q => q.ID).HasColumnName("ArtID").HasColumnType("Char").HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // A property with no HasColumnName keeps its own name as the column name by EF Core
            // convention, as FirmaID does here; it allows only three characters, unlike the 14
            // used by the other ID columns.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // MassID is also the foreign key of the Masseinheiten navigation at the end of
            // Configure, so its stored value is what EF Core compares with the related entity's
            // key when that navigation is loaded.
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            // ArtMerkID1 to ArtMerkID4, like FirmaID and GefahrID, get no HasOne call in this
            // method, so through this configuration they yield only the stored ID text and never
            // load a related entity.
            builder.Property(q => q.ArtMerkID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkID4).HasColumnType("Char").HasMaxLength(14);
            // Char(14) IDs are blank-padded by the database: an ID shorter than 14 characters is
            // stored with trailing spaces to fill the width, so keep that padding in mind when
            // comparing such values.
            builder.Property(q => q.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErloesLizenzKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GefahrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtLaengeMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtBreiteMassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtHoeheMassID).HasColumnType("Char").HasMaxLength(14);
            // Kode is a fixed-length CHAR(30) column named ArtKode; a 5-character code, for
            // example, is stored padded with 25 blanks, whereas the VARCHAR2 columns such as
            // SuchText keep the exact length of the value.
            builder.Property(q => q.Kode).HasColumnName("ArtKode").HasColumnType("Char").HasMaxLength(30);
            builder.Property(q => q.KodeAlt).HasColumnName("ArtKodeAlt").HasColumnType("Char").HasMaxLength(30);
            // From here on most scalar properties are given a column name with the Art prefix,
            // while most ID columns keep their bare property name; no convention adds the prefix,
            // so a new property needs its own HasColumnName to follow the pattern.
            builder.Property(q => q.SuchText).HasColumnName("ArtSuchText").HasColumnType("Varchar2").HasMaxLength(30);
            // EF Core does not check HasMaxLength when saving: a Barcode longer than 20 characters
            // is still sent to the database, which rejects the insert or update, and SaveChanges
            // then fails with that database error.
            builder.Property(q => q.Barcode).HasColumnName("ArtBarcode").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.SortierFeld).HasColumnName("ArtSortierFeld").HasColumnType("Varchar2").HasMaxLength(30);
            // Properties without HasColumnType, such as the BezNr numbers, get whatever database
            // type the provider maps for their CLR type, so changing the property's C# type also
            // changes the column type EF Core expects.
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
            builder.Property(q => q.Katalog).HasColumnName("ArtKatalog").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.Modell).HasColumnName("ArtModell").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.Ausschuss).HasColumnName("ArtAusschuss");
            // UNNummer is a CHAR(4), so a shorter value comes back padded to four characters and a
            // longer one is refused by the database.
            builder.Property(q => q.UNNummer).HasColumnName("ArtUNNummer").HasColumnType("Char").HasMaxLength(4);
            builder.Property(q => q.IntraGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.IntraUmrechnung).HasColumnName("ArtIntraUmrechnung");
            builder.Property(q => q.IntraUrsprungsLand).HasColumnName("ArtIntraUrsprungsLand").HasColumnType("Char").HasMaxLength(2);
            builder.Property(q => q.SummenFeld).HasColumnName("ArtSummenFeld");
            builder.Property(q => q.Seriennummer).HasColumnName("ArtSeriennummer");
            builder.Property(q => q.SNAutomatisch).HasColumnName("ArtSNAutomatisch");
            builder.Property(q => q.SNVorspann).HasColumnName("ArtSNVorspann").HasColumnType("Char").HasMaxLength(20);
            builder.Property(q => q.SNProduktionsNr).HasColumnName("ArtSNProduktionsNr");
            builder.Property(q => q.SNAusgang).HasColumnName("ArtSNAusgang");
            builder.Property(q => q.LaengeUmrechnung).HasColumnName("ArtLaengeUmrechnung");
            builder.Property(q => q.BreiteUmrechnung).HasColumnName("ArtBreiteUmrechnung");
            builder.Property(q => q.HoeheUmrechnung).HasColumnName("ArtHoeheUmrechnung");
            builder.Property(q => q.LaengeVorgabe).HasColumnName("ArtLaengeVorgabe");
            builder.Property(q => q.BreiteVorgabe).HasColumnName("ArtBreiteVorgabe");
            builder.Property(q => q.HoeheVorgabe).HasColumnName("ArtHoeheVorgabe");
            // ABC and, further down, ABCStellplatz are single-character CHAR(1) columns; any value
            // of more than one character fails on save.
            builder.Property(q => q.ABC).HasColumnName("ArtABC").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.Statistik).HasColumnName("ArtStatistik");
            // Bemerkung is capped at 500 characters; the widest limit in this mapping is 4000,
            // used by BemerkungVerp, BemerkungVerp2 and DefinitionUnterSN further down.
            builder.Property(q => q.Bemerkung).HasColumnName("ArtBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Auslaufartikel).HasColumnName("ArtAuslaufartikel");
            builder.Property(q => q.Gesperrt).HasColumnName("ArtGesperrt");
            // Property Inaktiv maps to column ArtInAktiv with different letter case; EF Core uses
            // the column name exactly as given here when it builds SQL.
            builder.Property(q => q.Inaktiv).HasColumnName("ArtInAktiv");
            // UpdateCnt keeps its property name as its column and acts as an optimistic
            // concurrency token: EF Core adds its original value to the WHERE clause of every
            // UPDATE and DELETE of this entity. Example: a row is read with UpdateCnt 7, another
            // session saves it as 8, then this context's UPDATE with UpdateCnt = 7 in its WHERE
            // clause matches 0 rows and SaveChanges throws DbUpdateConcurrencyException. This
            // mapping does not raise the counter itself, so a save that leaves it unchanged gives
            // later readers nothing to detect.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser share the Char(14) width of the ID columns and keep their
            // property names as column names.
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
            builder.Property(q => q.Attribut1).HasColumnName("ArtAttribut1").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Attribut2).HasColumnName("ArtAttribut2").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Farbe).HasColumnName("ArtFarbe");
            // PackungMassID and StueckMassID, unlike the other MassID columns, get the Art prefix,
            // as do TeuZu2MassID and TeuZu3MassID further down; none of these four has a
            // navigation configured at the end of Configure.
            builder.Property(q => q.PackungMassID).HasColumnName("ArtPackungMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StueckMassID).HasColumnName("ArtStueckMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PackungUmrechnung).HasColumnName("ArtPackungUmrechnung");
            builder.Property(q => q.Pflanzenpass).HasColumnName("ArtPflanzenpass");
            builder.Property(q => q.StplMehrfachbelegung).HasColumnName("ArtStplMehrfachbelegung");
            builder.Property(q => q.PackStIDTyp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PackStIDLabel).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK).HasColumnName("ArtMengeVPK");
            builder.Property(q => q.BeutelVPK).HasColumnName("ArtBeutelVPK");
            builder.Property(q => q.AenderIndex).HasColumnName("ArtAenderIndex").HasColumnType("Varchar2").HasMaxLength(20);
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
            builder.Property(q => q.ExternKey).HasColumnName("ArtExternKey").HasColumnType("Varchar2").HasMaxLength(25);
            builder.Property(q => q.ErloesZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BewertungPunkte).HasColumnName("ArtBewertungPunkte");
            builder.Property(q => q.BewertungAnzahl).HasColumnName("ArtBewertungAnzahl");
            builder.Property(q => q.AnzahlBeutelJeDrehteller).HasColumnName("ArtAnzahlBeutelJeDrehteller");
            // MwStIDFix gets the Art prefix and no HasColumnType, so despite its name it is not
            // configured like the Char(14) ID columns and is not used as a foreign key here.
            builder.Property(q => q.MwStIDFix).HasColumnName("ArtMwStIDFix");
            builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("ArtTeuZuMengenEinheit");
            // ArtTeuZuMassID already starts with Art in its property name, so convention yields
            // the column ArtTeuZuMassID without HasColumnName; it is the foreign key of the
            // Masseinheiten_ArtTeuZuMassID navigation.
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
            // The TeuZu2 and TeuZu3 columns, including their MassID columns, get the Art prefix,
            // while TeuZuID2 and TeuZuID3 a few lines further down keep their bare names.
            builder.Property(q => q.TeuZu2MassID).HasColumnName("ArtTeuZu2MassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("ArtTeuZu2MengenEinheit");
            builder.Property(q => q.TeuZu3Gewicht).HasColumnName("ArtTeuZu3Gewicht");
            builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("ArtTeuZu3GewichtEinheit");
            builder.Property(q => q.TeuZu3MassID).HasColumnName("ArtTeuZu3MassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("ArtTeuZu3MengenEinheit");
            builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Toner).HasColumnName("ArtToner");
            builder.Property(q => q.Sortierung).HasColumnName("ArtSortierung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.Gruppierung).HasColumnName("ArtGruppierung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.PreissuchePerPreisMatrix).HasColumnName("ArtPreissuchePerPreisMatrix");
            builder.Property(q => q.ProdBuchungUeberProdStpl).HasColumnName("ArtProdBuchungUeberProdStpl");
            builder.Property(q => q.AusschussBuchen).HasColumnName("ArtAusschussBuchen");
            builder.Property(q => q.PackStIDTypPalette).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AnzKartoneProPalette).HasColumnName("ArtAnzKartoneProPalette");
            builder.Property(q => q.PackStIDTypInnenkarton).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeProInnenkarton).HasColumnName("ArtMengeProInnenkarton");
            // Both packaging remarks use the 4000-character limit, the widest in this mapping,
            // which they share with DefinitionUnterSN.
            builder.Property(q => q.BemerkungVerp).HasColumnName("ArtBemerkungVerp").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.BemerkungVerp2).HasColumnName("ArtBemerkungVerp2").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.SMVertrEinheiten).HasColumnName("ArtSMVertrEinheiten");
            builder.Property(q => q.Zeichnung).HasColumnName("ArtZeichnung").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.ZeichnungAenderung).HasColumnName("ArtZeichnungAenderung");
            builder.Property(q => q.ABCStellplatz).HasColumnName("ArtABCStellplatz").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.LagerAusgangManuell).HasColumnName("ArtLagerAusgangManuell");
            // ArtMatrixHauptArtId, ArtMatrixMerkWertId1 and ArtMatrixMerkWertId2 already carry Art
            // in the property name and keep it as their column name; of the three, only
            // ArtMatrixHauptArtId gets a navigation.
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
            builder.Property(q => q.CodiceTipo).HasColumnName("ArtCodiceTipo").HasColumnType("Varchar2").HasMaxLength(35);
            builder.Property(q => q.CodiceValore).HasColumnName("ArtCodiceValore").HasColumnType("Varchar2").HasMaxLength(35);
            builder.Property(q => q.SMVertrAbrechn).HasColumnName("ArtSMVertrAbrechn");
            builder.Property(q => q.ZaehlTypIDSMVertrAbrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UmrechnSMVertrAbrechn).HasColumnName("ArtUmrechnSMVertrAbrechn");
            builder.Property(q => q.SortimentGesperrt).HasColumnName("ArtSortimentGesperrt");
            builder.Property(q => q.TeuZuFuer).HasColumnName("ArtTeuZuFuer");
            builder.Property(q => q.VertrBewAktTyp).HasColumnName("ArtVertrBewAktTyp");
            builder.Property(q => q.ITscopePuid).HasColumnName("ArtITscopePuid").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.ITscopeDeeplink).HasColumnName("ArtITscopeDeeplink").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.BeschrAufVaterArtUebertrag).HasColumnName("ArtBeschrAufVaterArtUebertrag");
            builder.Property(q => q.UnterSNEtiketTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UnterSNPruefungNotwendig).HasColumnName("ArtUnterSNPruefungNotwendig");
            builder.Property(q => q.DefinitionUnterSN).HasColumnName("ArtDefinitionUnterSN").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.UnterSNZaehlerArt).HasColumnName("ArtUnterSNZaehlerArt");
            builder.Property(q => q.UnterSNZaehlerLaenge).HasColumnName("ArtUnterSNZaehlerLaenge");
            builder.Property(q => q.UnterSNFormatDatum).HasColumnName("ArtUnterSNFormatDatum").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.UnterSNGewichtskontrolle).HasColumnName("ArtUnterSNGewichtskontrolle");
            builder.Property(q => q.UnterSNGegenScan).HasColumnName("ArtUnterSNGegenScan");
            builder.Property(q => q.Hinw4VertrPauschInVKDok).HasColumnName("ArtHinw4VertrPauschInVKDok");
            builder.Property(q => q.EkMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AbgrenzungMonate).HasColumnName("ArtAbgrenzungMonate");
            // ArtIDSMVertrVerrechn is the foreign key of the last navigation configured in this
            // method.
            builder.Property(q => q.ArtIDSMVertrVerrechn).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MindestBestellMengeVerkauf).HasColumnName("ArtMindestBestellMengeVerkauf");
            builder.Property(q => q.VorschlagKomplettlieferung).HasColumnName("ArtVorschlagKomplettlieferung");
            builder.Property(q => q.SMVertrOIBezNr).HasColumnName("ArtSMVertrOIBezNr");
            builder.Property(q => q.SMVertrMIBezNr).HasColumnName("ArtSMVertrMIBezNr");
            builder.Property(q => q.SMVertrIPBezNr).HasColumnName("ArtSMVertrIPBezNr");
            builder.Property(q => q.SMVertrSZBezNr).HasColumnName("ArtSMVertrSZBezNr");
            builder.Property(q => q.Hinw4VerknKunLiefVertr).HasColumnName("ArtHinw4VerknKunLiefVertr");
            builder.Property(q => q.COPMapID).HasColumnName("ArtCOPMapID");
            builder.Property(q => q.COPUrl).HasColumnName("ArtCOPUrl").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.Stundenpaket).HasColumnName("ArtStundenpaket");
            builder.Property(q => q.SmVertripzkBezNr).HasColumnName("ArtSmVertripzkBezNr");
            builder.Property(q => q.CsRcProductID).HasColumnName("ArtCsRcProductID").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.SMVertrPEVBezNr).HasColumnName("ArtSMVertrPEVBezNr");
            builder.Property(q => q.SMVertrArtPeriode).HasColumnName("ArtSMVertrArtPeriode");
            builder.Property(q => q.FuerStlSperren).HasColumnName("ArtFuerStlSperren");
            // This property and its column are written in upper case, unlike the rest; EF Core
            // uses the column name exactly as it is given here.
            builder.Property(q => q.SMVERTRSTANDLAUFZEITMONAT).HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");
            builder.Property(q => q.AusOrientPreisAusschliess).HasColumnName("ArtAusOrientPreisAusschliess");
            builder.Property(q => q.ReverseChargeInlandLettera).HasColumnName("ArtReverseChargeInlandLettera");
            // ExternalApiArtID is the only Varchar2 column that keeps its property name, and at
            // 100 characters it is far wider than the 14-character internal IDs.
            builder.Property(q => q.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);

            // Navigation
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // Several navigations point at related data of the same kind, such as three account
            // IDs or several measure IDs, so each call names its foreign key; without
            // HasForeignKey, convention looks for a matching property and, finding none, may add a
            // shadow foreign key column instead of using the existing ID column.
            builder.HasOne(q => q.Konten_ErloesKontoID).WithMany().HasForeignKey(q => q.ErloesKontoID);
            builder.HasOne(q => q.Konten_ErloesLizenzKontoID).WithMany().HasForeignKey(q => q.ErloesLizenzKontoID);
            builder.HasOne(q => q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q => q.AufwandsKontoID);
            builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
            builder.HasOne(q => q.Hersteller).WithMany().HasForeignKey(q => q.HerstellID);
            builder.HasOne(q => q.Masseinheiten_ArtLaengeMassID).WithMany().HasForeignKey(q => q.ArtLaengeMassID);
            builder.HasOne(q => q.Masseinheiten_ArtBreiteMassID).WithMany().HasForeignKey(q => q.ArtBreiteMassID);
            builder.HasOne(q => q.Masseinheiten_ArtHoeheMassID).WithMany().HasForeignKey(q => q.ArtHoeheMassID);
            builder.HasOne(q => q.Intrastatgruppen).WithMany().HasForeignKey(q => q.IntraGrpID);
            builder.HasOne(q => q.Kostenarten_ErloesKoaID).WithMany().HasForeignKey(q => q.ErloesKoaID);
            builder.HasOne(q => q.Kostenebenen_ErloesKoeID).WithMany().HasForeignKey(q => q.ErloesKoeID);
            builder.HasOne(q => q.Kostenarten_AufwandKoaID).WithMany().HasForeignKey(q => q.AufwandKoaID);
            builder.HasOne(q => q.Kostenebenen_AufwandKoeID).WithMany().HasForeignKey(q => q.AufwandKoeID);
            // The two guarantee-group IDs lead through separate navigations, so reading both
            // related rows in one query needs an Include for each of them.
            builder.HasOne(q => q.GarantieGruppen_HerstellerGarGrpID).WithMany().HasForeignKey(q => q.HerstellerGarGrpID);
            builder.HasOne(q => q.GarantieGruppen_KundeGarGrpID).WithMany().HasForeignKey(q => q.KundeGarGrpID);
            builder.HasOne(q => q.Masseinheiten_ArtTeuZuMassID).WithMany().HasForeignKey(q => q.ArtTeuZuMassID);
            // WithMany() with no argument means the related side has no collection pointing back
            // here, so this link and the other Artikel-named ones for ArtMatrixHauptArtId and
            // ArtIDSMVertrVerrechn can only be followed from the row that holds the ID.
            builder.HasOne(q => q.Artikel_LifoFifoGrpArtID).WithMany().HasForeignKey(q => q.LifoFifoGrpArtID);
            builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
            builder.HasOne(q => q.Artikel_ArtMatrixHauptArtId).WithMany().HasForeignKey(q => q.ArtMatrixHauptArtId);
            builder.HasOne(q => q.MwStKodes_EkMwStID).WithMany().HasForeignKey(q => q.EkMwStID);
            // Like every HasOne above, this only adds metadata: the related entity is loaded only
            // when a query asks for it, for example with Include, and delete handling follows EF
            // Core defaults because no OnDelete is configured.
            builder.HasOne(q => q.Artikel_ArtIDSMVertrVerrechn).WithMany().HasForeignKey(q => q.ArtIDSMVertrVerrechn);
        }
    }
}
