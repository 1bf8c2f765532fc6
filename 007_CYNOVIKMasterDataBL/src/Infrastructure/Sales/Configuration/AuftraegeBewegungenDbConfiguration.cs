/*
 * Maps the AuftraegeBewegungenDb entity onto the table AUFTRAEGEBEWEGUNGEN for Entity Framework
 * Core. Configure first sets the single-column key and how a new key value is produced, then gives
 * each configured property its column name, store type and length, and ends by declaring the
 * many-to-one links to other entities through named foreign key properties. Many value columns get
 * an AufBew prefix through HasColumnName, while many properties that hold another row's
 * 14-character key keep the name chosen by convention. The store types Char and Varchar2 are
 * Oracle column types, so the mapping is written for an Oracle provider. The class keeps no state;
 * it only records metadata that EF reads while it builds the model.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration lets a context apply this class with ApplyConfiguration or
/// ApplyConfigurationsFromAssembly; since it has no fields, one instance can configure any number
/// of model builds without side effects.
/// </summary>
public class AuftraegeBewegungenDbConfiguration : IEntityTypeConfiguration<AuftraegeBewegungenDb>
{
    /// <summary>
    /// EF runs this once per model build, and the finished model is normally cached and shared by
    /// every context instance of that type, so a change here alters the mapping everywhere at once.
    /// A changed column name, type or length only reaches an existing database through a migration
    /// or a matching manual schema change; otherwise queries and saves will name columns that do
    /// not exist.
    /// </summary>
    public void Configure(EntityTypeBuilder<AuftraegeBewegungenDb> builder)
    {
        // Oracle folds unquoted identifiers to upper case, so the upper-case table name matches a
        // table that was created without quotes.
        builder.ToTable("AUFTRAEGEBEWEGUNGEN");

        // The anonymous type has one member, so this is a single-column key exactly like x =>
        // x.ID; adding a second member would turn it into a composite key and change what every
        // foreign key pointing at this entity must contain.
        builder.HasKey(x => new { x.ID });
        
        // EF calls RadixNewIdValueGenerator on the client when the entity starts being tracked as
        // Added while ID still holds its CLR default; an ID assigned beforehand is kept as is. The
        // key is therefore known before SaveChanges, so related rows can take it right away.
        // Whatever the generator returns has to fit the Char(14) column, and the property is
        // stored as AufBewID, not under its own name.
        builder.Property(x => x.ID).HasValueGenerator<RadixNewIdValueGenerator>()
            .HasColumnType("Char").HasMaxLength(14) .HasColumnName("AufBewID");
        
        // FirmaID is three characters wide, unlike the 14-character key columns around it, and no
        // relationship in this method uses it, so it is mapped only as a plain column.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        
        // AufID is the foreign key of the Auftraege link declared at the end of Configure; its
        // width is set here because that relationship call only names the property and does not
        // set its store type.
        builder.Property(x => x.AufID).HasColumnType("Char").HasMaxLength(14);
        
        // Only the column name is set for Position and for many properties after it; their store
        // type and nullability come from the CLR type of the property through the provider's
        // default mappings.
        builder.Property(x => x.Position).HasColumnName("AufBewPosition");
        
        builder.Property(x => x.MatrixPosition).HasColumnName("AufBewMatrixPosition");
        
        builder.Property(x => x.Erledigt).HasColumnName("AufBewErledigt");
        
        builder.Property(x => x.SortierDatum).HasColumnName("AufBewSortierDatum");
        
        // DokZustandID carries the link to DokumenteZustaende declared below, while
        // DokZustandStatus is mapped further down as an independent column; nothing in this
        // configuration keeps the two consistent.
        builder.Property(x => x.DokZustandID).HasColumnType("Char").HasMaxLength(14);
        
        // DepotID and GegenDepotID, like StplID and GegenStplID further down, are mapped as plain
        // key-width columns; no relationship in this method uses any of them.
        builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
        
        // EF Core does not check HasMaxLength before saving, so a Stellplatz longer than 20
        // characters reaches the database and fails there during SaveChanges instead of being cut
        // short.
        builder.Property(x => x.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AufBewStellplatz");
        
        builder.Property(x => x.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("AufBewGegenStellplatz");
        
        // ArtID backs the Artikel link at the end of Configure, and HauptMatrixArtID backs a
        // second link whose navigation name also starts with Artikel; ArtMatrixID and StuID get no
        // relationship here.
        builder.Property(x => x.ArtID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.StuID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.KunArtikelNummer).HasColumnType("Varchar2").HasMaxLength(30)
            .HasColumnName("AufBewKunArtikelNummer");
        
        // 4000 is the largest VARCHAR2 length Oracle accepts under its standard string size.
        // Depending on the database's length semantics the limit may count bytes, so text with
        // multi-byte characters can reach it with fewer characters; ZeilenTextNoHTML below uses
        // the same width.
        builder.Property(x => x.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewZeilenText");
        
        builder.Property(x => x.MatrixText).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewMatrixText");
        
        // MassIDVPK1 backs the Masseinheiten_MassIDVPK1 link declared at the end of Configure, and
        // the VPK2 group below is configured the same way.
        builder.Property(x => x.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        
        // MengeVPK1, LagerMengeVPK1 and UmrechnungVPK1 are stored as three independent columns; no
        // computed column or constraint here ties any one of them to the other two.
        builder.Property(x => x.MengeVPK1).HasColumnName("AufBewMengeVPK1");
        
        builder.Property(x => x.LagerMengeVPK1).HasColumnName("AufBewLagerMengeVPK1");
        
        builder.Property(x => x.UmrechnungVPK1).HasColumnName("AufBewUmrechnungVPK1");
        
        builder.Property(x => x.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.MengeVPK2).HasColumnName("AufBewMengeVPK2");
        
        builder.Property(x => x.LagerMengeVPK2).HasColumnName("AufBewLagerMengeVPK2");
        
        builder.Property(x => x.UmrechnungVPK2).HasColumnName("AufBewUmrechnungVPK2");
        
        // MassID backs the plain Masseinheiten link, one of six navigations whose names start with
        // Masseinheiten; the explicit foreign keys at the end keep each of them bound to its own
        // column.
        builder.Property(x => x.MassID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Menge).HasColumnName("AufBewMenge");
        
        builder.Property(x => x.LagerMenge).HasColumnName("AufBewLagerMenge");
        
        builder.Property(x => x.MengeGeliefert).HasColumnName("AufBewMengeGeliefert");
        
        builder.Property(x => x.PreisMass).HasColumnName("AufBewPreisMass");
        
        builder.Property(x => x.PreisEinheit).HasColumnName("AufBewPreisEinheit");
        
        // Each OW amount here has an HW twin, and both are independent columns in this mapping, so
        // writing one value does not change the other.
        builder.Property(x => x.PreisOW).HasColumnName("AufBewPreisOW");
        
        builder.Property(x => x.PreisHW).HasColumnName("AufBewPreisHW");
        
        builder.Property(x => x.PreisInklOW).HasColumnName("AufBewPreisInklOW");
        
        builder.Property(x => x.PreisInklHW).HasColumnName("AufBewPreisInklHW");
        
        builder.Property(x => x.PreisEingabeInkl).HasColumnName("AufBewPreisEingabeInkl");
        
        builder.Property(x => x.GesamtPreisOW).HasColumnName("AufBewGesamtPreisOW");
        
        builder.Property(x => x.GesamtPreisHW).HasColumnName("AufBewGesamtPreisHW");
        
        builder.Property(x => x.GesamtPreisInklOW).HasColumnName("AufBewGesamtPreisInklOW");
        
        builder.Property(x => x.GesamtPreisInklHW).HasColumnName("AufBewGesamtPreisInklHW");
        
        builder.Property(x => x.PreisIstGesamtpreis).HasColumnName("AufBewPreisIstGesamtpreis");
        
        // ZeilenRabatt1 to ZeilenRabatt5 and the ZeilenRabatt3G columns further down are five-slot
        // groups stored side by side; nothing here limits their values or relates the groups to
        // each other.
        builder.Property(x => x.ZeilenRabatt1).HasColumnName("AufBewZeilenRabatt1");
        
        builder.Property(x => x.ZeilenRabatt2).HasColumnName("AufBewZeilenRabatt2");
        
        builder.Property(x => x.ZeilenRabatt3).HasColumnName("AufBewZeilenRabatt3");
        
        builder.Property(x => x.ZeilenRabatt4).HasColumnName("AufBewZeilenRabatt4");
        
        builder.Property(x => x.ZeilenRabatt5).HasColumnName("AufBewZeilenRabatt5");
        
        builder.Property(x => x.ZeilenRabattAbsOW).HasColumnName("AufBewZeilenRabattAbsOW");
        
        builder.Property(x => x.ZeilenRabattAbsHW).HasColumnName("AufBewZeilenRabattAbsHW");
        
        builder.Property(x => x.WarenRabatt).HasColumnName("AufBewWarenRabatt");
        
        builder.Property(x => x.LizenzrechteOW).HasColumnName("AufBewLizenzrechteOW");
        
        builder.Property(x => x.LizenzrechteHW).HasColumnName("AufBewLizenzrechteHW");
        
        // MwStID backs the MwStKodes link; the origin and promotion keys right after it are plain
        // columns with no relationship in this method.
        builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        
        // Each date block here and below (Wunsch, Bestaetigt, plain Termin and Kunden) stores
        // date, KW, KWJahr and, for the first three, Tage as separate columns, so nothing in this
        // mapping keeps the fields of one block in step.
        builder.Property(x => x.WunschTerminDatum).HasColumnName("AufBewWunschTerminDatum");
        
        builder.Property(x => x.WunschTerminKW).HasColumnName("AufBewWunschTerminKW");
        
        builder.Property(x => x.WunschTerminKWJahr).HasColumnName("AufBewWunschTerminKWJahr");
        
        builder.Property(x => x.WunschTerminTage).HasColumnName("AufBewWunschTerminTage");
        
        builder.Property(x => x.BestaetigtTerminDatum).HasColumnName("AufBewBestaetigtTerminDatum");
        
        builder.Property(x => x.BestaetigtTerminKW).HasColumnName("AufBewBestaetigtTerminKW");
        
        builder.Property(x => x.BestaetigtTerminKWJahr).HasColumnName("AufBewBestaetigtTerminKWJahr");
        
        builder.Property(x => x.BestaetigtTerminTage).HasColumnName("AufBewBestaetigtTerminTage");
        
        builder.Property(x => x.TerminDatum).HasColumnName("AufBewTerminDatum");
        
        builder.Property(x => x.TerminKW).HasColumnName("AufBewTerminKW");
        
        builder.Property(x => x.TerminKWJahr).HasColumnName("AufBewTerminKWJahr");
        
        builder.Property(x => x.TerminTage).HasColumnName("AufBewTerminTage");
        
        // KontoID backs the Konten link, and SkontoKontoID further down backs a second link whose
        // navigation name also starts with Konten; both are configured explicitly at the end.
        builder.Property(x => x.KontoID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ProvisionProzent).HasColumnName("AufBewProvisionProzent");
        
        builder.Property(x => x.ProvisionAbsOW).HasColumnName("AufBewProvisionAbsOW");
        
        builder.Property(x => x.AnzahlKolli).HasColumnName("AufBewAnzahlKolli");
        
        builder.Property(x => x.GewichtEinheit).HasColumnName("AufBewGewichtEinheit");
        
        builder.Property(x => x.VolumenEinheit).HasColumnName("AufBewVolumenEinheit");
        
        builder.Property(x => x.Gewicht).HasColumnName("AufBewGewicht");
        
        builder.Property(x => x.SummenFeld).HasColumnName("AufBewSummenFeld");
        
        builder.Property(x => x.Editierbar).HasColumnName("AufBewEditierbar");
        
        builder.Property(x => x.Drucken).HasColumnName("AufBewDrucken");
        
        builder.Property(x => x.Uebertragen).HasColumnName("AufBewUebertragen");
        
        builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewBemerkung");
        
        builder.Property(x => x.Volumen).HasColumnName("AufBewVolumen");
        
        // As a concurrency token, the original value of UpdateCnt is added to the WHERE clause of
        // every UPDATE and DELETE that EF issues for this entity. If another writer changed the
        // row in between, no row matches and SaveChanges throws DbUpdateConcurrencyException.
        // Marking the token does not change its value: no generator is set for it here, so the
        // check only catches conflicts while the value is changed on each write.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken(true);
        
        // CreateUser and UpdateUser get no value generator and no column name here, so they are
        // stored only as assigned before saving, under their conventional names.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.GesamtNettoOW).HasColumnName("AufBewGesamtNettoOW");
        
        builder.Property(x => x.GesamtNettoHW).HasColumnName("AufBewGesamtNettoHW");
        
        // BestBewID and BestID are plain key-width columns, whereas AngBewID and AngID below each
        // back a relationship declared at the end.
        builder.Property(x => x.BestBewID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.HerkunftVertrProvID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ProvisionProzentGV).HasColumnName("AufBewProvisionProzentGV");
        
        // AngBewID and AngID are linked independently to AngeboteBewegungen and Angebote; the
        // mapping does not require the two to refer to related rows.
        builder.Property(x => x.AngBewID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.BestID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.AngID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Gliederung1).HasColumnName("AufBewGliederung1");
        
        builder.Property(x => x.Gliederung2).HasColumnName("AufBewGliederung2");
        
        builder.Property(x => x.Gliederung3).HasColumnName("AufBewGliederung3");
        
        builder.Property(x => x.EKPreisOW).HasColumnName("AufBewEKPreisOW");
        
        builder.Property(x => x.EKPreisHW).HasColumnName("AufBewEKPreisHW");
        
        builder.Property(x => x.EKPreisSuche).HasColumnName("AufBewEKPreisSuche");
        
        builder.Property(x => x.EKPreisProzTyp).HasColumnName("AufBewEKPreisProzTyp");
        
        builder.Property(x => x.EKPreisProzent).HasColumnName("AufBewEKPreisProzent");
        
        builder.Property(x => x.EKPreisAbsAufOW).HasColumnName("AufBewEKPreisAbsAufOW");
        
        builder.Property(x => x.EKPreisAnwendung).HasColumnName("AufBewEKPreisAnwendung");
        
        // EKPreisBemerkung is limited to 500, like Bemerkung and MatrixText, while ZeilenText
        // takes up to 4000.
        builder.Property(x => x.EKPreisBemerkung).HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("AufBewEKPreisBemerkung");
        
        builder.Property(x => x.DruckenGliederung).HasColumnName("AufBewDruckenGliederung");
        
        builder.Property(x => x.DruckenPreis).HasColumnName("AufBewDruckenPreis");
        
        builder.Property(x => x.Summe).HasColumnName("AufBewSumme");
        
        // Of KoaID, KoeID and VtsID, only KoeID backs a relationship, the Kostenebenen link; the
        // other two are plain columns.
        builder.Property(x => x.KoaID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.KoeID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.VtsID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.GewichtTara).HasColumnName("AufBewGewichtTara");
        
        // ZeilenTextNoHTML has the same width as ZeilenText, so any text that fits one column also
        // fits the other.
        builder.Property(x => x.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000)
            .HasColumnName("AufBewZeilenTextNoHTML");
        
        builder.Property(x => x.ProvisionsListe).HasColumnName("AufBewProvisionsListe");
        
        builder.Property(x => x.KommMengeVPK1).HasColumnName("AufBewKommMengeVPK1");
        
        builder.Property(x => x.KommMengeVPK2).HasColumnName("AufBewKommMengeVPK2");
        
        builder.Property(x => x.KommMenge).HasColumnName("AufBewKommMenge");
        
        builder.Property(x => x.PreisEbene).HasColumnName("AufBewPreisEbene");
        
        builder.Property(x => x.MengeLadeliste).HasColumnName("AufBewMengeLadeliste");
        
        builder.Property(x => x.StplID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.VerArbPosition).HasColumnName("AufBewVerArbPosition");
        
        // RAufBewID has the same Char(14) shape as this table's own key column, but no
        // relationship in this method uses it.
        builder.Property(x => x.RAufBewID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ArtResDurchfuehren).HasColumnName("AufBewArtResDurchfuehren");
        
        builder.Property(x => x.ImportPosition).HasColumnName("AufBewImportPosition");
        
        // MitArbID backs the Mitarbeiter link declared at the end of Configure.
        builder.Property(x => x.MitArbID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.DruckenAuftrag).HasColumnName("AufBewDruckenAuftrag");
        
        // IcID is one of the few key-width properties stored under an AufBew column name, as FKID
        // is below; renaming either column needs the same change in the database.
        builder.Property(x => x.IcID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AufBewIcID");
        
        builder.Property(x => x.Option1).HasColumnName("AufBewOption1");
        
        builder.Property(x => x.Option2).HasColumnName("AufBewOption2");
        
        builder.Property(x => x.Option3).HasColumnName("AufBewOption3");
        
        builder.Property(x => x.Option4).HasColumnName("AufBewOption4");
        
        builder.Property(x => x.Option5).HasColumnName("AufBewOption5");
        
        builder.Property(x => x.NumOption1).HasColumnName("AufBewNumOption1");
        
        builder.Property(x => x.NumOption2).HasColumnName("AufBewNumOption2");
        
        builder.Property(x => x.NumOption3).HasColumnName("AufBewNumOption3");
        
        builder.Property(x => x.NumOption4).HasColumnName("AufBewNumOption4");
        
        builder.Property(x => x.NumOption5).HasColumnName("AufBewNumOption5");
        
        // StrOption1 to StrOption5 allow 500 characters, while StrOption6 to StrOption10 further
        // down allow 4000, so code that fills any option slot must respect the shorter limit of
        // the first five.
        builder.Property(x => x.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewStrOption1");
        
        builder.Property(x => x.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewStrOption2");
        
        builder.Property(x => x.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewStrOption3");
        
        builder.Property(x => x.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewStrOption4");
        
        builder.Property(x => x.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AufBewStrOption5");
        
        // DokZustandStatus is only a mapped column; it is not derived from DokZustandID by this
        // configuration.
        builder.Property(x => x.DokZustandStatus).HasColumnName("AufBewDokZustandStatus");
        
        // ZktrID backs the Zusatzkostentraeger link; PreisSchlID after it has no relationship
        // here.
        builder.Property(x => x.ZktrID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        
        // VertrID backs the Vertreter link, and VertrID2 further down backs a second link whose
        // navigation name also starts with Vertreter.
        builder.Property(x => x.VertrID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Zuschlag1).HasColumnName("AufBewZuschlag1");
        
        builder.Property(x => x.Zuschlag2).HasColumnName("AufBewZuschlag2");
        
        builder.Property(x => x.Zuschlag1OW).HasColumnName("AufBewZuschlag1OW");
        
        builder.Property(x => x.Zuschlag2OW).HasColumnName("AufBewZuschlag2OW");
        
        builder.Property(x => x.Zuschlag1HW).HasColumnName("AufBewZuschlag1HW");
        
        builder.Property(x => x.Zuschlag2HW).HasColumnName("AufBewZuschlag2HW");
        
        builder.Property(x => x.StdEKPreisOW).HasColumnName("AufBewStdEKPreisOW");
        
        builder.Property(x => x.StdEKPreisHW).HasColumnName("AufBewStdEKPreisHW");
        
        // VaterSNID backs the Seriennummern_VaterSNID link, while VaterSNIDMehrfach further down
        // is a plain text column with no relationship.
        builder.Property(x => x.VaterSNID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.SMVertrID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.RAufID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.PrjID).HasColumnType("Char").HasMaxLength(14);
        
        // TeuZuID, and TeuZuID2 and TeuZuID3 further down, are plain columns; only their unit keys
        // AufBewTeuZuMassID, AufBewTeuZu2MassID and AufBewTeuZu3MassID back relationships.
        builder.Property(x => x.TeuZuID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZuMengenEinheit).HasColumnName("AufBewTeuZuMengenEinheit");
        
        // The property name already starts with AufBew, so no column name is set and the
        // conventional name already carries the prefix.
        builder.Property(x => x.AufBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZuEinzelGewicht).HasColumnName("AufBewTeuZuEinzelGewicht");
        
        builder.Property(x => x.TeuZuGesamtGewicht).HasColumnName("AufBewTeuZuGesamtGewicht");
        
        builder.Property(x => x.TeuZuGewichtEinheit).HasColumnName("AufBewTeuZuGewichtEinheit");
        
        builder.Property(x => x.TeuZuBasEinzelPreisOW).HasColumnName("AufBewTeuZuBasEinzelPreisOW");
        
        builder.Property(x => x.TeuZuBasEinzelPreisHW).HasColumnName("AufBewTeuZuBasEinzelPreisHW");
        
        builder.Property(x => x.TeuZuBasGesamtPreisOW).HasColumnName("AufBewTeuZuBasGesamtPreisOW");
        
        builder.Property(x => x.TeuZuBasGesamtPreisHW).HasColumnName("AufBewTeuZuBasGesamtPreisHW");
        
        builder.Property(x => x.TeuZuEinzelPreisOW).HasColumnName("AufBewTeuZuEinzelPreisOW");
        
        builder.Property(x => x.TeuZuEinzelPreisHW).HasColumnName("AufBewTeuZuEinzelPreisHW");
        
        builder.Property(x => x.TeuZuGesamtPreisOW).HasColumnName("AufBewTeuZuGesamtPreisOW");
        
        builder.Property(x => x.TeuZuGesamtPreisHW).HasColumnName("AufBewTeuZuGesamtPreisHW");
        
        builder.Property(x => x.TeuZuDiffGesamtOW).HasColumnName("AufBewTeuZuDiffGesamtOW");
        
        builder.Property(x => x.TeuZuDiffGesamtHW).HasColumnName("AufBewTeuZuDiffGesamtHW");
        
        // VerpackArt and GruppierungLieferung take 50 characters, much less than the 4000 of the
        // free-text columns.
        builder.Property(x => x.VerpackArt).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AufBewVerpackArt");
        
        builder.Property(x => x.GratiswareRelationID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.RVerguetungProz1).HasColumnName("AufBewRVerguetungProz1");
        
        builder.Property(x => x.RVerguetungProz2).HasColumnName("AufBewRVerguetungProz2");
        
        builder.Property(x => x.RVerguetungProz3).HasColumnName("AufBewRVerguetungProz3");
        
        builder.Property(x => x.RVerguetungProz4).HasColumnName("AufBewRVerguetungProz4");
        
        builder.Property(x => x.RVerguetungProz5).HasColumnName("AufBewRVerguetungProz5");
        
        builder.Property(x => x.RVerguetungAbsOW).HasColumnName("AufBewRVerguetungAbsOW");
        
        builder.Property(x => x.PreisGrpRabatt1).HasColumnName("AufBewPreisGrpRabatt1");
        
        builder.Property(x => x.PreisGrpRabatt2).HasColumnName("AufBewPreisGrpRabatt2");
        
        builder.Property(x => x.PreisGrpRabatt3).HasColumnName("AufBewPreisGrpRabatt3");
        
        builder.Property(x => x.HerkunftPreisGrpRabattID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.PreisAktIDPreisGrpRabatt).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.DatumOption1).HasColumnName("AufBewDatumOption1");
        
        builder.Property(x => x.DatumOption2).HasColumnName("AufBewDatumOption2");
        
        builder.Property(x => x.DatumOption3).HasColumnName("AufBewDatumOption3");
        
        builder.Property(x => x.DatumOption4).HasColumnName("AufBewDatumOption4");
        
        builder.Property(x => x.DatumOption5).HasColumnName("AufBewDatumOption5");
        
        builder.Property(x => x.AbgrenzDatumVon).HasColumnName("AufBewAbgrenzDatumVon");
        
        builder.Property(x => x.AbgrenzDatumBis).HasColumnName("AufBewAbgrenzDatumBis");
        
        // AnfID and AnfBewID are plain key-width columns; no relationship in this method uses
        // them.
        builder.Property(x => x.AnfID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.AnfBewID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZuNotMengenEinheit).HasColumnName("AufBewTeuZuNotMengenEinheit");
        
        builder.Property(x => x.TeuZuNotPreisHW).HasColumnName("AufBewTeuZuNotPreisHW");
        
        // FKID is stored as AufBewFKID and, despite its name, backs no relationship in this
        // method.
        builder.Property(x => x.FKID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AufBewFKID");
        
        builder.Property(x => x.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        
        // Gliederung is a 100-character text column, separate from the Gliederung1 to Gliederung3
        // columns above, which only get names.
        builder.Property(x => x.Gliederung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AufBewGliederung");
        
        builder.Property(x => x.KundenTerminDatum).HasColumnName("AufBewKundenTerminDatum");
        
        builder.Property(x => x.KundenTerminKW).HasColumnName("AufBewKundenTerminKW");
        
        builder.Property(x => x.KundenTerminKWJahr).HasColumnName("AufBewKundenTerminKWJahr");
        
        // DokGruppeID backs the DokumenteGruppen link declared at the end of Configure.
        builder.Property(x => x.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
        
        // The property ends in a lower-case d, and without HasColumnName the conventional column
        // name keeps that exact spelling; the KundenZusatzAdressen_LiefKZusAdrid link uses it as
        // foreign key.
        builder.Property(x => x.LiefKZusAdrid).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ZeileNotwendig).HasColumnName("AufBewZeileNotwendig");
        
        // The TeuZu2 and TeuZu3 blocks list their properties in a different order than the TeuZu
        // block, but each call configures one named property, so the order has no effect on the
        // mapping.
        builder.Property(x => x.TeuZu2BasEinzelPreisHW).HasColumnName("AufBewTeuZu2BasEinzelPreisHW");
        
        builder.Property(x => x.TeuZu2BasEinzelPreisOW).HasColumnName("AufBewTeuZu2BasEinzelPreisOW");
        
        builder.Property(x => x.TeuZu2BasGesamtPreisHW).HasColumnName("AufBewTeuZu2BasGesamtPreisHW");
        
        builder.Property(x => x.TeuZu2BasGesamtPreisOW).HasColumnName("AufBewTeuZu2BasGesamtPreisOW");
        
        builder.Property(x => x.TeuZu2DiffGesamtHW).HasColumnName("AufBewTeuZu2DiffGesamtHW");
        
        builder.Property(x => x.TeuZu2DiffGesamtOW).HasColumnName("AufBewTeuZu2DiffGesamtOW");
        
        builder.Property(x => x.TeuZu2EinzelGewicht).HasColumnName("AufBewTeuZu2EinzelGewicht");
        
        builder.Property(x => x.TeuZu2EinzelPreisHW).HasColumnName("AufBewTeuZu2EinzelPreisHW");
        
        builder.Property(x => x.TeuZu2EinzelPreisOW).HasColumnName("AufBewTeuZu2EinzelPreisOW");
        
        builder.Property(x => x.TeuZu2GesamtGewicht).HasColumnName("AufBewTeuZu2GesamtGewicht");
        
        builder.Property(x => x.TeuZu2GesamtPreisHW).HasColumnName("AufBewTeuZu2GesamtPreisHW");
        
        builder.Property(x => x.TeuZu2GesamtPreisOW).HasColumnName("AufBewTeuZu2GesamtPreisOW");
        
        builder.Property(x => x.TeuZu2GewichtEinheit).HasColumnName("AufBewTeuZu2GewichtEinheit");
        
        builder.Property(x => x.AufBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZu2MengenEinheit).HasColumnName("AufBewTeuZu2MengenEinheit");
        
        builder.Property(x => x.TeuZu2NotMengenEinheit).HasColumnName("AufBewTeuZu2NotMengenEinheit");
        
        builder.Property(x => x.TeuZu2NotPreisHW).HasColumnName("AufBewTeuZu2NotPreisHW");
        
        builder.Property(x => x.TeuZu3BasEinzelPreisHW).HasColumnName("AufBewTeuZu3BasEinzelPreisHW");
        
        builder.Property(x => x.TeuZu3BasEinzelPreisOW).HasColumnName("AufBewTeuZu3BasEinzelPreisOW");
        
        builder.Property(x => x.TeuZu3BasGesamtPreisHW).HasColumnName("AufBewTeuZu3BasGesamtPreisHW");
        
        builder.Property(x => x.TeuZu3BasGesamtPreisOW).HasColumnName("AufBewTeuZu3BasGesamtPreisOW");
        
        builder.Property(x => x.TeuZu3DiffGesamtHW).HasColumnName("AufBewTeuZu3DiffGesamtHW");
        
        builder.Property(x => x.TeuZu3DiffGesamtOW).HasColumnName("AufBewTeuZu3DiffGesamtOW");
        
        builder.Property(x => x.TeuZu3EinzelGewicht).HasColumnName("AufBewTeuZu3EinzelGewicht");
        
        builder.Property(x => x.TeuZu3EinzelPreisHW).HasColumnName("AufBewTeuZu3EinzelPreisHW");
        
        builder.Property(x => x.TeuZu3EinzelPreisOW).HasColumnName("AufBewTeuZu3EinzelPreisOW");
        
        builder.Property(x => x.TeuZu3GesamtGewicht).HasColumnName("AufBewTeuZu3GesamtGewicht");
        
        builder.Property(x => x.TeuZu3GesamtPreisHW).HasColumnName("AufBewTeuZu3GesamtPreisHW");
        
        builder.Property(x => x.TeuZu3GesamtPreisOW).HasColumnName("AufBewTeuZu3GesamtPreisOW");
        
        builder.Property(x => x.TeuZu3GewichtEinheit).HasColumnName("AufBewTeuZu3GewichtEinheit");
        
        builder.Property(x => x.AufBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZu3MengenEinheit).HasColumnName("AufBewTeuZu3MengenEinheit");
        
        builder.Property(x => x.TeuZu3NotMengenEinheit).HasColumnName("AufBewTeuZu3NotMengenEinheit");
        
        builder.Property(x => x.TeuZu3NotPreisHW).HasColumnName("AufBewTeuZu3NotPreisHW");
        
        builder.Property(x => x.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
        
        // KonfigurationSNKunID backs the Kunden_KonfigurationSNKunID link declared at the end of
        // Configure.
        builder.Property(x => x.KonfigurationSNKunID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.ProvisionAbsOW2).HasColumnName("AufBewProvisionAbsOW2");
        
        builder.Property(x => x.ProvisionProzent2).HasColumnName("AufBewProvisionProzent2");
        
        builder.Property(x => x.HerkunftVertrProvID2).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.VertrID2).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Laenge).HasColumnName("AufBewLaenge");
        
        builder.Property(x => x.Breite).HasColumnName("AufBewBreite");
        
        builder.Property(x => x.LagerAusgangManuell).HasColumnName("AufBewLagerAusgangManuell");
        
        builder.Property(x => x.NotCheckKonfigurationStl).HasColumnName("AufBewNotCheckKonfigurationStl");
        
        builder.Property(x => x.GruppierungsID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.GruppierungsTyp).HasColumnName("AufBewGruppierungsTyp");
        
        builder.Property(x => x.GruppierungLieferung).HasColumnType("Varchar2").HasMaxLength(50)
            .HasColumnName("AufBewGruppierungLieferung");
        
        builder.Property(x => x.Produktionsbeginn).HasColumnName("AufBewProduktionsbeginn");
        
        // HauptMatrixArtID and LieferungAdrID back the Artikel_HauptMatrixArtID and
        // Adressen_LieferungAdrID links declared at the end of Configure.
        builder.Property(x => x.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.LieferungAdrID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.HinweisVerpackung).HasColumnType("Varchar2").HasMaxLength(4000)
            .HasColumnName("AufBewHinweisVerpackung");
        
        // AkkontoRecbewID is a plain key-width column, while SkontoKontoID right after it backs
        // the Konten_SkontoKontoID link.
        builder.Property(x => x.AkkontoRecbewID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.SkontoKontoID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.TonerEingebaut).HasColumnName("AufBewTonerEingebaut");
        
        builder.Property(x => x.Option6).HasColumnName("AufBewOption6");
        
        builder.Property(x => x.Option7).HasColumnName("AufBewOption7");
        
        builder.Property(x => x.Option8).HasColumnName("AufBewOption8");
        
        builder.Property(x => x.Option9).HasColumnName("AufBewOption9");
        
        builder.Property(x => x.Option10).HasColumnName("AufBewOption10");
        
        builder.Property(x => x.NumOption6).HasColumnName("AufBewNumOption6");
        
        builder.Property(x => x.NumOption7).HasColumnName("AufBewNumOption7");
        
        builder.Property(x => x.NumOption8).HasColumnName("AufBewNumOption8");
        
        builder.Property(x => x.NumOption9).HasColumnName("AufBewNumOption9");
        
        builder.Property(x => x.NumOption10).HasColumnName("AufBewNumOption10");
        
        builder.Property(x => x.StrOption6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewStrOption6");
        
        builder.Property(x => x.StrOption7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewStrOption7");
        
        builder.Property(x => x.StrOption8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewStrOption8");
        
        builder.Property(x => x.StrOption9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewStrOption9");
        
        builder.Property(x => x.StrOption10).HasColumnType("Varchar2").HasMaxLength(4000)
            .HasColumnName("AufBewStrOption10");
        
        builder.Property(x => x.DatumOption6).HasColumnName("AufBewDatumOption6");
        
        builder.Property(x => x.DatumOption7).HasColumnName("AufBewDatumOption7");
        
        builder.Property(x => x.DatumOption8).HasColumnName("AufBewDatumOption8");
        
        builder.Property(x => x.DatumOption9).HasColumnName("AufBewDatumOption9");
        
        builder.Property(x => x.DatumOption10).HasColumnName("AufBewDatumOption10");
        
        builder.Property(x => x.PSPDetKalkID).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Montagepreise).HasColumnName("AufBewMontagepreise");
        
        // VaterSNIDMehrfach and VaterSNZeilenverknuepfung get neither a column name nor a
        // relationship, so they are stored as plain 4000-wide text under their conventional names.
        builder.Property(x => x.VaterSNIDMehrfach).HasColumnType("Varchar2").HasMaxLength(4000);
        
        builder.Property(x => x.VaterSNZeilenverknuepfung).HasColumnType("Varchar2").HasMaxLength(4000);
        
        builder.Property(x => x.PreisZuschlag1OW).HasColumnName("AufBewPreisZuschlag1OW");
        
        builder.Property(x => x.PreisZuschlag2OW).HasColumnName("AufBewPreisZuschlag2OW");
        
        builder.Property(x => x.PreisZuschlag3OW).HasColumnName("AufBewPreisZuschlag3OW");
        
        builder.Property(x => x.PreisZuschlag1HW).HasColumnName("AufBewPreisZuschlag1HW");
        
        builder.Property(x => x.PreisZuschlag2HW).HasColumnName("AufBewPreisZuschlag2HW");
        
        builder.Property(x => x.PreisZuschlag3HW).HasColumnName("AufBewPreisZuschlag3HW");
        
        builder.Property(x => x.LiefProvisionOW).HasColumnName("AufBewLiefProvisionOW");
        
        builder.Property(x => x.LiefProvisionHW).HasColumnName("AufBewLiefProvisionHW");
        
        builder.Property(x => x.Satztyp).HasColumnName("AufBewSatztyp");
        
        // SMVertrIDAbrechnUeMenge, PrjID2, SonderPrBewIDEK, SonderPrBewIDVK and SMVertrIDPacketArt
        // below are key-width columns with no relationship in this method.
        builder.Property(x => x.SMVertrIDAbrechnUeMenge).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.LiefProvisionProz).HasColumnName("AufBewLiefProvisionProz");
        
        builder.Property(x => x.LieferungKomplett).HasColumnName("AufBewLieferungKomplett");
        
        builder.Property(x => x.PrjID2).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.Preis3GOW).HasColumnName("AufBewPreis3GOW");
        
        builder.Property(x => x.ZeilenRabatt3G1).HasColumnName("AufBewZeilenRabatt3G1");
        
        builder.Property(x => x.ZeilenRabatt3G2).HasColumnName("AufBewZeilenRabatt3G2");
        
        builder.Property(x => x.ZeilenRabatt3G3).HasColumnName("AufBewZeilenRabatt3G3");
        
        builder.Property(x => x.ZeilenRabatt3G4).HasColumnName("AufBewZeilenRabatt3G4");
        
        builder.Property(x => x.ZeilenRabatt3G5).HasColumnName("AufBewZeilenRabatt3G5");
        
        builder.Property(x => x.AppInfo).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AufBewAppInfo");
        
        builder.Property(x => x.ZusatzGruppierung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AufBewZusatzGruppierung");
        
        builder.Property(x => x.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);
        
        builder.Property(x => x.SMVertrIDPacketArt).HasColumnType("Char").HasMaxLength(14);

        // Each call links this entity to one principal through the named foreign key property.
        // WithMany() without an argument means the principal side has no collection navigation
        // back to these rows. No IsRequired or OnDelete is called, so EF derives both whether the
        // link is required and the default delete behavior from the nullability of the foreign key
        // property.
        builder.HasOne(q=>q.Auftraege).WithMany().HasForeignKey(q=>q.AufID);
        builder.HasOne(q=>q.DokumenteZustaende).WithMany().HasForeignKey(q=>q.DokZustandID);
        builder.HasOne(q=>q.Artikel).WithMany().HasForeignKey(q=>q.ArtID);
        // Several navigations here have names that start with Masseinheiten, Artikel, Vertreter or
        // Konten. If such a group leads to one principal type, EF could not pair each navigation
        // with its column by convention, so naming the foreign key in every call keeps each link
        // on exactly one column.
        builder.HasOne(q=>q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q=>q.MassIDVPK1);
        builder.HasOne(q=>q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q=>q.MassIDVPK2);
        builder.HasOne(q=>q.Masseinheiten).WithMany().HasForeignKey(q=>q.MassID);
        builder.HasOne(q=>q.MwStKodes).WithMany().HasForeignKey(q=>q.MwStID);
        builder.HasOne(q=>q.Konten).WithMany().HasForeignKey(q=>q.KontoID);
        // These two links are configured separately, so a row may reference an AngeboteBewegungen
        // row and an Angebote row with no check here that they belong together.
        builder.HasOne(q=>q.AngeboteBewegungen).WithMany().HasForeignKey(q=>q.AngBewID);
        builder.HasOne(q=>q.Angebote).WithMany().HasForeignKey(q=>q.AngID);
        builder.HasOne(q=>q.Kostenebenen).WithMany().HasForeignKey(q=>q.KoeID);
        builder.HasOne(q=>q.Mitarbeiter).WithMany().HasForeignKey(q=>q.MitArbID);
        builder.HasOne(q=>q.Zusatzkostentraeger).WithMany().HasForeignKey(q=>q.ZktrID);
        builder.HasOne(q=>q.Vertreter).WithMany().HasForeignKey(q=>q.VertrID);
        // The serial-number link uses VaterSNID only; the VaterSNIDMehrfach text column plays no
        // part in it.
        builder.HasOne(q=>q.Seriennummern_VaterSNID).WithMany().HasForeignKey(q=>q.VaterSNID);
        builder.HasOne(q=>q.Masseinheiten_AufBewTeuZuMassID).WithMany().HasForeignKey(q=>q.AufBewTeuZuMassID);
        builder.HasOne(q=>q.DokumenteGruppen).WithMany().HasForeignKey(q=>q.DokGruppeID);
        builder.HasOne(q=>q.KundenZusatzAdressen_LiefKZusAdrid).WithMany().HasForeignKey(q=>q.LiefKZusAdrid);
        // The TeuZu2 and TeuZu3 unit links follow the same pattern as the TeuZu link above, each
        // tied to its own AufBew-prefixed key property.
        builder.HasOne(q=>q.Masseinheiten_AufBewTeuZu2MassID).WithMany().HasForeignKey(q=>q.AufBewTeuZu2MassID);
        builder.HasOne(q=>q.Masseinheiten_AufBewTeuZu3MassID).WithMany().HasForeignKey(q=>q.AufBewTeuZu3MassID);
        builder.HasOne(q=>q.Kunden_KonfigurationSNKunID).WithMany().HasForeignKey(q=>q.KonfigurationSNKunID);
        builder.HasOne(q=>q.Vertreter_VertrID2).WithMany().HasForeignKey(q=>q.VertrID2);
        builder.HasOne(q=>q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(q=>q.HauptMatrixArtID);
        builder.HasOne(q=>q.Adressen_LieferungAdrID).WithMany().HasForeignKey(q=>q.LieferungAdrID);
        // SkontoKontoID gets its own link to the Konten_SkontoKontoID navigation, separate from
        // the KontoID link above, so each account column is resolved independently.
        builder.HasOne(q=>q.Konten_SkontoKontoID).WithMany().HasForeignKey(q=>q.SkontoKontoID);

    }
}
