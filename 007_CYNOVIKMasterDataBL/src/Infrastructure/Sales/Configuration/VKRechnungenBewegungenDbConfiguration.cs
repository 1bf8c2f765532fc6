/*
 * Maps the entity VKRechnungenBewegungenDb onto the VKRECHNUNGENBEWEGUNGEN table for EF Core.
 * Configure first sets the table and key, then gives each property its column name, store type and
 * length, and finally declares the many-to-one relationships that turn some of the ID columns into
 * navigations. The key ID gets its value from RadixNewIdValueGenerator when a new row is added,
 * and UpdateCnt acts as the optimistic concurrency check on updates and deletes. ID-style values
 * use fixed-width Char columns and free text uses Varchar2, which ties the mapping to a database
 * that knows Varchar2, such as Oracle.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Implements IEntityTypeConfiguration, so it holds no state and does nothing until EF Core applies
/// it while building the model for a context that registers it. Everything it sets ends up in the
/// model that EF Core builds for that context, which by default is cached per context type. A
/// change here therefore shows up only in a newly built model, and it must match the real table,
/// because a query reads columns by the names given here.
/// </summary>
public class VKRechnungenBewegungenDbConfiguration : IEntityTypeConfiguration<VKRechnungenBewegungenDb>
{
    /// <summary>
    /// Each call on builder adds to one model description. Calls on different properties are
    /// independent of each other, while a second call on the same property or relationship
    /// overrides the first. The relationship block at the end uses foreign-key properties that are
    /// also mapped above it, so their column names and types come from those earlier calls.
    /// </summary>
    public void Configure(EntityTypeBuilder<VKRechnungenBewegungenDb> builder)
    {
        // Without ToTable, EF Core would take the table name from the DbSet property or the class
        // name. Here the upper-case name is given exactly as the database knows it.
        builder.ToTable("VKRECHNUNGENBEWEGUNGEN");
        // ID is the single-column primary key. EF Core uses it for identity resolution in the
        // change tracker, for Find, and as the target of any foreign key elsewhere that points at
        // this entity without naming another principal key.
        builder.HasKey(q => q.ID);

        // The property ID is stored in the column VKRecBewID rather than a column named ID. When
        // an entity is added and ID still holds its CLR default, EF Core calls
        // RadixNewIdValueGenerator to fill it. A key set by the caller before Add is kept as it
        // is. Char is fixed-width, so a key shorter than 14 characters is padded with spaces by
        // the database.
        builder.Property(q => q.ID).HasColumnName("VKRecBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is only three characters wide, unlike the 14 of the other ID columns. Under SQL
        // CHAR rules, a two-character value written here reads back as that value plus one
        // trailing space.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // This property has no HasColumnName, so EF Core takes the column name from the property
        // name. That holds for every property below that sets only a type and length. VKRecID is
        // also the foreign key of the VKRechnungen relationship. For example, a 10-character value
        // is stored padded to 14 characters, and that padded value is what joins compare against.
        builder.Property(q => q.VKRecID).HasColumnType("Char").HasMaxLength(14);
        // No column type is set here, so the store type is whatever the provider maps by default
        // for the property's CLR type. That applies to every numeric, date and flag column below
        // that gets only a name.
        builder.Property(q => q.Position).HasColumnName("VKRecBewPosition");
        builder.Property(q => q.MatrixPosition).HasColumnName("VKRecBewMatrixPosition");
        // Several ID columns in this run (VKLfsBewID, AufID, AufBewID, ArtID) become foreign keys
        // in the relationship block, while LadelisteBewID, LagerBewID, DepotID and GegenDepotID
        // get no relationship in this configuration. Those stay plain values that are read and
        // written without any navigation.
        builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LadelisteBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        // Varchar2 does not pad, so values come back exactly as written. The database rejects a
        // value over 20 characters at save time, because EF Core does not truncate text to
        // HasMaxLength.
        builder.Property(q => q.Stellplatz).HasColumnName("VKRecBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStellplatz).HasColumnName("VKRecBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        // ArtID is wired to the Artikel navigation below. ArtMatrixID and StuID stay plain columns
        // here.
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KunArtikelNummer).HasColumnName("VKRecBewKunArtikelNummer").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(q => q.LiefArtikelNummer).HasColumnName("VKRecBewLiefArtikelNummer").HasColumnType("Varchar2").HasMaxLength(30);
        // 4000 is the usual Varchar2 upper bound under Oracle's default settings, and the same
        // limit applies to ZeilenTextNoHTML, AppInfo, VaterSNIDMehrfach, SMVERTRAGIDSNSTATISTIK
        // and StrOption6 to StrOption10. Longer text fails when SaveChanges runs rather than when
        // the property is assigned.
        builder.Property(q => q.ZeilenText).HasColumnName("VKRecBewZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.MatrixText).HasColumnName("VKRecBewMatrixText").HasColumnType("Varchar2").HasMaxLength(500);
        // MassIDVPK1, MassIDVPK2 and MassID each get their own relationship below. Each therefore
        // loads through its own navigation, even when two of them hold the same value.
        builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK1).HasColumnName("VKRecBewMengeVPK1");
        builder.Property(q => q.LagerMengeVPK1).HasColumnName("VKRecBewLagerMengeVPK1");
        builder.Property(q => q.UmrechnungVPK1).HasColumnName("VKRecBewUmrechnungVPK1");
        builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK2).HasColumnName("VKRecBewMengeVPK2");
        builder.Property(q => q.LagerMengeVPK2).HasColumnName("VKRecBewLagerMengeVPK2");
        builder.Property(q => q.UmrechnungVPK2).HasColumnName("VKRecBewUmrechnungVPK2");
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Menge).HasColumnName("VKRecBewMenge");
        builder.Property(q => q.LagerMenge).HasColumnName("VKRecBewLagerMenge");
        builder.Property(q => q.PreisMass).HasColumnName("VKRecBewPreisMass");
        builder.Property(q => q.PreisEinheit).HasColumnName("VKRecBewPreisEinheit");
        // Price and amount columns come in OW and HW pairs, and each pair is stored as two
        // independent columns. No HasPrecision is set, so precision and scale follow the
        // provider's default mapping for the CLR type. Adding HasPrecision later would change the
        // column type the model expects.
        builder.Property(q => q.PreisOW).HasColumnName("VKRecBewPreisOW");
        builder.Property(q => q.PreisHW).HasColumnName("VKRecBewPreisHW");
        builder.Property(q => q.PreisInklOW).HasColumnName("VKRecBewPreisInklOW");
        builder.Property(q => q.PreisInklHW).HasColumnName("VKRecBewPreisInklHW");
        builder.Property(q => q.PreisEingabeInkl).HasColumnName("VKRecBewPreisEingabeInkl");
        builder.Property(q => q.GesamtPreisOW).HasColumnName("VKRecBewGesamtPreisOW");
        builder.Property(q => q.GesamtPreisHW).HasColumnName("VKRecBewGesamtPreisHW");
        builder.Property(q => q.GesamtPreisInklOW).HasColumnName("VKRecBewGesamtPreisInklOW");
        builder.Property(q => q.GesamtPreisInklHW).HasColumnName("VKRecBewGesamtPreisInklHW");
        builder.Property(q => q.GesamtNettoOW).HasColumnName("VKRecBewGesamtNettoOW");
        builder.Property(q => q.GesamtNettoHW).HasColumnName("VKRecBewGesamtNettoHW");
        builder.Property(q => q.PreisIstGesamtpreis).HasColumnName("VKRecBewPreisIstGesamtpreis");
        // The five line discounts are separate columns rather than a collection. Code that handles
        // them has to address each of ZeilenRabatt1 to ZeilenRabatt5 by name.
        builder.Property(q => q.ZeilenRabatt1).HasColumnName("VKRecBewZeilenRabatt1");
        builder.Property(q => q.ZeilenRabatt2).HasColumnName("VKRecBewZeilenRabatt2");
        builder.Property(q => q.ZeilenRabatt3).HasColumnName("VKRecBewZeilenRabatt3");
        builder.Property(q => q.ZeilenRabatt4).HasColumnName("VKRecBewZeilenRabatt4");
        builder.Property(q => q.ZeilenRabatt5).HasColumnName("VKRecBewZeilenRabatt5");
        builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("VKRecBewZeilenRabattAbsOW");
        builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("VKRecBewZeilenRabattAbsHW");
        builder.Property(q => q.WarenRabatt).HasColumnName("VKRecBewWarenRabatt");
        builder.Property(q => q.LizenzrechteOW).HasColumnName("VKRecBewLizenzrechteOW");
        builder.Property(q => q.LizenzrechteHW).HasColumnName("VKRecBewLizenzrechteHW");
        // MwStID and KontoID are wired to MwStKodes and Konten below. HerkunftPreisID,
        // HerkunftRabattID and PreisAktID remain plain ID columns in this configuration.
        builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProvisionProzent).HasColumnName("VKRecBewProvisionProzent");
        builder.Property(q => q.ProvisionAbsOW).HasColumnName("VKRecBewProvisionAbsOW");
        builder.Property(q => q.AnzahlKolli).HasColumnName("VKRecBewAnzahlKolli");
        builder.Property(q => q.GewichtEinheit).HasColumnName("VKRecBewGewichtEinheit");
        builder.Property(q => q.VolumenEinheit).HasColumnName("VKRecBewVolumenEinheit");
        builder.Property(q => q.Gewicht).HasColumnName("VKRecBewGewicht");
        builder.Property(q => q.Volumen).HasColumnName("VKRecBewVolumen");
        builder.Property(q => q.SummenFeld).HasColumnName("VKRecBewSummenFeld");
        builder.Property(q => q.Editierbar).HasColumnName("VKRecBewEditierbar");
        builder.Property(q => q.Drucken).HasColumnName("VKRecBewDrucken");
        builder.Property(q => q.Bemerkung).HasColumnName("VKRecBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        // IsConcurrencyToken makes EF Core put the original UpdateCnt value into the WHERE clause
        // of each UPDATE and DELETE for this row. If another writer changed the row first, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. EF Core does not change
        // UpdateCnt itself, so the check catches a later conflict only if the value is changed on
        // each write.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser have the same Char(14) width as the ID columns, but no
        // relationship is configured for them here.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SummenPosition).HasColumnName("VKRecBewSummenPosition");
        builder.Property(q => q.Summe).HasColumnName("VKRecBewSumme");
        builder.Property(q => q.HerkunftVertrProvID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProvisionProzentGV).HasColumnName("VKRecBewProvisionProzentGV");
        builder.Property(q => q.Gliederung1).HasColumnName("VKRecBewGliederung1");
        builder.Property(q => q.Gliederung2).HasColumnName("VKRecBewGliederung2");
        builder.Property(q => q.Gliederung3).HasColumnName("VKRecBewGliederung3");
        builder.Property(q => q.EKPreisOW).HasColumnName("VKRecBewEKPreisOW");
        builder.Property(q => q.EKPreisHW).HasColumnName("VKRecBewEKPreisHW");
        builder.Property(q => q.EKPreisSuche).HasColumnName("VKRecBewEKPreisSuche");
        builder.Property(q => q.EKPreisProzTyp).HasColumnName("VKRecBewEKPreisProzTyp");
        builder.Property(q => q.EKPreisProzent).HasColumnName("VKRecBewEKPreisProzent");
        builder.Property(q => q.EKPreisAbsAufOW).HasColumnName("VKRecBewEKPreisAbsAufOW");
        builder.Property(q => q.EKPreisAnwendung).HasColumnName("VKRecBewEKPreisAnwendung");
        builder.Property(q => q.EKPreisBemerkung).HasColumnName("VKRecBewEKPreisBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.DruckenGliederung).HasColumnName("VKRecBewDruckenGliederung");
        builder.Property(q => q.DruckenPreis).HasColumnName("VKRecBewDruckenPreis");
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GewichtTara).HasColumnName("VKRecBewGewichtTara");
        builder.Property(q => q.ZeilenTextNoHTML).HasColumnName("VKRecBewZeilenTextNoHTML").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.ProvisionsListe).HasColumnName("VKRecBewProvisionsListe");
        builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisEbene).HasColumnName("VKRecBewPreisEbene");
        builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerArbPosition).HasColumnName("VKRecBewVerArbPosition");
        builder.Property(q => q.ImportPosition).HasColumnName("VKRecBewImportPosition");
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KommStatus).HasColumnName("VKRecBewKommStatus");
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        // Option1 to Option5 continue as Option6 to Option10 further down, with matching
        // NumOption, StrOption and DatumOption sets. Each slot is a fixed column with no shared
        // structure.
        builder.Property(q => q.Option1).HasColumnName("VKRecBewOption1");
        builder.Property(q => q.Option2).HasColumnName("VKRecBewOption2");
        builder.Property(q => q.Option3).HasColumnName("VKRecBewOption3");
        builder.Property(q => q.Option4).HasColumnName("VKRecBewOption4");
        builder.Property(q => q.Option5).HasColumnName("VKRecBewOption5");
        builder.Property(q => q.NumOption1).HasColumnName("VKRecBewNumOption1");
        builder.Property(q => q.NumOption2).HasColumnName("VKRecBewNumOption2");
        builder.Property(q => q.NumOption3).HasColumnName("VKRecBewNumOption3");
        builder.Property(q => q.NumOption4).HasColumnName("VKRecBewNumOption4");
        builder.Property(q => q.NumOption5).HasColumnName("VKRecBewNumOption5");
        // StrOption1 to StrOption5 allow 500 characters, whereas StrOption6 to StrOption10 allow
        // 4000. For example, a 600-character value fits StrOption6 but makes a save into
        // StrOption1 fail.
        builder.Property(q => q.StrOption1).HasColumnName("VKRecBewStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption2).HasColumnName("VKRecBewStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption3).HasColumnName("VKRecBewStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption4).HasColumnName("VKRecBewStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption5).HasColumnName("VKRecBewStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.Status).HasColumnName("VKRecBewStatus");
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SMVertrBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Zuschlag1).HasColumnName("VKRecBewZuschlag1");
        builder.Property(q => q.Zuschlag2).HasColumnName("VKRecBewZuschlag2");
        builder.Property(q => q.Zuschlag1OW).HasColumnName("VKRecBewZuschlag1OW");
        builder.Property(q => q.Zuschlag2OW).HasColumnName("VKRecBewZuschlag2OW");
        builder.Property(q => q.Zuschlag1HW).HasColumnName("VKRecBewZuschlag1HW");
        builder.Property(q => q.Zuschlag2HW).HasColumnName("VKRecBewZuschlag2HW");
        builder.Property(q => q.SMVertrZTID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StdEKPreisOW).HasColumnName("VKRecBewStdEKPreisOW");
        builder.Property(q => q.StdEKPreisHW).HasColumnName("VKRecBewStdEKPreisHW");
        builder.Property(q => q.VaterSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LagerBetrOW).HasColumnName("VKRecBewLagerBetrOW");
        builder.Property(q => q.LagerBetrHW).HasColumnName("VKRecBewLagerBetrHW");
        builder.Property(q => q.RAufID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.RAufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VerpackArt).HasColumnName("VKRecBewVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("VKRecBewTeuZuMengenEinheit");
        // The property name already carries the VKRecBew prefix and there is no HasColumnName, so
        // the column is also named VKRecBewTeuZuMassID. Renaming this property, or
        // VKRecBewTeuZu2MassID, VKRecBewTeuZu3MassID, the VKRecBewKunHRCHKUNID set,
        // VKRecBewVzgZinsOpGrpID or VKRecBewIDSonderpreis, would rename the mapped column too
        // unless HasColumnName is added.
        builder.Property(q => q.VKRecBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuEinzelGewicht).HasColumnName("VKRecBewTeuZuEinzelGewicht");
        builder.Property(q => q.TeuZuGesamtGewicht).HasColumnName("VKRecBewTeuZuGesamtGewicht");
        builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("VKRecBewTeuZuGewichtEinheit");
        builder.Property(q => q.TeuZuBasEinzelPreisOW).HasColumnName("VKRecBewTeuZuBasEinzelPreisOW");
        builder.Property(q => q.TeuZuBasEinzelPreisHW).HasColumnName("VKRecBewTeuZuBasEinzelPreisHW");
        builder.Property(q => q.TeuZuBasGesamtPreisOW).HasColumnName("VKRecBewTeuZuBasGesamtPreisOW");
        builder.Property(q => q.TeuZuBasGesamtPreisHW).HasColumnName("VKRecBewTeuZuBasGesamtPreisHW");
        builder.Property(q => q.TeuZuEinzelPreisOW).HasColumnName("VKRecBewTeuZuEinzelPreisOW");
        builder.Property(q => q.TeuZuEinzelPreisHW).HasColumnName("VKRecBewTeuZuEinzelPreisHW");
        builder.Property(q => q.TeuZuGesamtPreisOW).HasColumnName("VKRecBewTeuZuGesamtPreisOW");
        builder.Property(q => q.TeuZuGesamtPreisHW).HasColumnName("VKRecBewTeuZuGesamtPreisHW");
        builder.Property(q => q.TeuZuDiffGesamtOW).HasColumnName("VKRecBewTeuZuDiffGesamtOW");
        builder.Property(q => q.TeuZuDiffGesamtHW).HasColumnName("VKRecBewTeuZuDiffGesamtHW");
        builder.Property(q => q.GratiswareRelationID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.RVerguetungProz1).HasColumnName("VKRecBewRVerguetungProz1");
        builder.Property(q => q.RVerguetungProz2).HasColumnName("VKRecBewRVerguetungProz2");
        builder.Property(q => q.RVerguetungProz3).HasColumnName("VKRecBewRVerguetungProz3");
        builder.Property(q => q.RVerguetungProz4).HasColumnName("VKRecBewRVerguetungProz4");
        builder.Property(q => q.RVerguetungProz5).HasColumnName("VKRecBewRVerguetungProz5");
        builder.Property(q => q.RVerguetungAbsOW).HasColumnName("VKRecBewRVerguetungAbsOW");
        // EKRecBewID and EKRecBewID2 are two separate plain columns, and neither has a navigation
        // in this configuration.
        builder.Property(q => q.EKRecBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EKRecBewID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisGrpRabatt1).HasColumnName("VKRecBewPreisGrpRabatt1");
        builder.Property(q => q.PreisGrpRabatt2).HasColumnName("VKRecBewPreisGrpRabatt2");
        builder.Property(q => q.PreisGrpRabatt3).HasColumnName("VKRecBewPreisGrpRabatt3");
        builder.Property(q => q.HerkunftPreisGrpRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktIDPreisGrpRabatt).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DatumOption1).HasColumnName("VKRecBewDatumOption1");
        builder.Property(q => q.DatumOption2).HasColumnName("VKRecBewDatumOption2");
        builder.Property(q => q.DatumOption3).HasColumnName("VKRecBewDatumOption3");
        builder.Property(q => q.DatumOption4).HasColumnName("VKRecBewDatumOption4");
        builder.Property(q => q.DatumOption5).HasColumnName("VKRecBewDatumOption5");
        builder.Property(q => q.AbgrenzDatumVon).HasColumnName("VKRecBewAbgrenzDatumVon");
        builder.Property(q => q.AbgrenzDatumBis).HasColumnName("VKRecBewAbgrenzDatumBis");
        // VKRecIDBezug and VKRecBewIDBezug each become their own foreign key below. They are
        // independent relationships, so EF Core does not check that the referenced row belongs to
        // the referenced invoice.
        builder.Property(q => q.VKRecIDBezug).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewIDBezug).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SMVertrEinVerID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuNotMengenEinheit).HasColumnName("VKRecBewTeuZuNotMengenEinheit");
        builder.Property(q => q.TeuZuNotPreisHW).HasColumnName("VKRecBewTeuZuNotPreisHW");
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Gliederung).HasColumnName("VKRecBewGliederung").HasColumnType("Varchar2").HasMaxLength(100);
        // The TeuZu, TeuZu2 and TeuZu3 groups repeat the same set of columns three times. Only the
        // three MassID columns of these groups are wired to a navigation.
        builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu2BasEinzelPreisHW).HasColumnName("VKRecBewTeuZu2BasEinzelPreisHW");
        builder.Property(q => q.TeuZu2BasEinzelPreisOW).HasColumnName("VKRecBewTeuZu2BasEinzelPreisOW");
        builder.Property(q => q.TeuZu2BasGesamtPreisHW).HasColumnName("VKRecBewTeuZu2BasGesamtPreisHW");
        builder.Property(q => q.TeuZu2BasGesamtPreisOW).HasColumnName("VKRecBewTeuZu2BasGesamtPreisOW");
        builder.Property(q => q.TeuZu2DiffGesamtHW).HasColumnName("VKRecBewTeuZu2DiffGesamtHW");
        builder.Property(q => q.TeuZu2DiffGesamtOW).HasColumnName("VKRecBewTeuZu2DiffGesamtOW");
        builder.Property(q => q.TeuZu2EinzelGewicht).HasColumnName("VKRecBewTeuZu2EinzelGewicht");
        builder.Property(q => q.TeuZu2EinzelPreisHW).HasColumnName("VKRecBewTeuZu2EinzelPreisHW");
        builder.Property(q => q.TeuZu2EinzelPreisOW).HasColumnName("VKRecBewTeuZu2EinzelPreisOW");
        builder.Property(q => q.TeuZu2GesamtGewicht).HasColumnName("VKRecBewTeuZu2GesamtGewicht");
        builder.Property(q => q.TeuZu2GesamtPreisHW).HasColumnName("VKRecBewTeuZu2GesamtPreisHW");
        builder.Property(q => q.TeuZu2GesamtPreisOW).HasColumnName("VKRecBewTeuZu2GesamtPreisOW");
        builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("VKRecBewTeuZu2GewichtEinheit");
        builder.Property(q => q.VKRecBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("VKRecBewTeuZu2MengenEinheit");
        builder.Property(q => q.TeuZu2NotMengenEinheit).HasColumnName("VKRecBewTeuZu2NotMengenEinheit");
        builder.Property(q => q.TeuZu2NotPreisHW).HasColumnName("VKRecBewTeuZu2NotPreisHW");
        builder.Property(q => q.TeuZu3BasEinzelPreisHW).HasColumnName("VKRecBewTeuZu3BasEinzelPreisHW");
        builder.Property(q => q.TeuZu3BasEinzelPreisOW).HasColumnName("VKRecBewTeuZu3BasEinzelPreisOW");
        builder.Property(q => q.TeuZu3BasGesamtPreisHW).HasColumnName("VKRecBewTeuZu3BasGesamtPreisHW");
        builder.Property(q => q.TeuZu3BasGesamtPreisOW).HasColumnName("VKRecBewTeuZu3BasGesamtPreisOW");
        builder.Property(q => q.TeuZu3DiffGesamtHW).HasColumnName("VKRecBewTeuZu3DiffGesamtHW");
        builder.Property(q => q.TeuZu3DiffGesamtOW).HasColumnName("VKRecBewTeuZu3DiffGesamtOW");
        builder.Property(q => q.TeuZu3EinzelGewicht).HasColumnName("VKRecBewTeuZu3EinzelGewicht");
        builder.Property(q => q.TeuZu3EinzelPreisHW).HasColumnName("VKRecBewTeuZu3EinzelPreisHW");
        builder.Property(q => q.TeuZu3EinzelPreisOW).HasColumnName("VKRecBewTeuZu3EinzelPreisOW");
        builder.Property(q => q.TeuZu3GesamtGewicht).HasColumnName("VKRecBewTeuZu3GesamtGewicht");
        builder.Property(q => q.TeuZu3GesamtPreisHW).HasColumnName("VKRecBewTeuZu3GesamtPreisHW");
        builder.Property(q => q.TeuZu3GesamtPreisOW).HasColumnName("VKRecBewTeuZu3GesamtPreisOW");
        builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("VKRecBewTeuZu3GewichtEinheit");
        builder.Property(q => q.VKRecBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("VKRecBewTeuZu3MengenEinheit");
        builder.Property(q => q.TeuZu3NotMengenEinheit).HasColumnName("VKRecBewTeuZu3NotMengenEinheit");
        builder.Property(q => q.TeuZu3NotPreisHW).HasColumnName("VKRecBewTeuZu3NotPreisHW");
        // KonfigurationSNKunID is wired to Kunden_KonfigurationSNKunID. HerkunftVertrProvID2 stays
        // a plain column, while VertrID2 gets its own Vertreter navigation apart from VertrID.
        builder.Property(q => q.KonfigurationSNKunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftVertrProvID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProvisionAbsOW2).HasColumnName("VKRecBewProvisionAbsOW2");
        builder.Property(q => q.ProvisionProzent2).HasColumnName("VKRecBewProvisionProzent2");
        builder.Property(q => q.Laenge).HasColumnName("VKRecBewLaenge");
        builder.Property(q => q.Breite).HasColumnName("VKRecBewBreite");
        builder.Property(q => q.LagerAusgangManuell).HasColumnName("VKRecBewLagerAusgangManuell");
        builder.Property(q => q.GruppierungsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GruppierungsTyp).HasColumnName("VKRecBewGruppierungsTyp");
        builder.Property(q => q.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
        // Ten separate Kunden foreign keys follow, each with its own navigation below.
        // KunHRCHNUMEBENEN is a plain column, and nothing in this mapping ties its value to how
        // many of the ten IDs are filled.
        builder.Property(q => q.VKRecBewKunHRCHKUNID1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID4).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID5).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID6).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID7).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID8).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID9).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewKunHRCHKUNID10).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KunHRCHNUMEBENEN).HasColumnName("VKRecBewKunHRCHNUMEBENEN");
        builder.Property(q => q.SkontoKontoID).HasColumnType("Char").HasMaxLength(14);
        // VKRecStuIDBezug stays a plain column, while VKLfsStuIDBezug on the next line is wired to
        // a navigation.
        builder.Property(q => q.VKRecStuIDBezug).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKLfsStuIDBezug).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LadelistenPaketNr).HasColumnName("VKRecBewLadelistenPaketNr");
        builder.Property(q => q.TonerEingebaut).HasColumnName("VKRecBewTonerEingebaut");
        builder.Property(q => q.Option6).HasColumnName("VKRecBewOption6");
        builder.Property(q => q.Option7).HasColumnName("VKRecBewOption7");
        builder.Property(q => q.Option8).HasColumnName("VKRecBewOption8");
        builder.Property(q => q.Option9).HasColumnName("VKRecBewOption9");
        builder.Property(q => q.Option10).HasColumnName("VKRecBewOption10");
        builder.Property(q => q.NumOption6).HasColumnName("VKRecBewNumOption6");
        builder.Property(q => q.NumOption7).HasColumnName("VKRecBewNumOption7");
        builder.Property(q => q.NumOption8).HasColumnName("VKRecBewNumOption8");
        builder.Property(q => q.NumOption9).HasColumnName("VKRecBewNumOption9");
        builder.Property(q => q.NumOption10).HasColumnName("VKRecBewNumOption10");
        // These five text slots use the 4000 limit rather than the 500 of StrOption1 to
        // StrOption5.
        builder.Property(q => q.StrOption6).HasColumnName("VKRecBewStrOption6").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption7).HasColumnName("VKRecBewStrOption7").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption8).HasColumnName("VKRecBewStrOption8").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption9).HasColumnName("VKRecBewStrOption9").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption10).HasColumnName("VKRecBewStrOption10").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.DatumOption6).HasColumnName("VKRecBewDatumOption6");
        builder.Property(q => q.DatumOption7).HasColumnName("VKRecBewDatumOption7");
        builder.Property(q => q.DatumOption8).HasColumnName("VKRecBewDatumOption8");
        builder.Property(q => q.DatumOption9).HasColumnName("VKRecBewDatumOption9");
        builder.Property(q => q.DatumOption10).HasColumnName("VKRecBewDatumOption10");
        builder.Property(q => q.VKRecBewVzgZinsOpGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VzgZinsDatumBezug).HasColumnName("VKRecBewVzgZinsDatumBezug");
        builder.Property(q => q.PSPDetKalkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Montagepreise).HasColumnName("VKRecBewMontagepreise");
        // Unlike VaterSNID, this column is a Varchar2(4000) and not a Char(14). Its values are not
        // padded, and no relationship is configured for it.
        builder.Property(q => q.VaterSNIDMehrfach).HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.VertrKunPrBewID).HasColumnType("Char").HasMaxLength(14);
        // VKRecIDTeilabrechnung and VKRecBewIDTeilabrechnung are wired as two independent foreign
        // keys below, like the Bezug pair.
        builder.Property(q => q.VKRecIDTeilabrechnung).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewIDTeilabrechnung).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisZuschlag1OW).HasColumnName("VKRecBewPreisZuschlag1OW");
        builder.Property(q => q.PreisZuschlag2OW).HasColumnName("VKRecBewPreisZuschlag2OW");
        builder.Property(q => q.PreisZuschlag3OW).HasColumnName("VKRecBewPreisZuschlag3OW");
        builder.Property(q => q.PreisZuschlag1HW).HasColumnName("VKRecBewPreisZuschlag1HW");
        builder.Property(q => q.PreisZuschlag2HW).HasColumnName("VKRecBewPreisZuschlag2HW");
        builder.Property(q => q.PreisZuschlag3HW).HasColumnName("VKRecBewPreisZuschlag3HW");
        builder.Property(q => q.LiefProvisionOW).HasColumnName("VKRecBewLiefProvisionOW");
        builder.Property(q => q.LiefProvisionHW).HasColumnName("VKRecBewLiefProvisionHW");
        builder.Property(q => q.TransportKostenOW).HasColumnName("VKRecBewTransportKostenOW");
        builder.Property(q => q.TransportKostenHW).HasColumnName("VKRecBewTransportKostenHW");
        builder.Property(q => q.TransportErloeseOW).HasColumnName("VKRecBewTransportErloeseOW");
        builder.Property(q => q.TransportErloeseHW).HasColumnName("VKRecBewTransportErloeseHW");
        builder.Property(q => q.VerpackungKostenOW).HasColumnName("VKRecBewVerpackungKostenOW");
        builder.Property(q => q.VerpackungKostenHW).HasColumnName("VKRecBewVerpackungKostenHW");
        builder.Property(q => q.VerpackungErloeseOW).HasColumnName("VKRecBewVerpackungErloeseOW");
        builder.Property(q => q.VerpackungErloeseHW).HasColumnName("VKRecBewVerpackungErloeseHW");
        builder.Property(q => q.SonderprID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewIDSonderpreis).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BonusPunkte).HasColumnName("VKRecBewBonusPunkte");
        builder.Property(q => q.MaterialPreisOW).HasColumnName("VKRecBewMaterialPreisOW");
        builder.Property(q => q.MaterialPreisHW).HasColumnName("VKRecBewMaterialPreisHW");
        builder.Property(q => q.Satztyp).HasColumnName("VKRecBewSatztyp");
        builder.Property(q => q.AbschlagzID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AbschlagzBetragOW).HasColumnName("VKRecBewAbschlagzBetragOW");
        builder.Property(q => q.AbschlagzBetragHW).HasColumnName("VKRecBewAbschlagzBetragHW");
        // SMVertrIDAbrechnUeMenge stays a plain column. VKLfsIDAbgerechnUeMenge and
        // VKRecIDAbgerechnUeMenge each get a navigation below.
        builder.Property(q => q.SMVertrIDAbrechnUeMenge).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKLfsIDAbgerechnUeMenge).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecIDAbgerechnUeMenge).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AbgerechnUeMenge).HasColumnName("VKRecBewAbgerechnUeMenge");
        builder.Property(q => q.LiefProvisionProz).HasColumnName("VKRecBewLiefProvisionProz");
        builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AppInfo).HasColumnName("VKRecBewAppInfo").HasColumnType("Varchar2").HasMaxLength(4000);
        // These column names start with Vkrec, and those below use VkRecBew. EF Core passes each
        // name exactly as written, so the spelling here has to match the database's column names.
        builder.Property(q => q.AbrechnungDatumVon).HasColumnName("VkrecBewAbrechnungDatumVon");
        builder.Property(q => q.AbrechnungDatumBis).HasColumnName("VkrecBewAbrechnungDatumBis");
        builder.Property(q => q.ZaehlerStart).HasColumnName("VkrecBewZaehlerStart");
        builder.Property(q => q.ZaehlerEnde).HasColumnName("VkrecBewZaehlerEnde");
        builder.Property(q => q.ZaehlerStartDatum).HasColumnName("VkrecBewZaehlerStartDatum");
        builder.Property(q => q.ZaehlerEndeDatum).HasColumnName("VkrecBewZaehlerEndeDatum");
        builder.Property(q => q.ZaehlerVerbrauch).HasColumnName("VkrecBewZaehlerVerbrauch");
        builder.Property(q => q.ZaehlerInklMenge).HasColumnName("VkrecBewZaehlerInklMenge");
        builder.Property(q => q.ZaehlerAnzMonate).HasColumnName("VkrecBewZaehlerAnzMonate");
        builder.Property(q => q.ZaehlTypID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PoolSmVertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZaehlerAbrechnKomp).HasColumnName("VKRecBewZaehlerAbrechnKomp");
        builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BerechnungVon).HasColumnName("VkRecBewBerechnungVon");
        builder.Property(q => q.BerechnungBis).HasColumnName("VkRecBewBerechnungBis");
        // ServiceKode is a Varchar2 column limited to 255 characters, so longer values are
        // rejected at save time.
        builder.Property(q => q.ServiceKode).HasColumnName("VkRecBewServiceKode").HasColumnType("Varchar2").HasMaxLength(255);
        builder.Property(q => q.SMVertrAktTyp).HasColumnName("VkRecBewSMVertrAktTyp");
        builder.Property(q => q.SMVertrAufteilAkt).HasColumnName("VkRecBewSMVertrAufteilAkt");
        builder.Property(q => q.SMVertrAufteilBemerk).HasColumnName("VkRecBewSMVertrAufteilBemerk").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.SMVertrIDPacketArt).HasColumnType("Char").HasMaxLength(14);
        // The upper-case property name becomes the column name unchanged, because no HasColumnName
        // is given.
        builder.Property(q => q.SMVERTRAGIDSNSTATISTIK).HasColumnType("Varchar2").HasMaxLength(4000);
        // USPSmVertrID is the last mapped column and has no relationship in this configuration.
        builder.Property(q => q.USPSmVertrID).HasColumnType("Char").HasMaxLength(14);

        // Each HasOne(...).WithMany() declares a many-to-one link from this row to a principal,
        // keyed by the named property. Because no HasPrincipalKey is given, the property points at
        // the principal's primary key. WithMany() without an argument means the principal has no
        // collection navigation back to these rows. Navigations load only through Include or
        // explicit loading, unless lazy loading is turned on.
        builder.HasOne(q => q.VKRechnungen).WithMany().HasForeignKey(q => q.VKRecID);
        // VKLfsBewID links to VKLieferscheineBewegungen. AufID and AufBewID, below, are two
        // independent relationships, so EF Core does not check that they refer to matching
        // records.
        builder.HasOne(q => q.VKLieferscheineBewegungen).WithMany().HasForeignKey(q => q.VKLfsBewID);
        builder.HasOne(q => q.Auftraege).WithMany().HasForeignKey(q => q.AufID);
        builder.HasOne(q => q.AuftraegeBewegungen).WithMany().HasForeignKey(q => q.AufBewID);
        // ArtID and HauptMatrixArtID both lead to Artikel through separate navigations. Because
        // each has its own navigation, EF Core keeps the two relationships apart.
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // Three relationships reach Masseinheiten, and each has its own navigation and foreign
        // key. Reusing one navigation for two foreign keys would make EF Core treat them as a
        // single relationship, with the later call replacing the earlier one.
        builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
        builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
        builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
        builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne(q => q.Zusatzkostentraeger).WithMany().HasForeignKey(q => q.ZktrID);
        // VertrID and VertrID2 each have a Vertreter navigation, while SMVertrID stays a plain
        // column.
        builder.HasOne(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
        // VaterSNID gets a navigation to Seriennummern, which VaterSNIDMehrfach does not have.
        builder.HasOne(q => q.Seriennummern_VaterSNID).WithMany().HasForeignKey(q => q.VaterSNID);
        builder.HasOne(q => q.Masseinheiten_VKRecBewTeuZuMassID).WithMany().HasForeignKey(q => q.VKRecBewTeuZuMassID);
        builder.HasOne(q => q.VKRechnungen_VKRecIDBezug).WithMany().HasForeignKey(q => q.VKRecIDBezug);
        // VKRecBewIDBezug, VKRecBewIDTeilabrechnung and VKRecBewIDSonderpreis point at rows
        // through navigations named after VKRechnungenBewegungen. Each uses its own property, so
        // the three links can refer to different rows or be left empty independently.
        builder.HasOne(q => q.VKRechnungenBewegungen_VKRecBewIDBezug).WithMany().HasForeignKey(q => q.VKRecBewIDBezug);
        builder.HasOne(q => q.Masseinheiten_VKRecBewTeuZu2MassID).WithMany().HasForeignKey(q => q.VKRecBewTeuZu2MassID);
        builder.HasOne(q => q.Masseinheiten_VKRecBewTeuZu3MassID).WithMany().HasForeignKey(q => q.VKRecBewTeuZu3MassID);
        builder.HasOne(q => q.Kunden_KonfigurationSNKunID).WithMany().HasForeignKey(q => q.KonfigurationSNKunID);
        builder.HasOne(q => q.Vertreter_VertrID2).WithMany().HasForeignKey(q => q.VertrID2);
        builder.HasOne(q => q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(q => q.HauptMatrixArtID);
        // This is the first of ten Kunden relationships, one for each numbered
        // VKRecBewKunHRCHKUNID column. Adding an eleventh would need a new property, column
        // mapping, navigation and HasOne call.
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID1).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID1);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID2).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID2);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID3).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID3);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID4).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID4);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID5).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID5);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID6).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID6);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID7).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID7);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID8).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID8);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID9).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID9);
        builder.HasOne(q => q.Kunden_VKRecBewKunHRCHKUNID10).WithMany().HasForeignKey(q => q.VKRecBewKunHRCHKUNID10);
        // SkontoKontoID is a second link to Konten next to KontoID, and it has a distinct
        // navigation so that the two do not merge.
        builder.HasOne(q => q.Konten_SkontoKontoID).WithMany().HasForeignKey(q => q.SkontoKontoID);
        builder.HasOne(q => q.VKLieferscheineStuecklisten_VKLfsStuIDBezug).WithMany().HasForeignKey(q => q.VKLfsStuIDBezug);
        // VKRecIDTeilabrechnung and VKRecBewIDTeilabrechnung are configured one after the other
        // but remain separate relationships, with no rule that the row belongs to that invoice.
        builder.HasOne(q => q.VKRechnungen_VKRecIDTeilabrechnung).WithMany().HasForeignKey(q => q.VKRecIDTeilabrechnung);
        builder.HasOne(q => q.VKRechnungenBewegungen_VKRecBewIDTeilabrechnung).WithMany().HasForeignKey(q => q.VKRecBewIDTeilabrechnung);
        builder.HasOne(q => q.VKRechnungenBewegungen_VKRecBewIDSonderpreis).WithMany().HasForeignKey(q => q.VKRecBewIDSonderpreis);
        builder.HasOne(q => q.VKLieferscheine_VKLfsIDAbgerechnUeMenge).WithMany().HasForeignKey(q => q.VKLfsIDAbgerechnUeMenge);
        // This is the last relationship. VKLieferscheine and VKRechnungen are each reached here
        // through the AbgerechnUeMenge column of the same name.
        builder.HasOne(q => q.VKRechnungen_VKRecIDAbgerechnUeMenge).WithMany().HasForeignKey(q => q.VKRecIDAbgerechnUeMenge);
    }
}
