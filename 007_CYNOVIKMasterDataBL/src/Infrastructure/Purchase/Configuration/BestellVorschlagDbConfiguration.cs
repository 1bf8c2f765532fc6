/*
 * Maps the BestellVorschlagDb entity onto the BESTELLVORSCHLAG table for EF Core through a single
 * Configure method that EF Core runs while it builds the model, before any query or save uses this
 * entity. Most value columns carry a BestVor prefix that the entity properties lack, while
 * identifier and audit columns keep the property name as their column name. Identifiers are stored
 * as fixed-width Char columns and free text as Varchar2, each with an explicit length. The key is
 * filled on the client when a row is added, UpdateCnt guards updates against concurrent writers,
 * and four navigations link a row to one article and to up to three unit records.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;
/// <summary>
/// Implementing IEntityTypeConfiguration lets a model builder apply this class through
/// ApplyConfiguration or an assembly scan. The class keeps no state, so applying it to a fresh
/// ModelBuilder always yields the same mapping.
/// </summary>
public class BestellVorschlagDbConfiguration : IEntityTypeConfiguration<BestellVorschlagDb>
{
    /// <summary>
    /// Properties are named by string with no CLR type given, so EF Core takes each type from the
    /// matching member of BestellVorschlagDb. A name that matches no member makes model building
    /// throw, which means renaming an entity property without updating its string here fails at
    /// startup rather than at compile time.
    /// </summary>
    public void Configure(EntityTypeBuilder<BestellVorschlagDb> builder)
    {
        // The table name is given explicitly, so the entity class name has no effect on which SQL
        // table is used.
        builder.ToTable("BESTELLVORSCHLAG");
        // The key is named by the string "ID", and the next line renames its column to BestVorID,
        // so SQL uses BestVorID while LINQ queries and change tracking use ID.
        builder.HasKey("ID");

        // EF Core runs the generator when the entity is added to the context with ID still at its
        // default value, so a new row has its key before the INSERT is sent; an ID set explicitly
        // beforehand is kept. Because the column is Char with length 14, the value must fit in 14
        // characters, and a fixed-width char column pads shorter values with blanks.
        builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("BestVorID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is the only identifier column sized at 3 characters instead of 14, so wider
        // values do not fit this column.
        builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
        // Identifier columns that have no HasColumnName, such as BenID, keep the property name as
        // their column name, unlike the BestVor-prefixed value columns.
        builder.Property("BenID").HasColumnType("Char").HasMaxLength(14);
        // Where only HasColumnName is given, EF Core derives the column type and length from its
        // defaults for the property's CLR type, so changing that type in BestellVorschlagDb also
        // changes the column type the model expects.
        builder.Property("Datum").HasColumnName("BestVorDatum");
        builder.Property("Typ").HasColumnName("BestVorTyp");
        builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ArtMatrixID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("DepotID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MinBestand").HasColumnName("BestVorMinBestand");
        builder.Property("MaxBestand").HasColumnName("BestVorMaxBestand");
        builder.Property("Verfuegbarkeit").HasColumnName("BestVorVerfuegbarkeit");
        builder.Property("Ausgaenge").HasColumnName("BestVorAusgaenge");
        builder.Property("Eingaenge").HasColumnName("BestVorEingaenge");
        builder.Property("FehlMenge").HasColumnName("BestVorFehlMenge");
        builder.Property("BestellVorschlag").HasColumnName("BestVorBestellVorschlag");
        builder.Property("Verkaufe").HasColumnName("BestVorVerkaufe");
        builder.Property("VerkaufeVorJahr").HasColumnName("BestVorVerkaufeVorJahr");
        builder.Property("LetzterEinkaufsPreis").HasColumnName("BestVorLetzterEinkaufsPreis");
        builder.Property("StandardEinkaufsPreis").HasColumnName("BestVorStandardEinkaufsPreis");
        builder.Property("BestellGroesse").HasColumnName("BestVorBestellGroesse");
        builder.Property("Bestand").HasColumnName("BestVorBestand");
        builder.Property("WochenBedarf").HasColumnName("BestVorWochenBedarf");
        builder.Property("GesammteAbgaenge").HasColumnName("BestVorGesammteAbgaenge");
        // The twelve numbered Abgaenge columns, and further down the twelve numbered Eingaenge
        // columns, are independent scalar columns. Nothing here ties them to each other or to
        // GesammteAbgaenge or Eingaenge, so any sum or consistency between them depends on the
        // code that fills them.
        builder.Property("Abgaenge1").HasColumnName("BestVorAbgaenge1");
        builder.Property("Abgaenge2").HasColumnName("BestVorAbgaenge2");
        builder.Property("Abgaenge3").HasColumnName("BestVorAbgaenge3");
        builder.Property("Abgaenge4").HasColumnName("BestVorAbgaenge4");
        builder.Property("Abgaenge5").HasColumnName("BestVorAbgaenge5");
        builder.Property("Abgaenge6").HasColumnName("BestVorAbgaenge6");
        builder.Property("Abgaenge7").HasColumnName("BestVorAbgaenge7");
        builder.Property("Abgaenge8").HasColumnName("BestVorAbgaenge8");
        builder.Property("Abgaenge9").HasColumnName("BestVorAbgaenge9");
        builder.Property("Abgaenge10").HasColumnName("BestVorAbgaenge10");
        builder.Property("Abgaenge11").HasColumnName("BestVorAbgaenge11");
        builder.Property("Abgaenge12").HasColumnName("BestVorAbgaenge12");
        builder.Property("BestellMenge").HasColumnName("BestVorBestellMenge");
        builder.Property("LiefID").HasColumnType("Char").HasMaxLength(14);
        // The WunschTermin group and the Termin group each store a date together with separate KW,
        // KWJahr and Tage columns. EF Core treats these as four unrelated values, so changing one
        // of them does not update the others.
        builder.Property("WunschTerminDatum").HasColumnName("BestVorWunschTerminDatum");
        builder.Property("WunschTerminKW").HasColumnName("BestVorWunschTerminKW");
        builder.Property("WunschTerminKWJahr").HasColumnName("BestVorWunschTerminKWJahr");
        builder.Property("WunschTerminTage").HasColumnName("BestVorWunschTerminTage");
        builder.Property("TerminDatum").HasColumnName("BestVorTerminDatum");
        builder.Property("TerminKW").HasColumnName("BestVorTerminKW");
        builder.Property("TerminKWJahr").HasColumnName("BestVorTerminKWJahr");
        builder.Property("TerminTage").HasColumnName("BestVorTerminTage");
        builder.Property("OK").HasColumnName("BestVorOK");
        // This column is Varchar2 with a 500-character limit, and Bemerkung2 uses the same width.
        // By comparison, the InfoString columns allow 100 characters, RUP, DEC and KodeAusschr
        // allow 50, and CIG and CUP allow 20.
        builder.Property("Bemerkung").HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestVorBemerkung");
        // EF Core puts the UpdateCnt value read at load time into the WHERE clause of every UPDATE
        // and DELETE for this entity. If another writer has changed it in the meantime, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. This is a plain concurrency
        // token rather than a row version, so the value changes only when the saving code sets a
        // new one. For example, if both writers load 5 and A saves 6, B's update with UpdateCnt =
        // 5 matches nothing and fails.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        // CreateUser and UpdateUser are plain Char(14) columns. Nothing in this mapping fills them
        // on insert or update.
        builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Ziel").HasColumnName("BestVorZiel");
        builder.Property("BestellVorschlagGenau").HasColumnName("BestVorBestellVorschlagGenau");
        builder.Property("StuID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("GegenDepotID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KunID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("AufBewID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("AufStuID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Eingaenge1").HasColumnName("BestVorEingaenge1");
        builder.Property("Eingaenge2").HasColumnName("BestVorEingaenge2");
        builder.Property("Eingaenge3").HasColumnName("BestVorEingaenge3");
        builder.Property("Eingaenge4").HasColumnName("BestVorEingaenge4");
        builder.Property("Eingaenge5").HasColumnName("BestVorEingaenge5");
        builder.Property("Eingaenge6").HasColumnName("BestVorEingaenge6");
        builder.Property("Eingaenge7").HasColumnName("BestVorEingaenge7");
        builder.Property("Eingaenge8").HasColumnName("BestVorEingaenge8");
        builder.Property("Eingaenge9").HasColumnName("BestVorEingaenge9");
        builder.Property("Eingaenge10").HasColumnName("BestVorEingaenge10");
        builder.Property("Eingaenge11").HasColumnName("BestVorEingaenge11");
        builder.Property("Eingaenge12").HasColumnName("BestVorEingaenge12");
        builder.Property("CIG").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BestVorCIG");
        builder.Property("CUP").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BestVorCUP");
        builder.Property("PSPDetID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PreisOW").HasColumnName("BestVorPreisOW");
        builder.Property("GesamtPreisOW").HasColumnName("BestVorGesamtPreisOW");
        builder.Property("ZeilenRabatt1").HasColumnName("BestVorZeilenRabatt1");
        builder.Property("ZeilenRabatt2").HasColumnName("BestVorZeilenRabatt2");
        builder.Property("ZeilenRabatt3").HasColumnName("BestVorZeilenRabatt3");
        builder.Property("ZeilenRabatt4").HasColumnName("BestVorZeilenRabatt4");
        builder.Property("ZeilenRabatt5").HasColumnName("BestVorZeilenRabatt5");
        builder.Property("ZusZeilenRabatt1").HasColumnName("BestVorZusZeilenRabatt1");
        builder.Property("ZusZeilenRabatt2").HasColumnName("BestVorZusZeilenRabatt2");
        builder.Property("ZusZeilenRabatt3").HasColumnName("BestVorZusZeilenRabatt3");
        builder.Property("ZusZeilenRabatt4").HasColumnName("BestVorZusZeilenRabatt4");
        builder.Property("ZusZeilenRabatt5").HasColumnName("BestVorZusZeilenRabatt5");
        builder.Property("ZeilenRabattAbsOW").HasColumnName("BestVorZeilenRabattAbsOW");
        builder.Property("ZRabattAbsVPK1OW").HasColumnName("BestVorZRabattAbsVPK1OW");
        builder.Property("WarenRabatt").HasColumnName("BestVorWarenRabatt");
        builder.Property("JahresPraemie").HasColumnName("BestVorJahresPraemie");
        builder.Property("ExtraPraemie1").HasColumnName("BestVorExtraPraemie1");
        builder.Property("ExtraPraemie1a").HasColumnName("BestVorExtraPraemie1a");
        builder.Property("ExtraPraemieAbs1aOW").HasColumnName("BestVorExtraPraemieAbs1aOW");
        builder.Property("ExtraPraemie2").HasColumnName("BestVorExtraPraemie2");
        builder.Property("ExtraPraemieAbs2OW").HasColumnName("BestVorExtraPraemieAbs2OW");
        builder.Property("JahresPraemieOW").HasColumnName("BestVorJahresPraemieOW");
        builder.Property("ExtraPraemie1OW").HasColumnName("BestVorExtraPraemie1OW");
        builder.Property("ExtraPraemie2OW").HasColumnName("BestVorExtraPraemie2OW");
        // The Info columns are not declared in numeric order: InfoMenge11 to 15 come before
        // InfoMenge1 to 10. The order of the Property calls does not affect the model, so
        // regrouping these lines changes nothing.
        builder.Property("InfoMenge11").HasColumnName("BestVorInfoMenge11");
        builder.Property("InfoMenge12").HasColumnName("BestVorInfoMenge12");
        builder.Property("InfoMenge13").HasColumnName("BestVorInfoMenge13");
        builder.Property("InfoMenge14").HasColumnName("BestVorInfoMenge14");
        builder.Property("InfoMenge15").HasColumnName("BestVorInfoMenge15");
        builder.Property("InfoDatum1").HasColumnName("BestVorInfoDatum1");
        builder.Property("InfoString1").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("BestVorInfoString1");
        builder.Property("InfoString2").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("BestVorInfoString2");
        builder.Property("InfoBetrag1").HasColumnName("BestVorInfoBetrag1");
        builder.Property("InfoBetrag2").HasColumnName("BestVorInfoBetrag2");
        builder.Property("InfoBetrag3").HasColumnName("BestVorInfoBetrag3");
        builder.Property("InfoBetrag4").HasColumnName("BestVorInfoBetrag4");
        builder.Property("InfoBetrag5").HasColumnName("BestVorInfoBetrag5");
        builder.Property("InfoBetrag6").HasColumnName("BestVorInfoBetrag6");
        builder.Property("InfoBetrag7").HasColumnName("BestVorInfoBetrag7");
        builder.Property("InfoBetrag8").HasColumnName("BestVorInfoBetrag8");
        builder.Property("InfoBetrag9").HasColumnName("BestVorInfoBetrag9");
        builder.Property("InfoBetrag10").HasColumnName("BestVorInfoBetrag10");
        builder.Property("InfoBetrag11").HasColumnName("BestVorInfoBetrag11");
        builder.Property("InfoBetrag12").HasColumnName("BestVorInfoBetrag12");
        builder.Property("InfoBetrag13").HasColumnName("BestVorInfoBetrag13");
        builder.Property("InfoBetrag14").HasColumnName("BestVorInfoBetrag14");
        builder.Property("InfoBetrag15").HasColumnName("BestVorInfoBetrag15");
        builder.Property("InfoMenge6").HasColumnName("BestVorInfoMenge6");
        builder.Property("InfoMenge7").HasColumnName("BestVorInfoMenge7");
        builder.Property("InfoMenge8").HasColumnName("BestVorInfoMenge8");
        builder.Property("InfoMenge9").HasColumnName("BestVorInfoMenge9");
        builder.Property("InfoMenge10").HasColumnName("BestVorInfoMenge10");
        builder.Property("InfoMenge2").HasColumnName("BestVorInfoMenge2");
        builder.Property("InfoMenge3").HasColumnName("BestVorInfoMenge3");
        builder.Property("InfoMenge4").HasColumnName("BestVorInfoMenge4");
        builder.Property("InfoMenge5").HasColumnName("BestVorInfoMenge5");
        builder.Property("InfoMenge1").HasColumnName("BestVorInfoMenge1");
        builder.Property("InfoOption1").HasColumnName("BestVorInfoOption1");
        builder.Property("InfoOption2").HasColumnName("BestVorInfoOption2");
        builder.Property("InfoOption3").HasColumnName("BestVorInfoOption3");
        builder.Property("InfoOption4").HasColumnName("BestVorInfoOption4");
        builder.Property("InfoOption5").HasColumnName("BestVorInfoOption5");
        builder.Property("ExtraPraemieAbs1OW").HasColumnName("BestVorExtraPraemieAbs1OW");
        builder.Property("InfoProzent1").HasColumnName("BestVorInfoProzent1");
        builder.Property("InfoProzent2").HasColumnName("BestVorInfoProzent2");
        builder.Property("InfoProzent3").HasColumnName("BestVorInfoProzent3");
        // Each of the two VPK groups pairs a unit key with a quantity column and a conversion
        // column. The unit keys MassIDVPK1 and MassIDVPK2 also serve as foreign keys for the
        // navigations configured at the end of this method.
        builder.Property("MassIDVPK1").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MengeVPK1").HasColumnName("BestVorMengeVPK1");
        builder.Property("UmrechnungVPK1").HasColumnName("BestVorUmrechnungVPK1");
        builder.Property("MassIDVPK2").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MengeVPK2").HasColumnName("BestVorMengeVPK2");
        builder.Property("UmrechnungVPK2").HasColumnName("BestVorUmrechnungVPK2");
        // Like StuID, KunID, DepotID, LiefID and the other ID columns that have no navigation in
        // this class, the currency IDs are mapped here only as Char(14) columns, so this
        // configuration declares no relationship for them.
        builder.Property("HauptWaehrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("WaehrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("BeginnFremdbearbeitung").HasColumnName("BestVorBeginnFremdbearbeitung");
        builder.Property("RUP").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BestVorRUP");
        builder.Property("DEC").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BestVorDEC");
        builder.Property("KodeAusschr").HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BestVorKodeAusschr");
        builder.Property("SaisonID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ArtNumDetID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("DokZustandID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KzusAdrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ProjektKZusAdrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ExtraPraemie1b").HasColumnName("BestVorExtraPraemie1b");
        builder.Property("ExtraPraemieAbs1bOW").HasColumnName("BestVorExtraPraemieAbs1bOW");
        builder.Property("SonderPrBewIDEK").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PreisEinheit").HasColumnName("BestVorPreisEinheit");
        builder.Property("Bemerkung2").HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestVorBemerkung2");
        builder.Property("JahresPraemie2").HasColumnName("BestVorJahresPraemie2");

        // Passing null to WithMany declares a one-to-many relationship with no collection on
        // ArtikelDb, so an article exposes none of these rows. ArtID is named as the foreign key,
        // so EF Core uses that existing column instead of adding a shadow key of its own.
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany(navigationExpression: null)
            .HasForeignKey(q => q.ArtID);

        // MasseinheitenDb is referenced three times, each through its own navigation and foreign
        // key. Naming the key column for each one keeps the three relationships apart. Because no
        // inverse collection is given, none of them needs a matching property on MasseinheitenDb.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten)
            .WithMany(navigationExpression: null)
            .HasForeignKey(q => q.MassID);

        // The VPK1 unit navigation resolves through MassIDVPK1, so it can point to a different
        // unit record than the one reached through MassID.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK1)
            .WithMany(navigationExpression: null)
            .HasForeignKey(q => q.MassIDVPK1);

        // This relationship has the same shape as the VPK1 relationship but resolves through
        // MassIDVPK2. The three unit links can point to one shared record or to three different
        // ones.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK2)
            .WithMany(navigationExpression: null)
            .HasForeignKey(q => q.MassIDVPK2);
    }
}
