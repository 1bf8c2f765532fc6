/*
 * Maps the VKLieferscheineBewegungenDb entity onto the VKLIEFERSCHEINEBEWEGUNGEN table for Entity
 * Framework Core. Configure runs while the model is being built. It first names the table and key,
 * then sets each property's column name, store type and maximum length, and last declares the
 * many-to-one links from this entity to other entities through its ID properties. The key gets its
 * value from RadixNewIdValueGenerator when a new entity is added, and UpdateCnt makes updates and
 * deletes check that the row has not changed since it was read. None of this runs per query; it
 * only records metadata that shapes the SQL EF Core produces later.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
  /// <summary>
  /// EF Core calls Configure when OnModelCreating applies this class, through ApplyConfiguration or
  /// ApplyConfigurationsFromAssembly. The built model is reused for later contexts of the same
  /// type, so a change here takes effect only when the model is built again.
  /// </summary>
  public class VKLieferscheineBewegungenDbConfiguration : IEntityTypeConfiguration<VKLieferscheineBewegungenDb>
  {
    /// <summary>
    /// Each call on the builder only records metadata, so the order of the Property calls does not
    /// change the result. The relationships at the end reuse properties already configured here, so
    /// their foreign key columns keep the Char type and length set above.
    /// </summary>
    public void Configure(EntityTypeBuilder<VKLieferscheineBewegungenDb> builder)
    {
      // The table name is used exactly as written, including its upper case, so it must match the
      // database object as spelled.
      builder.ToTable("VKLIEFERSCHEINEBEWEGUNGEN");
      // HasKey takes the property name as a string, which EF resolves to the CLR property ID at
      // model build time. Renaming that property still compiles but fails when the model is built.
      // The column behind the key is VKLfsBewID, set on the next line.
      builder.HasKey("ID");

      // The key is a 14-wide Char column named VKLfsBewID. When an entity is added while ID still
      // holds its default value, which is null for a string, EF asks RadixNewIdValueGenerator for
      // a value, so callers need not assign it. Whatever the generator returns must fit the 14
      // characters of this column.
      builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VKLfsBewID")
                                 .HasValueGenerator<RadixNewIdValueGenerator>();
      // FirmaID is the only ID property here limited to 3 characters; the other ID-like Char
      // properties use 14. With no HasColumnName, its column takes the property name FirmaID by
      // convention.
      builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
      // VKLfsID has no explicit column name, so its column is VKLfsID. It is the foreign key
      // behind the VKLieferscheine navigation declared near the end.
      builder.Property(e => e.VKLfsID).HasColumnType("Char").HasMaxLength(14);
      // Properties with no HasColumnType get their store type from the provider's default mapping
      // for their CLR type. Only their column name is overridden, with the VKLfsBew prefix added.
      // Most ID properties, by contrast, keep their bare property name as the column name; ID and
      // IcID are the exceptions.
      builder.Property(e => e.Position).HasColumnName("VKLfsBewPosition");
      builder.Property(e => e.MatrixPosition).HasColumnName("VKLfsBewMatrixPosition");
      builder.Property(e => e.AufID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.AufBewID).HasColumnType("Char").HasMaxLength(14);
      // LadelisteBewID, like LagerBewID, DepotID, StuID and many other Char 14 IDs below, has no
      // HasOne in this configuration. EF treats it as a plain string column: it builds no join or
      // navigation for it and adds no foreign key to any schema it generates.
      builder.Property(e => e.LadelisteBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.LagerBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
      // Varchar2 is Oracle's variable-length string type. HasMaxLength records the limit of 20 in
      // the model, but EF does not shorten a longer string when saving, so callers must keep
      // values within it.
      builder.Property(e => e.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("VKLfsBewStellplatz");
      builder.Property(e => e.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("VKLfsBewGegenStellplatz");
      builder.Property(e => e.ArtID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.StuID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KunArtikelNummer).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("VKLfsBewKunArtikelNummer");
      builder.Property(e => e.LiefArtikelNummer).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("VKLfsBewLiefArtikelNummer");
      // ZeilenText and ZeilenTextNoHTML further down both allow 4000 characters, the largest
      // string limit used in this configuration.
      builder.Property(e => e.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewZeilenText");
      builder.Property(e => e.MatrixText).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewMatrixText");
      builder.Property(e => e.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
      // MassIDVPK1, MengeVPK1, LagerMengeVPK1 and UmrechnungVPK1 form a group. The VPK2 group
      // below repeats it with its own MassIDVPK2. Each group's MassID property has its own
      // navigation to Masseinheiten at the end, so the two groups can refer to different
      // Masseinheiten rows.
      builder.Property(e => e.MengeVPK1).HasColumnName("VKLfsBewMengeVPK1");
      builder.Property(e => e.LagerMengeVPK1).HasColumnName("VKLfsBewLagerMengeVPK1");
      builder.Property(e => e.UmrechnungVPK1).HasColumnName("VKLfsBewUmrechnungVPK1");
      builder.Property(e => e.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.MengeVPK2).HasColumnName("VKLfsBewMengeVPK2");
      builder.Property(e => e.LagerMengeVPK2).HasColumnName("VKLfsBewLagerMengeVPK2");
      builder.Property(e => e.UmrechnungVPK2).HasColumnName("VKLfsBewUmrechnungVPK2");
      builder.Property(e => e.MassID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.Menge).HasColumnName("VKLfsBewMenge");
      builder.Property(e => e.LagerMenge).HasColumnName("VKLfsBewLagerMenge");
      builder.Property(e => e.PreisMass).HasColumnName("VKLfsBewPreisMass");
      builder.Property(e => e.PreisEinheit).HasColumnName("VKLfsBewPreisEinheit");
      // Many amounts here come in pairs with the suffixes OW and HW, each pair mapped to two
      // separate columns. This configuration only stores both values; nothing in it derives one
      // from the other.
      builder.Property(e => e.PreisOW).HasColumnName("VKLfsBewPreisOW");
      builder.Property(e => e.PreisHW).HasColumnName("VKLfsBewPreisHW");
      builder.Property(e => e.PreisInklOW).HasColumnName("VKLfsBewPreisInklOW");
      builder.Property(e => e.PreisInklHW).HasColumnName("VKLfsBewPreisInklHW");
      builder.Property(e => e.PreisEingabeInkl).HasColumnName("VKLfsBewPreisEingabeInkl");
      builder.Property(e => e.GesamtPreisOW).HasColumnName("VKLfsBewGesamtPreisOW");
      builder.Property(e => e.GesamtPreisHW).HasColumnName("VKLfsBewGesamtPreisHW");
      builder.Property(e => e.GesamtPreisInklOW).HasColumnName("VKLfsBewGesamtPreisInklOW");
      builder.Property(e => e.GesamtPreisInklHW).HasColumnName("VKLfsBewGesamtPreisInklHW");
      builder.Property(e => e.PreisIstGesamtpreis).HasColumnName("VKLfsBewPreisIstGesamtpreis");
      builder.Property(e => e.ZeilenRabatt1).HasColumnName("VKLfsBewZeilenRabatt1");
      builder.Property(e => e.ZeilenRabatt2).HasColumnName("VKLfsBewZeilenRabatt2");
      builder.Property(e => e.ZeilenRabatt3).HasColumnName("VKLfsBewZeilenRabatt3");
      builder.Property(e => e.ZeilenRabatt4).HasColumnName("VKLfsBewZeilenRabatt4");
      builder.Property(e => e.ZeilenRabatt5).HasColumnName("VKLfsBewZeilenRabatt5");
      builder.Property(e => e.ZeilenRabattAbsOW).HasColumnName("VKLfsBewZeilenRabattAbsOW");
      builder.Property(e => e.ZeilenRabattAbsHW).HasColumnName("VKLfsBewZeilenRabattAbsHW");
      builder.Property(e => e.WarenRabatt).HasColumnName("VKLfsBewWarenRabatt");
      builder.Property(e => e.LizenzrechteOW).HasColumnName("VKLfsBewLizenzrechteOW");
      builder.Property(e => e.LizenzrechteHW).HasColumnName("VKLfsBewLizenzrechteHW");
      builder.Property(e => e.MwStID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KontoID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.ProvisionProzent).HasColumnName("VKLfsBewProvisionProzent");
      builder.Property(e => e.ProvisionAbsOW).HasColumnName("VKLfsBewProvisionAbsOW");
      builder.Property(e => e.AnzahlKolli).HasColumnName("VKLfsBewAnzahlKolli");
      builder.Property(e => e.Gewicht).HasColumnName("VKLfsBewGewicht");
      builder.Property(e => e.Volumen).HasColumnName("VKLfsBewVolumen");
      builder.Property(e => e.SummenFeld).HasColumnName("VKLfsBewSummenFeld");
      builder.Property(e => e.Editierbar).HasColumnName("VKLfsBewEditierbar");
      builder.Property(e => e.Drucken).HasColumnName("VKLfsBewDrucken");
      builder.Property(e => e.Uebertragen).HasColumnName("VKLfsBewUebertragen");
      builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewBemerkung");
      // UpdateCnt is a concurrency token, and its column name is UpdateCnt by convention. EF adds
      // its originally loaded value to the WHERE clause of each UPDATE and DELETE for this entity.
      // For example, if a row is loaded with UpdateCnt 5 and another writer saves it as 6 first,
      // the statement ...WHERE VKLfsBewID = :id AND UpdateCnt = 5 matches 0 rows, and SaveChanges
      // throws DbUpdateConcurrencyException. A conflict is only seen if the stored value changes
      // on every write.
      builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
      // CreateUser and UpdateUser share the 14-wide Char shape of the ID columns, but no
      // navigation is declared for them here.
      builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GewichtEinheit).HasColumnName("VKLfsBewGewichtEinheit");
      builder.Property(e => e.VolumenEinheit).HasColumnName("VKLfsBewVolumenEinheit");
      builder.Property(e => e.PreisAktID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GesamtNettoOW).HasColumnName("VKLfsBewGesamtNettoOW");
      builder.Property(e => e.GesamtNettoHW).HasColumnName("VKLfsBewGesamtNettoHW");
      builder.Property(e => e.FremdeWare).HasColumnName("VKLfsBewFremdeWare");
      builder.Property(e => e.BestID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.BestBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.HerkunftVertrProvID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.ProvisionProzentGV).HasColumnName("VKLfsBewProvisionProzentGV");
      builder.Property(e => e.Gliederung1).HasColumnName("VKLfsBewGliederung1");
      builder.Property(e => e.Gliederung2).HasColumnName("VKLfsBewGliederung2");
      builder.Property(e => e.Gliederung3).HasColumnName("VKLfsBewGliederung3");
      builder.Property(e => e.EKPreisOW).HasColumnName("VKLfsBewEKPreisOW");
      builder.Property(e => e.EKPreisHW).HasColumnName("VKLfsBewEKPreisHW");
      // The EKPreis properties each map to their own prefixed column. Only EKPreisBemerkung is
      // given an explicit string type and length; the others take the provider's default mapping
      // for their CLR type.
      builder.Property(e => e.EKPreisSuche).HasColumnName("VKLfsBewEKPreisSuche");
      builder.Property(e => e.EKPreisProzTyp).HasColumnName("VKLfsBewEKPreisProzTyp");
      builder.Property(e => e.EKPreisProzent).HasColumnName("VKLfsBewEKPreisProzent");
      builder.Property(e => e.EKPreisAbsAufOW).HasColumnName("VKLfsBewEKPreisAbsAufOW");
      builder.Property(e => e.EKPreisAnwendung).HasColumnName("VKLfsBewEKPreisAnwendung");
      builder.Property(e => e.EKPreisBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewEKPreisBemerkung");
      builder.Property(e => e.DruckenGliederung).HasColumnName("VKLfsBewDruckenGliederung");
      builder.Property(e => e.DruckenPreis).HasColumnName("VKLfsBewDruckenPreis");
      builder.Property(e => e.Summe).HasColumnName("VKLfsBewSumme");
      // KoaID is mapped only as a column, while KoeID on the next line is also the foreign key of
      // the Kostenebenen navigation. Only KoeID can be loaded through Include.
      builder.Property(e => e.KoaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KoeID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VtsID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KundeGarGrpID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GewichtTara).HasColumnName("VKLfsBewGewichtTara");
      builder.Property(e => e.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewZeilenTextNoHTML");
      builder.Property(e => e.ProvisionsListe).HasColumnName("VKLfsBewProvisionsListe");
      builder.Property(e => e.TckID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.AktID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.PreisEbene).HasColumnName("VKLfsBewPreisEbene");
      builder.Property(e => e.LadeListeOhneLager).HasColumnName("VKLfsBewLadeListeOhneLager");
      builder.Property(e => e.StplID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GegenStplID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VerArbPosition).HasColumnName("VKLfsBewVerArbPosition");
      builder.Property(e => e.ImportPosition).HasColumnName("VKLfsBewImportPosition");
      builder.Property(e => e.MitArbID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KommStatus).HasColumnName("VKLfsBewKommStatus");
      builder.Property(e => e.PrjID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.Option1).HasColumnName("VKLfsBewOption1");
      builder.Property(e => e.Option2).HasColumnName("VKLfsBewOption2");
      builder.Property(e => e.Option3).HasColumnName("VKLfsBewOption3");
      builder.Property(e => e.Option4).HasColumnName("VKLfsBewOption4");
      builder.Property(e => e.Option5).HasColumnName("VKLfsBewOption5");
      builder.Property(e => e.NumOption1).HasColumnName("VKLfsBewNumOption1");
      builder.Property(e => e.NumOption2).HasColumnName("VKLfsBewNumOption2");
      builder.Property(e => e.NumOption3).HasColumnName("VKLfsBewNumOption3");
      builder.Property(e => e.NumOption4).HasColumnName("VKLfsBewNumOption4");
      builder.Property(e => e.NumOption5).HasColumnName("VKLfsBewNumOption5");
      // StrOption1 to StrOption5 allow 500 characters, while StrOption6 to StrOption10 further
      // down allow 4000. A value moved from the second set into the first can exceed its limit.
      builder.Property(e => e.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewStrOption1");
      builder.Property(e => e.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewStrOption2");
      builder.Property(e => e.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewStrOption3");
      builder.Property(e => e.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewStrOption4");
      builder.Property(e => e.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsBewStrOption5");
      builder.Property(e => e.Status).HasColumnName("VKLfsBewStatus");
      builder.Property(e => e.ZktrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.KorrMengeVPK1).HasColumnName("VKLfsBewKorrMengeVPK1");
      builder.Property(e => e.KorrMengeVPK2).HasColumnName("VKLfsBewKorrMengeVPK2");
      builder.Property(e => e.KorrMenge).HasColumnName("VKLfsBewKorrMenge");
      builder.Property(e => e.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VertrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.SMVertrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.SMVertrBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.Zuschlag1).HasColumnName("VKLfsBewZuschlag1");
      builder.Property(e => e.Zuschlag2).HasColumnName("VKLfsBewZuschlag2");
      builder.Property(e => e.Zuschlag1OW).HasColumnName("VKLfsBewZuschlag1OW");
      builder.Property(e => e.Zuschlag2OW).HasColumnName("VKLfsBewZuschlag2OW");
      builder.Property(e => e.Zuschlag1HW).HasColumnName("VKLfsBewZuschlag1HW");
      builder.Property(e => e.Zuschlag2HW).HasColumnName("VKLfsBewZuschlag2HW");
      builder.Property(e => e.SMVertrZTID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.StdEKPreisOW).HasColumnName("VKLfsBewStdEKPreisOW");
      builder.Property(e => e.StdEKPreisHW).HasColumnName("VKLfsBewStdEKPreisHW");
      // VaterSNID is the foreign key of the Seriennummern_VaterSNID navigation. It is a different
      // property from VaterSNIDMehrfach further down, which is a 4000-character Varchar2 with no
      // navigation.
      builder.Property(e => e.VaterSNID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.LagerBetrOW).HasColumnName("VKLfsBewLagerBetrOW");
      builder.Property(e => e.LagerBetrHW).HasColumnName("VKLfsBewLagerBetrHW");
      builder.Property(e => e.RAufID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.RAufBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VerpackArt).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("VKLfsBewVerpackArt");
      builder.Property(e => e.TeuZuID).HasColumnType("Char").HasMaxLength(14);
      // The TeuZu properties here, together with TeuZuNotMengenEinheit and TeuZuNotPreisHW further
      // down, make one set of 17. TeuZu2 and TeuZu3 repeat the same 17 names with their digit
      // added.
      builder.Property(e => e.TeuZuMengenEinheit).HasColumnName("VKLfsBewTeuZuMengenEinheit");
      // This property name already carries the VKLfsBew prefix, so without HasColumnName its
      // column is VKLfsBewTeuZuMassID. The same holds for the TeuZu2 and TeuZu3 MassID properties.
      // Each of the three is the foreign key of its own Masseinheiten navigation.
      builder.Property(e => e.VKLfsBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.TeuZuEinzelGewicht).HasColumnName("VKLfsBewTeuZuEinzelGewicht");
      builder.Property(e => e.TeuZuGesamtGewicht).HasColumnName("VKLfsBewTeuZuGesamtGewicht");
      builder.Property(e => e.TeuZuGewichtEinheit).HasColumnName("VKLfsBewTeuZuGewichtEinheit");
      builder.Property(e => e.TeuZuBasEinzelPreisOW).HasColumnName("VKLfsBewTeuZuBasEinzelPreisOW");
      builder.Property(e => e.TeuZuBasEinzelPreisHW).HasColumnName("VKLfsBewTeuZuBasEinzelPreisHW");
      builder.Property(e => e.TeuZuBasGesamtPreisOW).HasColumnName("VKLfsBewTeuZuBasGesamtPreisOW");
      builder.Property(e => e.TeuZuBasGesamtPreisHW).HasColumnName("VKLfsBewTeuZuBasGesamtPreisHW");
      builder.Property(e => e.TeuZuEinzelPreisOW).HasColumnName("VKLfsBewTeuZuEinzelPreisOW");
      builder.Property(e => e.TeuZuEinzelPreisHW).HasColumnName("VKLfsBewTeuZuEinzelPreisHW");
      builder.Property(e => e.TeuZuGesamtPreisOW).HasColumnName("VKLfsBewTeuZuGesamtPreisOW");
      builder.Property(e => e.TeuZuGesamtPreisHW).HasColumnName("VKLfsBewTeuZuGesamtPreisHW");
      builder.Property(e => e.TeuZuDiffGesamtOW).HasColumnName("VKLfsBewTeuZuDiffGesamtOW");
      builder.Property(e => e.TeuZuDiffGesamtHW).HasColumnName("VKLfsBewTeuZuDiffGesamtHW");
      builder.Property(e => e.GratiswareRelationID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.RVerguetungProz1).HasColumnName("VKLfsBewRVerguetungProz1");
      builder.Property(e => e.RVerguetungProz2).HasColumnName("VKLfsBewRVerguetungProz2");
      builder.Property(e => e.RVerguetungProz3).HasColumnName("VKLfsBewRVerguetungProz3");
      builder.Property(e => e.RVerguetungProz4).HasColumnName("VKLfsBewRVerguetungProz4");
      builder.Property(e => e.RVerguetungProz5).HasColumnName("VKLfsBewRVerguetungProz5");
      builder.Property(e => e.RVerguetungAbsOW).HasColumnName("VKLfsBewRVerguetungAbsOW");
      builder.Property(e => e.PreisGrpRabatt1).HasColumnName("VKLfsBewPreisGrpRabatt1");
      builder.Property(e => e.PreisGrpRabatt2).HasColumnName("VKLfsBewPreisGrpRabatt2");
      builder.Property(e => e.PreisGrpRabatt3).HasColumnName("VKLfsBewPreisGrpRabatt3");
      builder.Property(e => e.HerkunftPreisGrpRabattID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.PreisAktIDPreisGrpRabatt).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.DatumOption1).HasColumnName("VKLfsBewDatumOption1");
      builder.Property(e => e.DatumOption2).HasColumnName("VKLfsBewDatumOption2");
      builder.Property(e => e.DatumOption3).HasColumnName("VKLfsBewDatumOption3");
      builder.Property(e => e.DatumOption4).HasColumnName("VKLfsBewDatumOption4");
      builder.Property(e => e.DatumOption5).HasColumnName("VKLfsBewDatumOption5");
      builder.Property(e => e.AbgrenzDatumVon).HasColumnName("VKLfsBewAbgrenzDatumVon");
      builder.Property(e => e.AbgrenzDatumBis).HasColumnName("VKLfsBewAbgrenzDatumBis");
      builder.Property(e => e.SMVertrEinVerID).HasColumnType("Char").HasMaxLength(14);
      // These two complete the first TeuZu set, even though they are placed apart from the rest of
      // it.
      builder.Property(e => e.TeuZuNotMengenEinheit).HasColumnName("VKLfsBewTeuZuNotMengenEinheit");
      builder.Property(e => e.TeuZuNotPreisHW).HasColumnName("VKLfsBewTeuZuNotPreisHW");
      builder.Property(e => e.PSPDetID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.Gliederung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("VKLfsBewGliederung");
      builder.Property(e => e.BestBewID2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.BestStuID2).HasColumnType("Char").HasMaxLength(14);
      // TeuZuID2 and TeuZuID3 sit beside TeuZuID but are mapped only as columns. None of the three
      // has a navigation in this configuration.
      builder.Property(e => e.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
      // The TeuZu2 set is listed with HW before OW. That order has no effect, because each
      // property names its own column.
      builder.Property(e => e.TeuZu2BasEinzelPreisHW).HasColumnName("VKLfsBewTeuZu2BasEinzelPreisHW");
      builder.Property(e => e.TeuZu2BasEinzelPreisOW).HasColumnName("VKLfsBewTeuZu2BasEinzelPreisOW");
      builder.Property(e => e.TeuZu2BasGesamtPreisHW).HasColumnName("VKLfsBewTeuZu2BasGesamtPreisHW");
      builder.Property(e => e.TeuZu2BasGesamtPreisOW).HasColumnName("VKLfsBewTeuZu2BasGesamtPreisOW");
      builder.Property(e => e.TeuZu2DiffGesamtHW).HasColumnName("VKLfsBewTeuZu2DiffGesamtHW");
      builder.Property(e => e.TeuZu2DiffGesamtOW).HasColumnName("VKLfsBewTeuZu2DiffGesamtOW");
      builder.Property(e => e.TeuZu2EinzelGewicht).HasColumnName("VKLfsBewTeuZu2EinzelGewicht");
      builder.Property(e => e.TeuZu2EinzelPreisHW).HasColumnName("VKLfsBewTeuZu2EinzelPreisHW");
      builder.Property(e => e.TeuZu2EinzelPreisOW).HasColumnName("VKLfsBewTeuZu2EinzelPreisOW");
      builder.Property(e => e.TeuZu2GesamtGewicht).HasColumnName("VKLfsBewTeuZu2GesamtGewicht");
      builder.Property(e => e.TeuZu2GesamtPreisHW).HasColumnName("VKLfsBewTeuZu2GesamtPreisHW");
      builder.Property(e => e.TeuZu2GesamtPreisOW).HasColumnName("VKLfsBewTeuZu2GesamtPreisOW");
      builder.Property(e => e.TeuZu2GewichtEinheit).HasColumnName("VKLfsBewTeuZu2GewichtEinheit");
      builder.Property(e => e.VKLfsBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.TeuZu2MengenEinheit).HasColumnName("VKLfsBewTeuZu2MengenEinheit");
      builder.Property(e => e.TeuZu2NotMengenEinheit).HasColumnName("VKLfsBewTeuZu2NotMengenEinheit");
      builder.Property(e => e.TeuZu2NotPreisHW).HasColumnName("VKLfsBewTeuZu2NotPreisHW");
      builder.Property(e => e.TeuZu3BasEinzelPreisHW).HasColumnName("VKLfsBewTeuZu3BasEinzelPreisHW");
      builder.Property(e => e.TeuZu3BasEinzelPreisOW).HasColumnName("VKLfsBewTeuZu3BasEinzelPreisOW");
      builder.Property(e => e.TeuZu3BasGesamtPreisHW).HasColumnName("VKLfsBewTeuZu3BasGesamtPreisHW");
      builder.Property(e => e.TeuZu3BasGesamtPreisOW).HasColumnName("VKLfsBewTeuZu3BasGesamtPreisOW");
      builder.Property(e => e.TeuZu3DiffGesamtHW).HasColumnName("VKLfsBewTeuZu3DiffGesamtHW");
      builder.Property(e => e.TeuZu3DiffGesamtOW).HasColumnName("VKLfsBewTeuZu3DiffGesamtOW");
      builder.Property(e => e.TeuZu3EinzelGewicht).HasColumnName("VKLfsBewTeuZu3EinzelGewicht");
      builder.Property(e => e.TeuZu3EinzelPreisHW).HasColumnName("VKLfsBewTeuZu3EinzelPreisHW");
      builder.Property(e => e.TeuZu3EinzelPreisOW).HasColumnName("VKLfsBewTeuZu3EinzelPreisOW");
      builder.Property(e => e.TeuZu3GesamtGewicht).HasColumnName("VKLfsBewTeuZu3GesamtGewicht");
      builder.Property(e => e.TeuZu3GesamtPreisHW).HasColumnName("VKLfsBewTeuZu3GesamtPreisHW");
      builder.Property(e => e.TeuZu3GesamtPreisOW).HasColumnName("VKLfsBewTeuZu3GesamtPreisOW");
      builder.Property(e => e.TeuZu3GewichtEinheit).HasColumnName("VKLfsBewTeuZu3GewichtEinheit");
      builder.Property(e => e.VKLfsBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.TeuZu3MengenEinheit).HasColumnName("VKLfsBewTeuZu3MengenEinheit");
      builder.Property(e => e.TeuZu3NotMengenEinheit).HasColumnName("VKLfsBewTeuZu3NotMengenEinheit");
      builder.Property(e => e.TeuZu3NotPreisHW).HasColumnName("VKLfsBewTeuZu3NotPreisHW");
      builder.Property(e => e.KonfigurationSNKunID).HasColumnType("Char").HasMaxLength(14);
      // IcID is an ID property with an explicit prefixed column name, VKLfsBewIcID. Most other ID
      // properties keep their bare names.
      builder.Property(e => e.IcID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VKLfsBewIcID");
      builder.Property(e => e.HerkunftVertrProvID2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VertrID2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.ProvisionAbsOW2).HasColumnName("VKLfsBewProvisionAbsOW2");
      builder.Property(e => e.ProvisionProzent2).HasColumnName("VKLfsBewProvisionProzent2");
      builder.Property(e => e.Laenge).HasColumnName("VKLfsBewLaenge");
      builder.Property(e => e.Breite).HasColumnName("VKLfsBewBreite");
      // This column and several below, from AbrechnungDatumVon through SMVertrAufteilBemerk, are
      // spelled with the prefix VkLfsBew, with a lower-case k. Column names are passed on exactly
      // as written, so each spelling must match the real column and must not be aligned with the
      // VKLfsBew names.
      builder.Property(e => e.LagerAusgangManuell).HasColumnName("VkLfsBewLagerAusgangManuell");
      builder.Property(e => e.GruppierungsID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.GruppierungsTyp).HasColumnName("VKLfsBewGruppierungsTyp");
      builder.Property(e => e.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.SkontoKontoID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.LadelistenPaketNr).HasColumnName("VKLfsBewLadelistenPaketNr");
      builder.Property(e => e.TonerEingebaut).HasColumnName("VKLfsBewTonerEingebaut");
      builder.Property(e => e.Option6).HasColumnName("VKLfsBewOption6");
      builder.Property(e => e.Option7).HasColumnName("VKLfsBewOption7");
      builder.Property(e => e.Option8).HasColumnName("VKLfsBewOption8");
      builder.Property(e => e.Option9).HasColumnName("VKLfsBewOption9");
      builder.Property(e => e.Option10).HasColumnName("VKLfsBewOption10");
      builder.Property(e => e.NumOption6).HasColumnName("VKLfsBewNumOption6");
      builder.Property(e => e.NumOption7).HasColumnName("VKLfsBewNumOption7");
      builder.Property(e => e.NumOption8).HasColumnName("VKLfsBewNumOption8");
      builder.Property(e => e.NumOption9).HasColumnName("VKLfsBewNumOption9");
      builder.Property(e => e.NumOption10).HasColumnName("VKLfsBewNumOption10");
      builder.Property(e => e.StrOption6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewStrOption6");
      builder.Property(e => e.StrOption7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewStrOption7");
      builder.Property(e => e.StrOption8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewStrOption8");
      builder.Property(e => e.StrOption9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewStrOption9");
      builder.Property(e => e.StrOption10).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewStrOption10");
      builder.Property(e => e.DatumOption6).HasColumnName("VKLfsBewDatumOption6");
      builder.Property(e => e.DatumOption7).HasColumnName("VKLfsBewDatumOption7");
      builder.Property(e => e.DatumOption8).HasColumnName("VKLfsBewDatumOption8");
      builder.Property(e => e.DatumOption9).HasColumnName("VKLfsBewDatumOption9");
      builder.Property(e => e.DatumOption10).HasColumnName("VKLfsBewDatumOption10");
      builder.Property(e => e.PSPDetKalkID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.Montagepreise).HasColumnName("VKLfsBewMontagepreise");
      // VaterSNIDMehrfach has no HasColumnName, so its column is named VaterSNIDMehrfach by
      // convention. It is a variable-length string of up to 4000 characters, unlike the 14-wide
      // VaterSNID key.
      builder.Property(e => e.VaterSNIDMehrfach).HasColumnType("Varchar2").HasMaxLength(4000);
      builder.Property(e => e.VertrKunPrBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.PreisZuschlag1OW).HasColumnName("VKLfsBewPreisZuschlag1OW");
      builder.Property(e => e.PreisZuschlag2OW).HasColumnName("VKLfsBewPreisZuschlag2OW");
      builder.Property(e => e.PreisZuschlag3OW).HasColumnName("VKLfsBewPreisZuschlag3OW");
      builder.Property(e => e.PreisZuschlag1HW).HasColumnName("VKLfsBewPreisZuschlag1HW");
      builder.Property(e => e.PreisZuschlag2HW).HasColumnName("VKLfsBewPreisZuschlag2HW");
      builder.Property(e => e.PreisZuschlag3HW).HasColumnName("VKLfsBewPreisZuschlag3HW");
      builder.Property(e => e.LiefProvisionOW).HasColumnName("VKLfsBewLiefProvisionOW");
      builder.Property(e => e.LiefProvisionHW).HasColumnName("VKLfsBewLiefProvisionHW");
      builder.Property(e => e.TransportKostenOW).HasColumnName("VKLfsBewTransportKostenOW");
      builder.Property(e => e.TransportKostenHW).HasColumnName("VKLfsBewTransportKostenHW");
      builder.Property(e => e.TransportErloeseOW).HasColumnName("VKLfsBewTransportErloeseOW");
      builder.Property(e => e.TransportErloeseHW).HasColumnName("VKLfsBewTransportErloeseHW");
      builder.Property(e => e.VerpackungKostenOW).HasColumnName("VKLfsBewVerpackungKostenOW");
      builder.Property(e => e.VerpackungKostenHW).HasColumnName("VKLfsBewVerpackungKostenHW");
      builder.Property(e => e.VerpackungErloeseOW).HasColumnName("VKLfsBewVerpackungErloeseOW");
      builder.Property(e => e.VerpackungErloeseHW).HasColumnName("VKLfsBewVerpackungErloeseHW");
      builder.Property(e => e.Satztyp).HasColumnName("VKLfsBewSatztyp");
      // SMVertrIDAbrechnUeMenge has no navigation. Its neighbours VKLfsIDAbgerechnUeMenge and
      // VKRecIDAbgerechnUeMenge are foreign keys for the last two relationships below.
      builder.Property(e => e.SMVertrIDAbrechnUeMenge).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VKLfsIDAbgerechnUeMenge).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.VKRecIDAbgerechnUeMenge).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.AbgerechnUeMenge).HasColumnName("VKLfsBewAbgerechnUeMenge");
      builder.Property(e => e.TransferDepotID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.LiefProvisionProz).HasColumnName("VKLfsBewLiefProvisionProz");
      builder.Property(e => e.PrjID2).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.NichtZuFakturieren).HasColumnName("VKLfsBewNichtZuFakturieren");
      builder.Property(e => e.AppInfo).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsBewAppInfo");
      builder.Property(e => e.AbrechnungDatumVon).HasColumnName("VkLfsBewAbrechnungDatumVon");
      builder.Property(e => e.AbrechnungDatumBis).HasColumnName("VkLfsBewAbrechnungDatumBis");
      builder.Property(e => e.ZaehlerStart).HasColumnName("VkLfsBewZaehlerStart");
      builder.Property(e => e.ZaehlerEnde).HasColumnName("VkLfsBewZaehlerEnde");
      builder.Property(e => e.ZaehlerStartDatum).HasColumnName("VkLfsBewZaehlerStartDatum");
      builder.Property(e => e.ZaehlerEndeDatum).HasColumnName("VkLfsBewZaehlerEndeDatum");
      builder.Property(e => e.ZaehlerVerbrauch).HasColumnName("VkLfsBewZaehlerVerbrauch");
      builder.Property(e => e.ZaehlerInklMenge).HasColumnName("VkLfsBewZaehlerInklMenge");
      builder.Property(e => e.ZaehlerAnzMonate).HasColumnName("VkLfsBewZaehlerAnzMonate");
      builder.Property(e => e.ZaehlTypID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.PoolSMVertrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.ZaehlerAbrechnKomp).HasColumnName("VKLfsBewZaehlerAbrechnKomp");
      builder.Property(e => e.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);
      builder.Property(e => e.BerechnungVon).HasColumnName("VkLfsBewBerechnungVon");
      builder.Property(e => e.BerechnungBis).HasColumnName("VkLfsBewBerechnungBis");
      builder.Property(e => e.ServiceKode).HasColumnType("Varchar2").HasMaxLength(255).HasColumnName("VkLfsBewServiceKode");
      builder.Property(e => e.SMVertrAktTyp).HasColumnName("VkLfsBewSMVertrAktTyp");
      builder.Property(e => e.SMVertrAufteilAkt).HasColumnName("VkLfsBewSMVertrAufteilAkt");
      builder.Property(e => e.SMVertrAufteilBemerk).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VkLfsBewSMVertrAufteilBemerk");
      builder.Property(e => e.SMVertrIDPacketArt).HasColumnType("Char").HasMaxLength(14);
      // This upper-case property name is also its column name, because no HasColumnName is given.
      builder.Property(e => e.SMVERTRAGIDSNSTATISTIK).HasColumnType("Varchar2").HasMaxLength(4000);
      builder.Property(e => e.ProdStuID).HasColumnType("Char").HasMaxLength(14);
      // Each HasOne(...).WithMany() declares a navigation on this entity only; the other entity
      // gets no collection pointing back. HasForeignKey ties the navigation to a property already
      // configured above, so EF uses that existing column rather than inventing a shadow foreign
      // key. The reference points at the other entity's primary key. Whether each link is
      // required, and its default delete behaviour, follow from whether the foreign key property
      // can be null.
      builder.HasOne(q => q.VKLieferscheine).WithMany().HasForeignKey(q => q.VKLfsID);
      builder.HasOne(q => q.Auftraege).WithMany().HasForeignKey(q => q.AufID);
      builder.HasOne(q => q.AuftraegeBewegungen).WithMany().HasForeignKey(q => q.AufBewID);
      builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
      // Masseinheiten is reached through six navigations in all: VPK1, VPK2, MassID and the three
      // TeuZu MassID properties. Each has its own foreign key, so including several of them joins
      // the Masseinheiten table once for each navigation included.
      builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
      builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
      builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
      builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
      // Konten is linked twice, through KontoID here and through SkontoKontoID further down.
      // Because the two navigations are separate, the same row can refer to two different Konten
      // rows.
      builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
      builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
      builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
      builder.HasOne(q => q.Zusatzkostentraeger).WithMany().HasForeignKey(q => q.ZktrID);
      // Vertreter is linked through VertrID here and through VertrID2 further down.
      // HerkunftVertrProvID and HerkunftVertrProvID2 are mapped only as columns.
      builder.HasOne(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
      builder.HasOne(q => q.Seriennummern_VaterSNID).WithMany().HasForeignKey(q => q.VaterSNID);
      builder.HasOne(q => q.Masseinheiten_VKLfsBewTeuZuMassID).WithMany().HasForeignKey(q => q.VKLfsBewTeuZuMassID);
      builder.HasOne(q => q.Masseinheiten_VKLfsBewTeuZu2MassID).WithMany().HasForeignKey(q => q.VKLfsBewTeuZu2MassID);
      builder.HasOne(q => q.Masseinheiten_VKLfsBewTeuZu3MassID).WithMany().HasForeignKey(q => q.VKLfsBewTeuZu3MassID);
      // Kunden_KonfigurationSNKunID is the only link to Kunden in this configuration, through
      // KonfigurationSNKunID.
      builder.HasOne(q => q.Kunden_KonfigurationSNKunID).WithMany().HasForeignKey(q => q.KonfigurationSNKunID);
      builder.HasOne(q => q.Vertreter_VertrID2).WithMany().HasForeignKey(q => q.VertrID2);
      // Artikel_HauptMatrixArtID is a second link to Artikel beside the one through ArtID.
      // ArtMatrixID is mapped only as a column.
      builder.HasOne(q => q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(q => q.HauptMatrixArtID);
      builder.HasOne(q => q.Konten_SkontoKontoID).WithMany().HasForeignKey(q => q.SkontoKontoID);
      // This second link to VKLieferscheine goes through VKLfsIDAbgerechnUeMenge and is kept apart
      // from the VKLfsID link at the start of this block. Without the explicit foreign key, EF
      // could not tell which column each navigation uses.
      builder.HasOne(q => q.VKLieferscheine_VKLfsIDAbgerechnUeMenge).WithMany().HasForeignKey(q => q.VKLfsIDAbgerechnUeMenge);
      // VKRechnungen_VKRecIDAbgerechnUeMenge is the only link to VKRechnungen, through
      // VKRecIDAbgerechnUeMenge.
      builder.HasOne(q => q.VKRechnungen_VKRecIDAbgerechnUeMenge).WithMany().HasForeignKey(q => q.VKRecIDAbgerechnUeMenge);
    }
  }
}
