/*
 * Maps the ArtikelDb entity onto the ARTIKEL table for Entity Framework Core, in one Configure
 * method that EF runs while it builds the model. It sets a single-column primary key on ID, whose
 * value comes from a custom value generator. It then configures columns one property at a time.
 * Most descriptive scalars get an explicit column name with an Art prefix. Most ID-style
 * references keep their property name and get a 14-character Char shape, and free text gets
 * Varchar2 with a length. UpdateCnt acts as the optimistic-concurrency token, and three
 * self-references link an article to other ARTIKEL rows through those 14-character IDs.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

/// <summary>
/// Once this class is applied to the model builder, its settings override EF conventions for
/// ArtikelDb. Any property it does not mention, and any facet it leaves unset, falls back to those
/// conventions for column name, store type and nullability.
/// </summary>
public class ArtikelDbConfiguration : IEntityTypeConfiguration<ArtikelDb>
{
    /// <summary>
    /// Each builder call only records model metadata, so the order of the property blocks carries
    /// no meaning. If the same property were configured twice, the later setting of a given facet
    /// would win.
    /// </summary>
    public void Configure(EntityTypeBuilder<ArtikelDb> builder)
    {
        // Every column mapped below lives in this one table. No table splitting, owned types or
        // inheritance mapping is set up here.
        builder.ToTable("ARTIKEL");

        // An anonymous type with a single member yields a single-column key, the same as HasKey(c
        // => c.ID). Adding a second member would make the key composite and change what every
        // foreign key at the end of Configure has to match.
        builder.HasKey(
            c => new
            {
                c.ID
            });

        // The key is stored in column ArtID. EF asks RadixNewIdValueGenerator for a value when a
        // new ArtikelDb starts being tracked as Added while ID still holds its CLR default, so
        // code that assigns ID itself bypasses the generator. The model length of 14 is the same
        // length given to the foreign-key columns further down, so any key value fits in them.
        builder
            .Property(p => p.ID)
            .HasColumnName("ArtID")
            .HasMaxLength(14)
            .HasColumnType("Char")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID has a model length of 3, not the 14 used for the other ID columns, so it cannot
        // hold a value of the key's full length.
        builder
            .Property(p => p.FirmaID)
            .HasMaxLength(3)
            .HasColumnType("Char");

        builder
            .Property(p => p.MassID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        // The four ArtMerkID columns share the key's Char(14) shape. This configuration sets up no
        // relationship for them, so only the three HasOne calls at the end of Configure create
        // foreign keys here.
        builder
            .Property(p => p.ArtMerkID1)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtMerkID2)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtMerkID3)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtMerkID4)
            .HasMaxLength(14)
            .HasColumnType("Char");

        // Like every ID property in this method that lacks HasColumnName, the column name is taken
        // straight from the property name. It does not get the Art prefix that the descriptive
        // columns receive.
        builder
            .Property(p => p.ErloesKontoID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ErloesLizenzKontoID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AufwandsKontoID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        // MwStID is a Char(14) reference. MwStIDFix further down gets only a column name, so its
        // store type follows its CLR type rather than Char.
        builder
            .Property(p => p.MwStID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.HerstellID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GefahrID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        // The three dimension references are Char(14) columns named after their properties. The
        // other dimension columns further down (Umrechnung, Vorgabe, Berechnen) receive only a
        // name, so their store types come from their CLR types.
        builder
            .Property(p => p.ArtLaengeMassID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtBreiteMassID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtHoeheMassID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        // Kode is the first property renamed with the Art prefix. From here on, scalar columns
        // mostly follow that pattern while ID references mostly do not, so a new property's column
        // name cannot be inferred from its name alone and has to be checked against the table.
        builder
            .Property(p => p.Kode)
            .HasColumnName("ArtKode")
            .HasMaxLength(30)
            .HasColumnType("Char");

        builder
            .Property(p => p.KodeAlt)
            .HasColumnName("ArtKodeAlt")
            .HasMaxLength(30)
            .HasColumnType("Char");

        // SuchText switches to Varchar2, while Kode and KodeAlt above use Char with the same model
        // length of 30. The store type is passed verbatim from HasColumnType, so the database
        // provider must accept the name Varchar2.
        builder
            .Property(p => p.SuchText)
            .HasColumnName("ArtSuchText")
            .HasMaxLength(30)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Barcode)
            .HasColumnName("ArtBarcode")
            .HasMaxLength(20)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.SortierFeld)
            .HasColumnName("ArtSortierFeld")
            .HasMaxLength(30)
            .HasColumnType("Varchar2");

        // From ArtikelBezNr through Bilanzaufteilung the properties get only a column name. With
        // no HasColumnType or HasMaxLength, EF derives their store types and nullability from
        // their CLR types.
        builder
            .Property(p => p.ArtikelBezNr)
            .HasColumnName("ArtArtikelBezNr");

        builder
            .Property(p => p.AngebotBezNr)
            .HasColumnName("ArtAngebotBezNr");

        builder
            .Property(p => p.AuftragBezNr)
            .HasColumnName("ArtAuftragBezNr");

        builder
            .Property(p => p.LieferscheinBezNr)
            .HasColumnName("ArtLieferscheinBezNr");

        builder
            .Property(p => p.RechnungBezNr)
            .HasColumnName("ArtRechnungBezNr");

        builder
            .Property(p => p.BestellungBezNr)
            .HasColumnName("ArtBestellungBezNr");

        builder
            .Property(p => p.KatalogBezNr)
            .HasColumnName("ArtKatalogBezNr");

        builder
            .Property(p => p.LagerBewegung)
            .HasColumnName("ArtLagerBewegung");

        builder
            .Property(p => p.Artikeltyp)
            .HasColumnName("ArtArtikeltyp");

        builder
            .Property(p => p.Bilanzaufteilung)
            .HasColumnName("ArtBilanzaufteilung");

        builder
            .Property(p => p.Katalog)
            .HasColumnName("ArtKatalog")
            .HasMaxLength(30)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Modell)
            .HasColumnName("ArtModell")
            .HasMaxLength(30)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Ausschuss)
            .HasColumnName("ArtAusschuss");

        // UNNummer allows four characters in the model. EF does not truncate a longer string on
        // save, so whether such a value is rejected is up to the database.
        builder
            .Property(p => p.UNNummer)
            .HasColumnName("ArtUNNummer")
            .HasMaxLength(4)
            .HasColumnType("Char");

        // IntraGrpID keeps its property name as the column name, unlike the Intra scalar columns
        // around it, which carry the Art prefix.
        builder
            .Property(p => p.IntraGrpID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.IntraUmrechnung)
            .HasColumnName("ArtIntraUmrechnung");

        builder
            .Property(p => p.IntraUrsprungsLand)
            .HasColumnName("ArtIntraUrsprungsLand")
            .HasMaxLength(2)
            .HasColumnType("Char");

        builder
            .Property(p => p.SummenFeld)
            .HasColumnName("ArtSummenFeld");

        builder
            .Property(p => p.Seriennummer)
            .HasColumnName("ArtSeriennummer");

        builder
            .Property(p => p.SNAutomatisch)
            .HasColumnName("ArtSNAutomatisch");

        // SNVorspann uses Char with a model length of 20. Other free text of that length, such as
        // Barcode and AenderIndex, uses Varchar2 instead.
        builder
            .Property(p => p.SNVorspann)
            .HasColumnName("ArtSNVorspann")
            .HasMaxLength(20)
            .HasColumnType("Char");

        builder
            .Property(p => p.SNProduktionsNr)
            .HasColumnName("ArtSNProduktionsNr");

        builder
            .Property(p => p.SNAusgang)
            .HasColumnName("ArtSNAusgang");

        builder
            .Property(p => p.LaengeUmrechnung)
            .HasColumnName("ArtLaengeUmrechnung");

        builder
            .Property(p => p.BreiteUmrechnung)
            .HasColumnName("ArtBreiteUmrechnung");

        builder
            .Property(p => p.HoeheUmrechnung)
            .HasColumnName("ArtHoeheUmrechnung");

        builder
            .Property(p => p.LaengeVorgabe)
            .HasColumnName("ArtLaengeVorgabe");

        builder
            .Property(p => p.BreiteVorgabe)
            .HasColumnName("ArtBreiteVorgabe");

        builder
            .Property(p => p.HoeheVorgabe)
            .HasColumnName("ArtHoeheVorgabe");

        // ABC holds a single character; ABCStellplatz further down has the same one-character Char
        // shape.
        builder
            .Property(p => p.ABC)
            .HasColumnName("ArtABC")
            .HasMaxLength(1)
            .HasColumnType("Char");

        builder
            .Property(p => p.Statistik)
            .HasColumnName("ArtStatistik");

        // Bemerkung is the first long text column at 500 characters. BemerkungVerp, BemerkungVerp2
        // and DefinitionUnterSN go up to 4000.
        builder
            .Property(p => p.Bemerkung)
            .HasColumnName("ArtBemerkung")
            .HasMaxLength(500)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Auslaufartikel)
            .HasColumnName("ArtAuslaufartikel");

        builder
            .Property(p => p.Gesperrt)
            .HasColumnName("ArtGesperrt");

        // The column is spelled ArtInAktiv, with a capital A in the middle, rather than the
        // property name plus prefix. The string is used exactly as written, so changing its
        // letters changes the mapped name.
        builder
            .Property(p => p.Inaktiv)
            .HasColumnName("ArtInAktiv");

        // UpdateCnt is an optimistic-concurrency token. EF adds its original value to the WHERE
        // clause of every UPDATE and DELETE it issues for an ArtikelDb. If the row was read with
        // UpdateCnt 5 but another writer has since stored 6, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. This configuration neither generates nor increments the
        // value, so the new count must be assigned before saving for later writers to detect the
        // change.
        builder
            .Property(p => p.UpdateCnt)
            .IsConcurrencyToken();

        // CreateUser and UpdateUser use the same Char(14) shape as the ID columns, so their values
        // are limited to 14 characters in the model.
        builder
            .Property(p => p.CreateUser)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.UpdateUser)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.Verkauf)
            .HasColumnName("ArtVerkauf");

        builder
            .Property(p => p.MatrixEbeneEKVK)
            .HasColumnName("ArtMatrixEbeneEKVK");

        builder
            .Property(p => p.MatrixNummerEKVK)
            .HasColumnName("ArtMatrixNummerEKVK");

        // The six Erloes and Aufwand Koa, Koe and Vts references form a block of plain Char(14)
        // columns with convention names. None of them takes part in a relationship configured
        // here.
        builder
            .Property(p => p.ErloesKoaID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ErloesKoeID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ErloesVtsID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AufwandKoaID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AufwandKoeID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AufwandVtsID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.HerstellerGarGrpID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.KundeGarGrpID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GarantieHersteller)
            .HasColumnName("ArtGarantieHersteller");

        builder
            .Property(p => p.GarantieKunde)
            .HasColumnName("ArtGarantieKunde");

        builder
            .Property(p => p.Attribut1)
            .HasColumnName("ArtAttribut1")
            .HasMaxLength(100)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Attribut2)
            .HasColumnName("ArtAttribut2")
            .HasMaxLength(100)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Farbe)
            .HasColumnName("ArtFarbe");

        // PackungMassID and StueckMassID are ID columns that, unlike most, are renamed with the
        // Art prefix. TeuZu2MassID and TeuZu3MassID below are handled the same way.
        builder
            .Property(p => p.PackungMassID)
            .HasColumnName("ArtPackungMassID")
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.StueckMassID)
            .HasColumnName("ArtStueckMassID")
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.PackungUmrechnung)
            .HasColumnName("ArtPackungUmrechnung");

        builder
            .Property(p => p.Pflanzenpass)
            .HasColumnName("ArtPflanzenpass");

        builder
            .Property(p => p.StplMehrfachbelegung)
            .HasColumnName("ArtStplMehrfachbelegung");

        // PackStIDTyp, PackStIDLabel and the later PackStIDTypBeutel, PackStIDTypPalette and
        // PackStIDTypInnenkarton all keep their property names as column names.
        builder
            .Property(p => p.PackStIDTyp)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.PackStIDLabel)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MengeVPK)
            .HasColumnName("ArtMengeVPK");

        builder
            .Property(p => p.BeutelVPK)
            .HasColumnName("ArtBeutelVPK");

        builder
            .Property(p => p.AenderIndex)
            .HasColumnName("ArtAenderIndex")
            .HasMaxLength(20)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.PreisEinheit)
            .HasColumnName("ArtPreisEinheit");

        builder
            .Property(p => p.MindestFakturierung)
            .HasColumnName("ArtMindestFakturierung");

        builder
            .Property(p => p.TextArtikel)
            .HasColumnName("ArtTextArtikel");

        // The GefahrID references here, together with TunnelKode and BefoerderKategorie further
        // down, repeat GefahrID's Char(14) shape. GefahrIDUNNummer is a separate column from the
        // four-character ArtUNNummer text column above.
        builder
            .Property(p => p.GefahrIDUNNummer)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GefahrIDProduktkategorie)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GefahrIDVerpackungsart)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MindestFakturierungLaenge)
            .HasColumnName("ArtMindestFakturierungLaenge");

        builder
            .Property(p => p.MindestFakturierungBreite)
            .HasColumnName("ArtMindestFakturierungBreite");

        builder
            .Property(p => p.MindestFakturierungHoehe)
            .HasColumnName("ArtMindestFakturierungHoehe");

        builder
            .Property(p => p.StueckBerechnen)
            .HasColumnName("ArtStueckBerechnen");

        builder
            .Property(p => p.LaengeBerechnen)
            .HasColumnName("ArtLaengeBerechnen");

        builder
            .Property(p => p.BreiteBerechnen)
            .HasColumnName("ArtBreiteBerechnen");

        builder
            .Property(p => p.HoeheBerechnen)
            .HasColumnName("ArtHoeheBerechnen");

        builder
            .Property(p => p.AutomEtiketten)
            .HasColumnName("ArtAutomEtiketten");

        builder
            .Property(p => p.DatenPruefungen)
            .HasColumnName("ArtDatenPruefungen");

        builder
            .Property(p => p.PackStIDTypBeutel)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.KonditionierungProzent)
            .HasColumnName("ArtKonditionierungProzent");

        builder
            .Property(p => p.KontrolleVerfuegbarkeit)
            .HasColumnName("ArtKontrolleVerfuegbarkeit");

        builder
            .Property(p => p.KontrolleReservierung)
            .HasColumnName("ArtKontrolleReservierung");

        builder
            .Property(p => p.SNKontrolleAlsSperre)
            .HasColumnName("ArtSNKontrolleAlsSperre");

        builder
            .Property(p => p.KalenderManuell)
            .HasColumnName("ArtKalenderManuell");

        builder
            .Property(p => p.ExternKey)
            .HasColumnName("ArtExternKey")
            .HasMaxLength(25)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.ErloesZktrID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AufwandZktrID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.BewertungPunkte)
            .HasColumnName("ArtBewertungPunkte");

        builder
            .Property(p => p.BewertungAnzahl)
            .HasColumnName("ArtBewertungAnzahl");

        builder
            .Property(p => p.AnzahlBeutelJeDrehteller)
            .HasColumnName("ArtAnzahlBeutelJeDrehteller");

        builder
            .Property(p => p.MwStIDFix)
            .HasColumnName("ArtMwStIDFix");

        // TeuZuID, TeuZuID2 and TeuZuID3 keep their property names, while the TeuZu scalar columns
        // such as Gewicht, GewichtEinheit and MengenEinheit get the Art prefix.
        builder
            .Property(p => p.TeuZuID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.TeuZuMengenEinheit)
            .HasColumnName("ArtTeuZuMengenEinheit");

        // The property name already starts with Art, so the convention column name is
        // ArtTeuZuMassID. TeuZu2MassID and TeuZu3MassID reach the same naming pattern through
        // explicit HasColumnName calls instead.
        builder
            .Property(p => p.ArtTeuZuMassID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.TeuZuGewicht)
            .HasColumnName("ArtTeuZuGewicht");

        builder
            .Property(p => p.TeuZuGewichtEinheit)
            .HasColumnName("ArtTeuZuGewichtEinheit");

        // LifoFifoGrpArtID is also the foreign key of the first self-reference at the end of
        // Configure. Its 14-character length matches the ArtID key column it points to.
        builder
            .Property(p => p.LifoFifoGrpArtID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MassID2)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GefahrIDTunnelKode)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.IntraArtBewegung)
            .HasColumnName("ArtIntraArtBewegung");

        builder
            .Property(p => p.TypLagerBuchungProd)
            .HasColumnName("ArtTypLagerBuchungProd");

        builder
            .Property(p => p.TextImmerInFolgeDok)
            .HasColumnName("ArtTextImmerInFolgeDok");

        builder
            .Property(p => p.GefahrIDBefoerderKategorie)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.GarantieBisAufVaterSN)
            .HasColumnName("ArtGarantieBisAufVaterSN");

        builder
            .Property(p => p.SdbID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ImportArtikel)
            .HasColumnName("ArtImportArtikel");

        builder
            .Property(p => p.SMVertrKalkFaktor)
            .HasColumnName("ArtSMVertrKalkFaktor");

        builder
            .Property(p => p.TeuZu2Gewicht)
            .HasColumnName("ArtTeuZu2Gewicht");

        builder
            .Property(p => p.TeuZu2GewichtEinheit)
            .HasColumnName("ArtTeuZu2GewichtEinheit");

        // Explicitly named because the property lacks the Art prefix that the column carries,
        // unlike ArtTeuZuMassID above, where convention already gives the prefixed name.
        builder
            .Property(p => p.TeuZu2MassID)
            .HasColumnName("ArtTeuZu2MassID")
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.TeuZu2MengenEinheit)
            .HasColumnName("ArtTeuZu2MengenEinheit");

        builder
            .Property(p => p.TeuZu3Gewicht)
            .HasColumnName("ArtTeuZu3Gewicht");

        builder
            .Property(p => p.TeuZu3GewichtEinheit)
            .HasColumnName("ArtTeuZu3GewichtEinheit");

        builder
            .Property(p => p.TeuZu3MassID)
            .HasColumnName("ArtTeuZu3MassID")
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.TeuZu3MengenEinheit)
            .HasColumnName("ArtTeuZu3MengenEinheit");

        builder
            .Property(p => p.TeuZuID2)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.TeuZuID3)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.Toner)
            .HasColumnName("ArtToner");

        // Sortierung and Gruppierung below share a Varchar2 model length of 200.
        builder
            .Property(p => p.Sortierung)
            .HasColumnName("ArtSortierung")
            .HasMaxLength(200)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Gruppierung)
            .HasColumnName("ArtGruppierung")
            .HasMaxLength(200)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.PreissuchePerPreisMatrix)
            .HasColumnName("ArtPreissuchePerPreisMatrix");

        builder
            .Property(p => p.ProdBuchungUeberProdStpl)
            .HasColumnName("ArtProdBuchungUeberProdStpl");

        builder
            .Property(p => p.AusschussBuchen)
            .HasColumnName("ArtAusschussBuchen");

        builder
            .Property(p => p.PackStIDTypPalette)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AnzKartoneProPalette)
            .HasColumnName("ArtAnzKartoneProPalette");

        builder
            .Property(p => p.PackStIDTypInnenkarton)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MengeProInnenkarton)
            .HasColumnName("ArtMengeProInnenkarton");

        // BemerkungVerp and BemerkungVerp2 each allow 4000 characters in the model, which is the
        // largest limit in this mapping, shared with DefinitionUnterSN.
        builder
            .Property(p => p.BemerkungVerp)
            .HasColumnName("ArtBemerkungVerp")
            .HasMaxLength(4000)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.BemerkungVerp2)
            .HasColumnName("ArtBemerkungVerp2")
            .HasMaxLength(4000)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.SMVertrEinheiten)
            .HasColumnName("ArtSMVertrEinheiten");

        builder
            .Property(p => p.Zeichnung)
            .HasColumnName("ArtZeichnung")
            .HasMaxLength(100)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.ZeichnungAenderung)
            .HasColumnName("ArtZeichnungAenderung");

        builder
            .Property(p => p.ABCStellplatz)
            .HasColumnName("ArtABCStellplatz")
            .HasMaxLength(1)
            .HasColumnType("Char");

        builder
            .Property(p => p.LagerAusgangManuell)
            .HasColumnName("ArtLagerAusgangManuell");

        // ArtMatrixHauptArtId is the foreign key of the second self-reference below.
        // ArtMatrixMerkWertId1 and ArtMatrixMerkWertId2 are plain references with no relationship
        // configured here.
        builder
            .Property(p => p.ArtMatrixHauptArtId)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtMatrixMerkWertId1)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.ArtMatrixMerkWertId2)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MatrixTyp)
            .HasColumnName("ArtMatrixTyp");

        builder
            .Property(p => p.BstDrtID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.DirektVerpZul)
            .HasColumnName("ArtDirektVerpZul");

        builder
            .Property(p => p.TextTCNr)
            .HasColumnName("ArtTextTCNr");

        builder
            .Property(p => p.RetourZulassen)
            .HasColumnName("ArtRetourZulassen");

        builder
            .Property(p => p.KapJeArbTag)
            .HasColumnName("ArtKapJeArbTag");

        builder
            .Property(p => p.AutoUmbuchung)
            .HasColumnName("ArtAutoUmbuchung");

        builder
            .Property(p => p.PlanungMaxLagerzeit)
            .HasColumnName("ArtPlanungMaxLagerzeit");

        builder
            .Property(p => p.StellplaetzeSortierung)
            .HasColumnName("ArtStellplaetzeSortierung");

        builder
            .Property(p => p.AutoZubuchung)
            .HasColumnName("ArtAutoZubuchung");

        builder
            .Property(p => p.StuTyp)
            .HasColumnName("ArtStuTyp");

        builder
            .Property(p => p.SNStandard)
            .HasColumnName("ArtSNStandard");

        builder
            .Property(p => p.SNKontrolleAlsSperreEk)
            .HasColumnName("ArtSNKontrolleAlsSperreEk");

        builder
            .Property(p => p.ReverseChargeInland)
            .HasColumnName("ArtReverseChargeInland");

        builder
            .Property(p => p.SNHistory)
            .HasColumnName("ArtSNHistory");

        // CodiceTipo and CodiceValore both allow 35 characters as Varchar2.
        builder
            .Property(p => p.CodiceTipo)
            .HasColumnName("ArtCodiceTipo")
            .HasMaxLength(35)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.CodiceValore)
            .HasColumnName("ArtCodiceValore")
            .HasMaxLength(35)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.SMVertrAbrechn)
            .HasColumnName("ArtSMVertrAbrechn");

        builder
            .Property(p => p.ZaehlTypIDSMVertrAbrechn)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.UmrechnSMVertrAbrechn)
            .HasColumnName("ArtUmrechnSMVertrAbrechn");

        builder
            .Property(p => p.SortimentGesperrt)
            .HasColumnName("ArtSortimentGesperrt");

        builder
            .Property(p => p.TeuZuFuer)
            .HasColumnName("ArtTeuZuFuer");

        builder
            .Property(p => p.VertrBewAktTyp)
            .HasColumnName("ArtVertrBewAktTyp");

        // The two ITscope columns are Varchar2, with model lengths of 50 and 200.
        builder
            .Property(p => p.ITscopePuid)
            .HasColumnName("ArtITscopePuid")
            .HasMaxLength(50)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.ITscopeDeeplink)
            .HasColumnName("ArtITscopeDeeplink")
            .HasMaxLength(200)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.BeschrAufVaterArtUebertrag)
            .HasColumnName("ArtBeschrAufVaterArtUebertrag");

        builder
            .Property(p => p.UnterSNEtiketTypID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.UnterSNPruefungNotwendig)
            .HasColumnName("ArtUnterSNPruefungNotwendig");

        // DefinitionUnterSN is the only UnterSN column with a large text limit. The other UnterSN
        // scalars get only a column name, apart from the 100-character UnterSNFormatDatum.
        builder
            .Property(p => p.DefinitionUnterSN)
            .HasColumnName("ArtDefinitionUnterSN")
            .HasMaxLength(4000)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.UnterSNZaehlerArt)
            .HasColumnName("ArtUnterSNZaehlerArt");

        builder
            .Property(p => p.UnterSNZaehlerLaenge)
            .HasColumnName("ArtUnterSNZaehlerLaenge");

        builder
            .Property(p => p.UnterSNFormatDatum)
            .HasColumnName("ArtUnterSNFormatDatum")
            .HasMaxLength(100)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.UnterSNGewichtskontrolle)
            .HasColumnName("ArtUnterSNGewichtskontrolle");

        builder
            .Property(p => p.UnterSNGegenScan)
            .HasColumnName("ArtUnterSNGegenScan");

        builder
            .Property(p => p.Hinw4VertrPauschInVKDok)
            .HasColumnName("ArtHinw4VertrPauschInVKDok");

        builder
            .Property(p => p.EkMwStID)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.AbgrenzungMonate)
            .HasColumnName("ArtAbgrenzungMonate");

        // ArtIDSMVertrVerrechn is the foreign key of the third self-reference, with the same
        // Char(14) shape as ArtID.
        builder
            .Property(p => p.ArtIDSMVertrVerrechn)
            .HasMaxLength(14)
            .HasColumnType("Char");

        builder
            .Property(p => p.MindestBestellMengeVerkauf)
            .HasColumnName("ArtMindestBestellMengeVerkauf");

        builder
            .Property(p => p.VorschlagKomplettlieferung)
            .HasColumnName("ArtVorschlagKomplettlieferung");

        builder
            .Property(p => p.SMVertrOIBezNr)
            .HasColumnName("ArtSMVertrOIBezNr");

        builder
            .Property(p => p.SMVertrMIBezNr)
            .HasColumnName("ArtSMVertrMIBezNr");

        builder
            .Property(p => p.SMVertrIPBezNr)
            .HasColumnName("ArtSMVertrIPBezNr");

        builder
            .Property(p => p.SMVertrSZBezNr)
            .HasColumnName("ArtSMVertrSZBezNr");

        builder
            .Property(p => p.Hinw4VerknKunLiefVertr)
            .HasColumnName("ArtHinw4VerknKunLiefVertr");

        builder
            .Property(p => p.COPMapID)
            .HasColumnName("ArtCOPMapID");

        builder
            .Property(p => p.COPUrl)
            .HasColumnName("ArtCOPUrl")
            .HasMaxLength(200)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.Stundenpaket)
            .HasColumnName("ArtStundenpaket");

        builder
            .Property(p => p.SmVertripzkBezNr)
            .HasColumnName("ArtSmVertripzkBezNr");

        builder
            .Property(p => p.CsRcProductID)
            .HasColumnName("ArtCsRcProductID")
            .HasMaxLength(50)
            .HasColumnType("Varchar2");

        builder
            .Property(p => p.SMVertrPEVBezNr)
            .HasColumnName("ArtSMVertrPEVBezNr");

        builder
            .Property(p => p.SMVertrArtPeriode)
            .HasColumnName("ArtSMVertrArtPeriode");

        builder
            .Property(p => p.FuerStlSperren)
            .HasColumnName("ArtFuerStlSperren");

        // Both the property and the column are spelled in upper case. Because the column name is
        // written out here, it does not depend on how conventions would case it.
        builder
            .Property(p => p.SMVERTRSTANDLAUFZEITMONAT)
            .HasColumnName("ARTSMVERTRSTANDLAUFZEITMONAT");

        builder
            .Property(p => p.AusOrientPreisAusschliess)
            .HasColumnName("ArtAusOrientPreisAusschliess");

        builder
            .Property(p => p.ReverseChargeInlandLettera)
            .HasColumnName("ArtReverseChargeInlandLettera");

        // Each of the three relationships points from an article to another ARTIKEL row.
        // HasForeignKey names the dependent property, and with no HasPrincipalKey the principal
        // side is the primary key ID. WithMany() without an argument leaves the referenced article
        // with no collection navigation back. Whether a link is optional follows from the
        // nullability of the foreign-key property.
        builder
            .HasOne(p => p.Artikel_LifoFifoGrpArtID)
            .WithMany()
            .HasForeignKey(p => p.LifoFifoGrpArtID);

        // Artikel_ArtMatrixHauptArtId resolves to the row whose ID equals ArtMatrixHauptArtId, for
        // example when a query uses Include.
        builder
            .HasOne(p => p.Artikel_ArtMatrixHauptArtId)
            .WithMany()
            .HasForeignKey(p => p.ArtMatrixHauptArtId);

        // Each navigation to the same entity type needs its own HasForeignKey. Otherwise EF would
        // have to choose a foreign key for each navigation by convention instead of using these
        // named columns.
        builder
            .HasOne(p => p.Artikel_ArtIDSMVertrVerrechn)
            .WithMany()
            .HasForeignKey(p => p.ArtIDSMVertrVerrechn);
    }
}
