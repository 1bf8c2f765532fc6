/*
 * Maps the AngeboteBewegungenDb entity to the ANGEBOTEBEWEGUNGEN table for Entity Framework Core.
 * It names the table, makes ID the key, and ties each listed property to its column name, store
 * type and length. It then links navigation properties to their foreign-key properties. EF Core
 * runs Configure while it builds the model for a context that applies this configuration, and
 * queries, change tracking and saves all use the names, types and keys recorded here. Most columns
 * carry an AngBew prefix through HasColumnName, while the ID-like columns keep the property's own
 * name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

#nullable disable

/// <summary>
/// The class holds no state and configures exactly one entity type. The model builder calls
/// Configure with a builder already scoped to AngeboteBewegungenDb. Anything not stated here falls
/// back to EF Core conventions, so a property left out of this list is still mapped by its own name
/// and CLR type if the conventions accept it.
/// </summary>
public class AngeboteBewegungenDbConfiguration : IEntityTypeConfiguration<AngeboteBewegungenDb>
{
    /// <summary>
    /// Every call here only records metadata on the builder and nothing touches the database, so
    /// the order of the property lines has no effect on the result. The key set up first uses
    /// HasValueGenerator, so EF Core asks RadixNewIdValueGenerator for a value when an entity is
    /// added with ID still at its CLR default, which is null if ID is a string. Callers may
    /// therefore leave ID empty before Add, and an ID that is already set is kept as it is. The
    /// value is stored in column AngBewID, configured as Char with a maximum length of 14.
    /// </summary>
    public void Configure(EntityTypeBuilder<AngeboteBewegungenDb> builder)
    {
        //table name
        builder.ToTable("ANGEBOTEBEWEGUNGEN");
        //Primary Key
        builder.HasKey(q => q.ID);
        //columns
        builder.Property(q => q.ID).HasColumnName("AngBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // A property without HasColumnName maps to a column with exactly its own name. For
        // example, FirmaID reads column FirmaID, while Position two lines down reads
        // AngBewPosition, so renaming a property like FirmaID also renames the column EF expects.
        // The //Not Null notes are not enforced by this file, because no IsRequired call is made.
        // EF decides requiredness from the property's CLR type and the nullable annotations of the
        // entity class itself. The #nullable disable above only changes warnings inside this file.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);//Not Null
        // AngID is also the foreign key of the Angebote navigation in the relation block at the
        // end. Its CLR type therefore has to stay compatible with the key of the entity it
        // references, or model building fails.
        builder.Property(q => q.AngID).HasColumnType("Char").HasMaxLength(14);//Not Null
        // Properties given only a column name get their store type from the provider's default
        // mapping for their CLR type. Unlike the ID columns, which state Char explicitly, changing
        // the CLR type of a property such as Position changes the column type EF expects.
        builder.Property(q => q.Position).HasColumnName("AngBewPosition");
        builder.Property(q => q.MatrixPosition).HasColumnName("AngBewMatrixPosition");//Not Null
        builder.Property(q => q.Erledigt).HasColumnName("AngBewErledigt");
        builder.Property(q => q.SortierDatum).HasColumnName("AngBewSortierDatum");
        builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        // For Varchar2 columns the maximum length, 20 here, is kept as model metadata. EF Core
        // does not check string lengths before SaveChanges, so an oversized value is rejected only
        // by the database, if at all.
        builder.Property(q => q.Stellplatz).HasColumnName("AngBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStellplatz).HasColumnName("AngBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KunArtikelNummer).HasColumnName("AngBewKunArtikelNummer").HasColumnType("Varchar2").HasMaxLength(30);
        // ZeilenText is limited to 4000 characters as Varchar2, while ZeilenAngebotsText,
        // ZeilenTextGesamt and ZeilenAngTextNoHTML further down are Clob. Copying text from one of
        // those Clob properties into ZeilenText can therefore exceed the limit, but copying the
        // other way cannot.
        builder.Property(q => q.ZeilenText).HasColumnName("AngBewZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.MatrixText).HasColumnName("AngBewMatrixText").HasColumnType("Varchar2").HasMaxLength(500);
        // MassIDVPK1, MassIDVPK2 and MassID each back their own navigation in the relation block.
        // Each of these three quantity groups can therefore reference a different row, and all
        // three keys are tracked independently.
        builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);//Not Null
        builder.Property(q => q.MengeVPK1).HasColumnName("AngBewMengeVPK1");
        builder.Property(q => q.UmrechnungVPK1).HasColumnName("AngBewUmrechnungVPK1");//Not Null
        builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK2).HasColumnName("AngBewMengeVPK2");//Not Null
        builder.Property(q => q.UmrechnungVPK2).HasColumnName("AngBewUmrechnungVPK2");//Not Null
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);//Not Null
        builder.Property(q => q.Menge).HasColumnName("AngBewMenge");
        builder.Property(q => q.MengeGeliefert).HasColumnName("AngBewMengeGeliefert");//Not Null
        builder.Property(q => q.PreisMass).HasColumnName("AngBewPreisMass");
        builder.Property(q => q.PreisEinheit).HasColumnName("AngBewPreisEinheit");//Not Null
        // Many amounts come in OW and HW pairs stored in separate columns. Nothing in this mapping
        // derives one from the other, so code that changes one value of a pair has to set its
        // partner itself.
        builder.Property(q => q.PreisOW).HasColumnName("AngBewPreisOW");
        builder.Property(q => q.PreisHW).HasColumnName("AngBewPreisHW");
        builder.Property(q => q.PreisInklOW).HasColumnName("AngBewPreisInklOW");//Not Null
        builder.Property(q => q.PreisInklHW).HasColumnName("AngBewPreisInklHW");//Not Null
        builder.Property(q => q.PreisEingabeInkl).HasColumnName("AngBewPreisEingabeInkl");
        builder.Property(q => q.GesamtPreisOW).HasColumnName("AngBewGesamtPreisOW");
        builder.Property(q => q.GesamtPreisHW).HasColumnName("AngBewGesamtPreisHW");
        builder.Property(q => q.GesamtPreisInklOW).HasColumnName("AngBewGesamtPreisInklOW");//Not Null
        builder.Property(q => q.GesamtPreisInklHW).HasColumnName("AngBewGesamtPreisInklHW");//Not Null
        builder.Property(q => q.GesamtNettoOW).HasColumnName("AngBewGesamtNettoOW");
        builder.Property(q => q.GesamtNettoHW).HasColumnName("AngBewGesamtNettoHW");
        builder.Property(q => q.PreisIstGesamtpreis).HasColumnName("AngBewPreisIstGesamtpreis");
        // The five numbered discount columns are unrelated plain columns in the model. Adding a
        // sixth needs a property on the entity and a line here. Without the line, the convention
        // would map it to column ZeilenRabatt6 instead of AngBewZeilenRabatt6.
        builder.Property(q => q.ZeilenRabatt1).HasColumnName("AngBewZeilenRabatt1");
        builder.Property(q => q.ZeilenRabatt2).HasColumnName("AngBewZeilenRabatt2");
        builder.Property(q => q.ZeilenRabatt3).HasColumnName("AngBewZeilenRabatt3");
        builder.Property(q => q.ZeilenRabatt4).HasColumnName("AngBewZeilenRabatt4");
        builder.Property(q => q.ZeilenRabatt5).HasColumnName("AngBewZeilenRabatt5");
        builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("AngBewZeilenRabattAbsOW");
        builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("AngBewZeilenRabattAbsHW");
        builder.Property(q => q.WarenRabatt).HasColumnName("AngBewWarenRabatt");
        builder.Property(q => q.LizenzrechteOW).HasColumnName("AngBewLizenzrechteOW");
        builder.Property(q => q.LizenzrechteHW).HasColumnName("AngBewLizenzrechteHW");
        builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftVertrProvID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        // Each date group is split over separate Datum, KW, KWJahr and Tage columns. EF keeps no
        // rule tying these four together, so any agreement between them depends on the code that
        // writes them. The same applies to the Termin group that follows.
        builder.Property(q => q.WunschTerminDatum).HasColumnName("AngBewWunschTerminDatum");
        builder.Property(q => q.WunschTerminKW).HasColumnName("AngBewWunschTerminKW");
        builder.Property(q => q.WunschTerminKWJahr).HasColumnName("AngBewWunschTerminKWJahr");
        builder.Property(q => q.WunschTerminTage).HasColumnName("AngBewWunschTerminTage");
        builder.Property(q => q.TerminDatum).HasColumnName("AngBewTerminDatum");
        builder.Property(q => q.TerminKW).HasColumnName("AngBewTerminKW");
        builder.Property(q => q.TerminKWJahr).HasColumnName("AngBewTerminKWJahr");
        builder.Property(q => q.TerminTage).HasColumnName("AngBewTerminTage");
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProvisionProzent).HasColumnName("AngBewProvisionProzent");
        builder.Property(q => q.ProvisionProzentGV).HasColumnName("AngBewProvisionProzentGV");
        builder.Property(q => q.ProvisionAbsOW).HasColumnName("AngBewProvisionAbsOW");
        builder.Property(q => q.AnzahlKolli).HasColumnName("AngBewAnzahlKolli");
        builder.Property(q => q.GewichtEinheit).HasColumnName("AngBewGewichtEinheit");
        builder.Property(q => q.VolumenEinheit).HasColumnName("AngBewVolumenEinheit");
        builder.Property(q => q.Gewicht).HasColumnName("AngBewGewicht");
        builder.Property(q => q.Volumen).HasColumnName("AngBewVolumen");
        builder.Property(q => q.SummenFeld).HasColumnName("AngBewSummenFeld");
        builder.Property(q => q.Editierbar).HasColumnName("AngBewEditierbar");
        builder.Property(q => q.Drucken).HasColumnName("AngBewDrucken");
        builder.Property(q => q.Uebertragen).HasColumnName("AngBewUebertragen");
        builder.Property(q => q.Bemerkung).HasColumnName("AngBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        // As a concurrency token, the original value of UpdateCnt is added to the WHERE clause of
        // every UPDATE and DELETE EF sends for this row. If another writer changed it meanwhile,
        // zero rows match and SaveChanges throws DbUpdateConcurrencyException. Nothing in this
        // configuration makes EF or the database change UpdateCnt on save.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser have no HasColumnName, so their columns carry the property
        // names. Nothing in this mapping fills them in automatically.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Gliederung1).HasColumnName("AngBewGliederung1");
        builder.Property(q => q.Gliederung2).HasColumnName("AngBewGliederung2");
        builder.Property(q => q.Gliederung3).HasColumnName("AngBewGliederung3");
        builder.Property(q => q.Gliederung1Exp).HasColumnName("AngBewGliederung1Exp");
        builder.Property(q => q.Gliederung2Exp).HasColumnName("AngBewGliederung2Exp");
        builder.Property(q => q.Optionen).HasColumnName("AngBewOptionen");
        builder.Property(q => q.SummeGliederung1).HasColumnName("AngBewSummeGliederung1");
        builder.Property(q => q.SummeGliederung2).HasColumnName("AngBewSummeGliederung2");
        builder.Property(q => q.VarianteGliederung1).HasColumnName("AngBewVarianteGliederung1");
        builder.Property(q => q.VarianteGliederung2).HasColumnName("AngBewVarianteGliederung2");
        builder.Property(q => q.DruckenGliederung).HasColumnName("AngBewDruckenGliederung");
        builder.Property(q => q.Summen).HasColumnName("AngBewSummen");
        builder.Property(q => q.VarianteGliederung3).HasColumnName("AngBewVarianteGliederung3");
        builder.Property(q => q.DruckenPreis).HasColumnName("AngBewDruckenPreis");//Not Null
        builder.Property(q => q.Summieren).HasColumnName("AngBewSummieren");
        builder.Property(q => q.EKPreisOW).HasColumnName("AngBewEKPreisOW");
        builder.Property(q => q.EKPreisHW).HasColumnName("AngBewEKPreisHW");
        builder.Property(q => q.EKPreisSuche).HasColumnName("AngBewEKPreisSuche");
        builder.Property(q => q.EKPreisProzTyp).HasColumnName("AngBewEKPreisProzTyp");
        builder.Property(q => q.EKPreisProzent).HasColumnName("AngBewEKPreisProzent");
        builder.Property(q => q.EKPreisAbsAufOW).HasColumnName("AngBewEKPreisAbsAufOW");
        builder.Property(q => q.EKPreisAnwendung).HasColumnName("AngBewEKPreisAnwendung");
        builder.Property(q => q.EKPreisBemerkung).HasColumnName("AngBewEKPreisBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.SeitenWechsel).HasColumnName("AngBewSeitenWechsel");
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
        // Clob is used for the three long text properties and gives them no 4000-character ceiling
        // like the Varchar2 columns. A Clob column can behave differently from Varchar2 in
        // comparisons and sorting in queries, so filters on these properties should be checked
        // against the database.
        builder.Property(q => q.ZeilenAngebotsText).HasColumnName("AngBewZeilenAngebotsText").HasColumnType("Clob");
        builder.Property(q => q.ZeilenTextGesamt).HasColumnName("AngBewZeilenTextGesamt").HasColumnType("Clob");
        builder.Property(q => q.ListenPreisOW).HasColumnName("AngBewListenPreisOW");
        builder.Property(q => q.ListenPreisHW).HasColumnName("AngBewListenPreisHW");
        builder.Property(q => q.DruckenListenPreis).HasColumnName("AngBewDruckenListenPreis");
        builder.Property(q => q.GewichtTara).HasColumnName("AngBewGewichtTara");
        builder.Property(q => q.ZeilenTextNoHTML).HasColumnName("AngBewZeilenTextNoHTML").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.ZeilenAngTextNoHTML).HasColumnName("AngBewZeilenAngTextNoHTML").HasColumnType("Clob");
        builder.Property(q => q.ProvisionsListe).HasColumnName("AngBewProvisionsListe");
        builder.Property(q => q.LagerMenge).HasColumnName("AngBewLagerMenge");
        builder.Property(q => q.PreisEbene).HasColumnName("AngBewPreisEbene");
        builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerArbPosition).HasColumnName("AngBewVerArbPosition");//Not Null
        builder.Property(q => q.DruckenGrafik).HasColumnName("AngBewDruckenGrafik");
        builder.Property(q => q.ImportPosition).HasColumnName("AngBewImportPosition");
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        // Option1 to Option5 continue as Option6 to Option10 further down, along with matching
        // NumOption, StrOption and DatumOption series. Each index therefore has four separately
        // mapped columns, and every series follows the AngBew-prefix naming.
        builder.Property(q => q.Option1).HasColumnName("AngBewOption1");
        builder.Property(q => q.Option2).HasColumnName("AngBewOption2");
        builder.Property(q => q.Option3).HasColumnName("AngBewOption3");
        builder.Property(q => q.Option4).HasColumnName("AngBewOption4");
        builder.Property(q => q.Option5).HasColumnName("AngBewOption5");
        builder.Property(q => q.NumOption1).HasColumnName("AngBewNumOption1");
        builder.Property(q => q.NumOption2).HasColumnName("AngBewNumOption2");
        builder.Property(q => q.NumOption3).HasColumnName("AngBewNumOption3");
        builder.Property(q => q.NumOption4).HasColumnName("AngBewNumOption4");
        builder.Property(q => q.NumOption5).HasColumnName("AngBewNumOption5");
        // The five StrOption columns share one Varchar2 limit of 500. The later StrOption6 to
        // StrOption10 use the same limit.
        builder.Property(q => q.StrOption1).HasColumnName("AngBewStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption2).HasColumnName("AngBewStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption3).HasColumnName("AngBewStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption4).HasColumnName("AngBewStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption5).HasColumnName("AngBewStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.DokZustandStatus).HasColumnName("AngBewDokZustandStatus");
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Zuschlag1).HasColumnName("AngBewZuschlag1");
        builder.Property(q => q.Zuschlag2).HasColumnName("AngBewZuschlag2");
        builder.Property(q => q.Zuschlag1OW).HasColumnName("AngBewZuschlag1OW");
        builder.Property(q => q.Zuschlag2OW).HasColumnName("AngBewZuschlag2OW");
        builder.Property(q => q.Zuschlag1HW).HasColumnName("AngBewZuschlag1HW");
        builder.Property(q => q.Zuschlag2HW).HasColumnName("AngBewZuschlag2HW");
        builder.Property(q => q.StdEKPreisOW).HasColumnName("AngBewStdEKPreisOW");
        builder.Property(q => q.StdEKPreisHW).HasColumnName("AngBewStdEKPreisHW");
        // VaterSNID is the foreign key of the Seriennummern_VaterSNID navigation.
        // VaterSNIDMehrfach and VaterSNZeilenverknuepfung further down are plain 4000-character
        // text columns with no navigation. EF will not resolve or validate anything stored in
        // those two.
        builder.Property(q => q.VaterSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerpackArt).HasColumnName("AngBewVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.PreisGruppeKlaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuBasEinzelPreisHW).HasColumnName("AngBewTeuZuBasEinzelPreisHW");
        builder.Property(q => q.TeuZuBasEinzelPreisOW).HasColumnName("AngBewTeuZuBasEinzelPreisOW");
        builder.Property(q => q.TeuZuBasGesamtPreisHW).HasColumnName("AngBewTeuZuBasGesamtPreisHW");
        builder.Property(q => q.TeuZuBasGesamtPreisOW).HasColumnName("AngBewTeuZuBasGesamtPreisOW");
        builder.Property(q => q.TeuZuDiffGesamtHW).HasColumnName("AngBewTeuZuDiffGesamtHW");
        builder.Property(q => q.TeuZuDiffGesamtOW).HasColumnName("AngBewTeuZuDiffGesamtOW");
        builder.Property(q => q.TeuZuEinzelGewicht).HasColumnName("AngBewTeuZuEinzelGewicht");
        builder.Property(q => q.TeuZuEinzelPreisHW).HasColumnName("AngBewTeuZuEinzelPreisHW");
        builder.Property(q => q.TeuZuEinzelPreisOW).HasColumnName("AngBewTeuZuEinzelPreisOW");
        builder.Property(q => q.TeuZuGesamtGewicht).HasColumnName("AngBewTeuZuGesamtGewicht");
        builder.Property(q => q.TeuZuGesamtPreisHW).HasColumnName("AngBewTeuZuGesamtPreisHW");
        builder.Property(q => q.TeuZuGesamtPreisOW).HasColumnName("AngBewTeuZuGesamtPreisOW");
        builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("AngBewTeuZuGewichtEinheit");
        // The property name already carries the AngBew prefix, so without HasColumnName its column
        // is AngBewTeuZuMassID. This matches the prefixed style of the neighbouring columns. It is
        // also the foreign key of the Masseinheiten_AngBewTeuZuMassID navigation.
        builder.Property(q => q.AngBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("AngBewTeuZuMengenEinheit");
        // TeuZuID, and TeuZuID2 and TeuZuID3 further down, are plain Char columns with no
        // navigation configured. Queries must join them by hand if the referenced rows are needed.
        builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GratiswareRelationID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SummenArt).HasColumnName("AngBewSummenArt");
        builder.Property(q => q.SummenAufschlag).HasColumnName("AngBewSummenAufschlag");
        builder.Property(q => q.PreisGrpRabatt1).HasColumnName("AngBewPreisGrpRabatt1");
        builder.Property(q => q.PreisGrpRabatt2).HasColumnName("AngBewPreisGrpRabatt2");
        builder.Property(q => q.PreisGrpRabatt3).HasColumnName("AngBewPreisGrpRabatt3");
        builder.Property(q => q.HerkunftPreisGrpRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktIDPreisGrpRabatt).HasColumnType("Char").HasMaxLength(14);
        // DatumOption1 to DatumOption5 map by column name only, so their store type follows their
        // CLR type. DatumOption6 to DatumOption10 further down repeat this pattern.
        builder.Property(q => q.DatumOption1).HasColumnName("AngBewDatumOption1");
        builder.Property(q => q.DatumOption2).HasColumnName("AngBewDatumOption2");
        builder.Property(q => q.DatumOption3).HasColumnName("AngBewDatumOption3");
        builder.Property(q => q.DatumOption4).HasColumnName("AngBewDatumOption4");
        builder.Property(q => q.DatumOption5).HasColumnName("AngBewDatumOption5");
        builder.Property(q => q.AbgrenzDatumVon).HasColumnName("AngBewAbgrenzDatumVon");
        builder.Property(q => q.AbgrenzDatumBis).HasColumnName("AngBewAbgrenzDatumBis");
        builder.Property(q => q.TeuZuNotMengenEinheit).HasColumnName("AngBewTeuZuNotMengenEinheit");
        builder.Property(q => q.TeuZuNotPreisHW).HasColumnName("AngBewTeuZuNotPreisHW");
        // FKID is one of the few ID-style properties given a prefixed column name, AngBewFKID.
        // Queries and raw SQL must use that name rather than FKID. No navigation uses it as a
        // foreign key here.
        builder.Property(q => q.FKID).HasColumnName("AngBewFKID").HasColumnType("Char").HasMaxLength(14); //Not Null
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Gliederung).HasColumnName("AngBewGliederung").HasColumnType("Varchar2").HasMaxLength(100);
        // The TeuZu2 block repeats the first TeuZu set column for column under a TeuZu2 prefix,
        // and the TeuZu3 block below does the same. A new field added to one set needs matching
        // lines in the other two to keep the three sets parallel.
        builder.Property(q => q.TeuZu2BasEinzelPreisHW).HasColumnName("AngBewTeuZu2BasEinzelPreisHW");
        builder.Property(q => q.TeuZu2BasEinzelPreisOW).HasColumnName("AngBewTeuZu2BasEinzelPreisOW");
        builder.Property(q => q.TeuZu2BasGesamtPreisHW).HasColumnName("AngBewTeuZu2BasGesamtPreisHW");
        builder.Property(q => q.TeuZu2BasGesamtPreisOW).HasColumnName("AngBewTeuZu2BasGesamtPreisOW");
        builder.Property(q => q.TeuZu2DiffGesamtHW).HasColumnName("AngBewTeuZu2DiffGesamtHW");
        builder.Property(q => q.TeuZu2DiffGesamtOW).HasColumnName("AngBewTeuZu2DiffGesamtOW");
        builder.Property(q => q.TeuZu2EinzelGewicht).HasColumnName("AngBewTeuZu2EinzelGewicht");
        builder.Property(q => q.TeuZu2EinzelPreisHW).HasColumnName("AngBewTeuZu2EinzelPreisHW");
        builder.Property(q => q.TeuZu2EinzelPreisOW).HasColumnName("AngBewTeuZu2EinzelPreisOW");
        builder.Property(q => q.TeuZu2GesamtGewicht).HasColumnName("AngBewTeuZu2GesamtGewicht");
        builder.Property(q => q.TeuZu2GesamtPreisHW).HasColumnName("AngBewTeuZu2GesamtPreisHW");
        builder.Property(q => q.TeuZu2GesamtPreisOW).HasColumnName("AngBewTeuZu2GesamtPreisOW");
        builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("AngBewTeuZu2GewichtEinheit");
        builder.Property(q => q.AngBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("AngBewTeuZu2MengenEinheit");
        builder.Property(q => q.TeuZu2NotMengenEinheit).HasColumnName("AngBewTeuZu2NotMengenEinheit");
        builder.Property(q => q.TeuZu2NotPreisHW).HasColumnName("AngBewTeuZu2NotPreisHW");
        // The TeuZu3 set ends with AngBewTeuZu3MassID, which, like the other two sets, also backs
        // its own navigation in the relation block.
        builder.Property(q => q.TeuZu3BasEinzelPreisHW).HasColumnName("AngBewTeuZu3BasEinzelPreisHW");
        builder.Property(q => q.TeuZu3BasEinzelPreisOW).HasColumnName("AngBewTeuZu3BasEinzelPreisOW");
        builder.Property(q => q.TeuZu3BasGesamtPreisHW).HasColumnName("AngBewTeuZu3BasGesamtPreisHW");
        builder.Property(q => q.TeuZu3BasGesamtPreisOW).HasColumnName("AngBewTeuZu3BasGesamtPreisOW");
        builder.Property(q => q.TeuZu3DiffGesamtHW).HasColumnName("AngBewTeuZu3DiffGesamtHW");
        builder.Property(q => q.TeuZu3DiffGesamtOW).HasColumnName("AngBewTeuZu3DiffGesamtOW");
        builder.Property(q => q.TeuZu3EinzelGewicht).HasColumnName("AngBewTeuZu3EinzelGewicht");
        builder.Property(q => q.TeuZu3EinzelPreisHW).HasColumnName("AngBewTeuZu3EinzelPreisHW");
        builder.Property(q => q.TeuZu3EinzelPreisOW).HasColumnName("AngBewTeuZu3EinzelPreisOW");
        builder.Property(q => q.TeuZu3GesamtGewicht).HasColumnName("AngBewTeuZu3GesamtGewicht");
        builder.Property(q => q.TeuZu3GesamtPreisHW).HasColumnName("AngBewTeuZu3GesamtPreisHW");
        builder.Property(q => q.TeuZu3GesamtPreisOW).HasColumnName("AngBewTeuZu3GesamtPreisOW");
        builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("AngBewTeuZu3GewichtEinheit");
        builder.Property(q => q.AngBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("AngBewTeuZu3MengenEinheit");
        builder.Property(q => q.TeuZu3NotMengenEinheit).HasColumnName("AngBewTeuZu3NotMengenEinheit");
        builder.Property(q => q.TeuZu3NotPreisHW).HasColumnName("AngBewTeuZu3NotPreisHW");
        builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SummenZeile).HasColumnName("AngBewSummenZeile");
        builder.Property(q => q.KonfigurationSNKunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProvisionAbsOW2).HasColumnName("AngBewProvisionAbsOW2");
        builder.Property(q => q.ProvisionProzent2).HasColumnName("AngBewProvisionProzent2");
        builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftVertrProvID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Laenge).HasColumnName("AngBewLaenge");
        builder.Property(q => q.Breite).HasColumnName("AngBewBreite");
        builder.Property(q => q.LiefKZusAdrid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GruppierungsID).HasColumnType("Char").HasMaxLength(14);
        // GruppierungsTyp and GruppierungLieferung are marked Not Null but, as everywhere in this
        // file, requiredness comes from the entity's property types rather than from this note.
        // GruppierungLieferung is variable text of up to 50 characters.
        builder.Property(q => q.GruppierungsTyp).HasColumnName("AngBewGruppierungsTyp");//Not Null
        builder.Property(q => q.GruppierungLieferung).HasColumnName("AngBewGruppierungLieferung").HasColumnType("Varchar2").HasMaxLength(50);//Not Null
        builder.Property(q => q.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LieferungAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HinweisVerpackung).HasColumnName("AngBewHinweisVerpackung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.SkontoKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TonerEingebaut).HasColumnName("AngBewTonerEingebaut");
        // Option6 to Option10 extend the first five Option columns with the same AngBew naming.
        // Their order in this method has no effect on the model.
        builder.Property(q => q.Option6).HasColumnName("AngBewOption6");
        builder.Property(q => q.Option7).HasColumnName("AngBewOption7");
        builder.Property(q => q.Option8).HasColumnName("AngBewOption8");
        builder.Property(q => q.Option9).HasColumnName("AngBewOption9");
        builder.Property(q => q.Option10).HasColumnName("AngBewOption10");
        builder.Property(q => q.NumOption6).HasColumnName("AngBewNumOption6");
        builder.Property(q => q.NumOption7).HasColumnName("AngBewNumOption7");
        builder.Property(q => q.NumOption8).HasColumnName("AngBewNumOption8");
        builder.Property(q => q.NumOption9).HasColumnName("AngBewNumOption9");
        builder.Property(q => q.NumOption10).HasColumnName("AngBewNumOption10");
        builder.Property(q => q.StrOption6).HasColumnName("AngBewStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption7).HasColumnName("AngBewStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption8).HasColumnName("AngBewStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption9).HasColumnName("AngBewStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption10).HasColumnName("AngBewStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.DatumOption6).HasColumnName("AngBewDatumOption6");
        builder.Property(q => q.DatumOption7).HasColumnName("AngBewDatumOption7");
        builder.Property(q => q.DatumOption8).HasColumnName("AngBewDatumOption8");
        builder.Property(q => q.DatumOption9).HasColumnName("AngBewDatumOption9");
        builder.Property(q => q.DatumOption10).HasColumnName("AngBewDatumOption10");
        builder.Property(q => q.PSPDetKalkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Montagepreise).HasColumnName("AngBewMontagepreise");
        // These two text columns keep the property names as column names. Their 4000-character
        // limit is the same as the other long Varchar2 columns.
        builder.Property(q => q.VaterSNIDMehrfach).HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.VaterSNZeilenverknuepfung).HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.PreisZuschlag1OW).HasColumnName("AngBewPreisZuschlag1OW");
        builder.Property(q => q.PreisZuschlag2OW).HasColumnName("AngBewPreisZuschlag2OW");
        builder.Property(q => q.PreisZuschlag3OW).HasColumnName("AngBewPreisZuschlag3OW");
        builder.Property(q => q.PreisZuschlag1HW).HasColumnName("AngBewPreisZuschlag1HW");
        builder.Property(q => q.PreisZuschlag2HW).HasColumnName("AngBewPreisZuschlag2HW");
        builder.Property(q => q.PreisZuschlag3HW).HasColumnName("AngBewPreisZuschlag3HW");
        builder.Property(q => q.LiefProvisionOW).HasColumnName("AngBewLiefProvisionOW");
        builder.Property(q => q.LiefProvisionHW).HasColumnName("AngBewLiefProvisionHW");
        builder.Property(q => q.Satztyp).HasColumnName("AngBewSatztyp");
        builder.Property(q => q.LiefProvisionProz).HasColumnName("AngBewLiefProvisionProz");
        builder.Property(q => q.ArtItScopePuID).HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.ArtiTScopeDeeplink).HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnfID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnfBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnfStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ManuelleSummenZeile).HasColumnName("AngBewManuelleSummenZeile");
        // AppInfo is a free Varchar2 column of up to 4000 characters with the usual AngBew prefix.
        // EF stores it as text only and imposes no structure on its content.
        builder.Property(q => q.AppInfo).HasColumnName("AngBewAppInfo").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.LieferungKomplett).HasColumnName("AngBewLieferungKomplett");
        // COPMapID has only a column name, so its store type follows its CLR type. COPUrl is
        // Varchar2 with a limit of 200 characters.
        builder.Property(q => q.COPMapID).HasColumnName("AngBewCOPMapID");
        builder.Property(q => q.COPUrl).HasColumnName("AngBewCOPUrl").HasColumnType("Varchar2").HasMaxLength(200);
        // SonderPrBewIDEK and SonderPrBewIDVK are Char ID columns without navigations. EF leaves
        // them as plain values that nothing in this model checks.
        builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);
        // Unlike the Char ID columns, ExternalApiArtID is variable-length Varchar2 of up to 100
        // characters, so it can hold identifiers of any length up to that limit.
        builder.Property(q => q.ExternalApiArtID).HasColumnType("Varchar2").HasMaxLength(100);

        //Relationen
        builder.HasOne(q => q.Angebote).WithMany().HasForeignKey(q => q.AngID);
        // Each HasOne/WithMany pair, including the Angebote one just above, declares a one-to-many
        // relationship whose principal has no collection navigation back. To add one later, pass
        // its lambda to WithMany here, or EF may discover it as a second, separate relationship. A
        // relationship is optional when its foreign-key property is nullable, and then the default
        // delete behavior is ClientSetNull. For a non-nullable key it is Cascade.
        builder.HasOne(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // Six navigations, all with names starting with Masseinheiten, point through different
        // foreign keys. Because each is paired with its key explicitly, EF does not have to guess
        // which key belongs to which navigation. Leaving one out can make that navigation
        // ambiguous when the model is built.
        builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
        builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
        builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        // Konten is linked here through KontoID and again as Konten_SkontoKontoID through
        // SkontoKontoID. The two navigations can reference different rows and load independently.
        builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
        builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne(q => q.Zusatzkostentraeger).WithMany().HasForeignKey(q => q.ZktrID);
        // Vertreter and Vertreter_VertrID2 mirror the two commission groups: VertrID here and
        // VertrID2 with ProvisionProzent2 above. Each navigation follows its own key.
        builder.HasOne(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
        builder.HasOne(q => q.Seriennummern_VaterSNID).WithMany().HasForeignKey(q => q.VaterSNID);
        builder.HasOne(q => q.Masseinheiten_AngBewTeuZuMassID).WithMany().HasForeignKey(q => q.AngBewTeuZuMassID);
        builder.HasOne(q => q.Masseinheiten_AngBewTeuZu2MassID).WithMany().HasForeignKey(q => q.AngBewTeuZu2MassID);
        builder.HasOne(q => q.Masseinheiten_AngBewTeuZu3MassID).WithMany().HasForeignKey(q => q.AngBewTeuZu3MassID);
        // This navigation uses KonfigurationSNKunID as its key. It is filled only when a query
        // includes it or another loading mechanism is enabled, as with every navigation in this
        // block.
        builder.HasOne(q => q.Kunden_KonfigurationSNKunID).WithMany().HasForeignKey(q => q.KonfigurationSNKunID);
        builder.HasOne(q => q.Vertreter_VertrID2).WithMany().HasForeignKey(q => q.VertrID2);
        builder.HasOne(q => q.KundenZusatzAdressen_LiefKZusAdrid).WithMany().HasForeignKey(q => q.LiefKZusAdrid);
        builder.HasOne(q => q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(q => q.HauptMatrixArtID);
        builder.HasOne(q => q.Adressen_LieferungAdrID).WithMany().HasForeignKey(q => q.LieferungAdrID);
        // SkontoKontoID closes the relation list. Any further foreign-key property that needs a
        // navigation must be added in this block in the same HasOne/WithMany/HasForeignKey form.
        builder.HasOne(q => q.Konten_SkontoKontoID).WithMany().HasForeignKey(q => q.SkontoKontoID);
    }
}
