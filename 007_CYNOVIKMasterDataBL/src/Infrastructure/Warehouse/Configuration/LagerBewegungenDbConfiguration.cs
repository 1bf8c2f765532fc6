/*
 * Maps the warehouse-movement entity LagerBewegungenDb onto the LAGERBEWEGUNGEN table for Entity
 * Framework Core. Configure runs once while EF Core builds the model, provided the class is
 * registered with the context. Most properties are addressed by string name and either keep their
 * own name as the column name or are renamed with a LagerBew prefix. Identifier columns are fixed
 * to Char with explicit lengths, and free text to Varchar2. The key gets a generated value,
 * UpdateCnt guards against lost updates, and six many-to-one links at the end tie each movement to
 * its warehouse, template, depots and storage places.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

/// <summary>
/// Configuration object for one entity type; it holds no state, so the same instance can configure
/// any model build.
/// </summary>
public class LagerBewegungenDbConfiguration : IEntityTypeConfiguration<LagerBewegungenDb>
{
    /// <summary>
    /// Each string passed to Property must match a CLR property of LagerBewegungenDb. The compiler
    /// does not check these names, so renaming a property only shows up when the model is built.
    /// </summary>
    public void Configure(EntityTypeBuilder<LagerBewegungenDb> builder)
    {
        // No schema is given, so the table resolves in the default schema of the provider and
        // connection.
        builder.ToTable("LAGERBEWEGUNGEN");
        // The key is the string-named ID property; the next line maps it to the LagerBewID column.
        builder.HasKey("ID");
        // The value generator fills ID when an entity is added while ID still holds its default
        // (null for a string), so callers may leave it empty. The column is a fixed-width Char of
        // 14, the same width used for the other identifier columns below.
        builder.Property("ID").HasColumnName("LagerBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        // FirmaID is only 3 characters wide, unlike the 14-character identifiers, so longer values
        // do not fit this column.
        builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
        builder.Property("LagerID").HasColumnType("Char").HasMaxLength(14);
        // Properties with HasColumnName get a LagerBew-prefixed column, e.g. Position reads and
        // writes LagerBewPosition. Properties without it, such as LagerID above, use the property
        // name unchanged as the column name.
        builder.Property("Position").HasColumnName("LagerBewPosition");
        builder.Property("PositionZusatz").HasColumnName("LagerBewPositionZusatz");
        builder.Property("LagerSchabID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Buchung").HasColumnName("LagerBewBuchung");
        builder.Property("Richtung").HasColumnName("LagerBewRichtung");
        builder.Property("Vorzeichen").HasColumnName("LagerBewVorzeichen");
        builder.Property("DepotID").HasColumnType("Char").HasMaxLength(14);
        // Stellplatz is free text up to 20 characters, separate from the StplID reference
        // configured further down.
        builder.Property("Stellplatz").HasColumnName("LagerBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property("GegenDepotID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("GegenStellplatz").HasColumnName("LagerBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ArtMatrixID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("StuID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MassIDVPK1").HasColumnType("Char").HasMaxLength(14);
        // Quantity, price and weight columns like this one set no column type, so the provider
        // chooses it from the CLR type of the property.
        builder.Property("MengeVPK1").HasColumnName("LagerBewMengeVPK1");
        builder.Property("UmrechnungVPK1").HasColumnName("LagerBewUmrechnungVPK1");
        builder.Property("MassIDVPK2").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MengeVPK2").HasColumnName("LagerBewMengeVPK2");
        builder.Property("UmrechnungVPK2").HasColumnName("LagerBewUmrechnungVPK2");
        builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Menge").HasColumnName("LagerBewMenge");
        builder.Property("StueckMengeArt").HasColumnName("LagerBewStueckMengeArt");
        builder.Property("StueckMengeFaktor").HasColumnName("LagerBewStueckMengeFaktor");
        builder.Property("PreisMass").HasColumnName("LagerBewPreisMass");
        builder.Property("PreisEinheit").HasColumnName("LagerBewPreisEinheit");
        builder.Property("PreisOW").HasColumnName("LagerBewPreisOW");
        builder.Property("PreisHW").HasColumnName("LagerBewPreisHW");
        builder.Property("GesamtPreisOW").HasColumnName("LagerBewGesamtPreisOW");
        builder.Property("GesamtPreisHW").HasColumnName("LagerBewGesamtPreisHW");
        builder.Property("BearbeitOW").HasColumnName("LagerBewBearbeitOW");
        builder.Property("BearbeitHW").HasColumnName("LagerBewBearbeitHW");
        builder.Property("GesamtBearbeitOW").HasColumnName("LagerBewGesamtBearbeitOW");
        builder.Property("GesamtBearbeitHW").HasColumnName("LagerBewGesamtBearbeitHW");
        builder.Property("ZeilenRabatt1").HasColumnName("LagerBewZeilenRabatt1");
        builder.Property("ZeilenRabatt2").HasColumnName("LagerBewZeilenRabatt2");
        builder.Property("ZeilenRabatt3").HasColumnName("LagerBewZeilenRabatt3");
        builder.Property("ZeilenRabatt4").HasColumnName("LagerBewZeilenRabatt4");
        builder.Property("ZeilenRabatt5").HasColumnName("LagerBewZeilenRabatt5");
        builder.Property("ZeilenRabattAbsOW").HasColumnName("LagerBewZeilenRabattAbsOW");
        builder.Property("ZeilenRabattAbsHW").HasColumnName("LagerBewZeilenRabattAbsHW");
        builder.Property("WarenRabatt").HasColumnName("LagerBewWarenRabatt");
        builder.Property("HerkunftPreisID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("HerkunftRabattID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("HerkunftBearbPreisID").HasColumnType("Char").HasMaxLength(14);
        // EF Core adds the originally read UpdateCnt to the WHERE clause of each UPDATE and
        // DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing here
        // changes the value, so it is only compared, never advanced, by this mapping.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        // CreateUser and UpdateUser are stored as 14-character identifiers, not as names.
        builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PreisAktID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("GesamtNettoOW").HasColumnName("LagerBewGesamtNettoOW");
        builder.Property("GesamtNettoHW").HasColumnName("LagerBewGesamtNettoHW");
        builder.Property("GesamtBearbNettoOW").HasColumnName("LagerBewGesamtBearbNettoOW");
        builder.Property("GesamtBearbNettoHW").HasColumnName("LagerBewGesamtBearbNettoHW");
        builder.Property("FremdeWare").HasColumnName("LagerBewFremdeWare");
        builder.Property("ProdAktuell").HasColumnName("LagerBewProdAktuell");
        builder.Property("HerkunftBearbeitID").HasColumnType("Char").HasMaxLength(14);
        // BJahr is a fixed 8-character text column, not a number or date.
        builder.Property("BJahr").HasColumnName("LagerBewBJahr").HasColumnType("Char").HasMaxLength(8);
        builder.Property("PreisEbene").HasColumnName("LagerBewPreisEbene");
        builder.Property("GewichtEinheit").HasColumnName("LagerBewGewichtEinheit");
        builder.Property("Gewicht").HasColumnName("LagerBewGewicht");
        builder.Property("GewichtTara").HasColumnName("LagerBewGewichtTara");
        builder.Property("VolumenEinheit").HasColumnName("LagerBewVolumenEinheit");
        builder.Property("Volumen").HasColumnName("LagerBewVolumen");
        builder.Property("StplID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("GegenStplID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KontoID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KoaID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KoeID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("VtsID").HasColumnType("Char").HasMaxLength(14);
        // AenderIndex is variable text up to 20 characters under a LagerBew-prefixed column.
        builder.Property("AenderIndex").HasColumnName("LagerBewAenderIndex").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property("AufBewID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("AufStuID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Datum").HasColumnName("LagerBewDatum");
        builder.Property("KW").HasColumnName("LagerBewKW");
        builder.Property("KWJahr").HasColumnName("LagerBewKWJahr");
        // EF Core does not check HasMaxLength on SaveChanges, so a remark longer than 500
        // characters goes to the database and the database decides the outcome.
        builder.Property("Bemerkung").HasColumnName("LagerBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("ZktrID").HasColumnType("Char").HasMaxLength(14);
        // FKID is the only identifier here that gets both a LagerBew prefix and the Char 14 type.
        builder.Property("FKID").HasColumnName("LagerBewFKID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PrjID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("RscRepNummer").HasColumnName("LagerBewRscRepNummer");
        builder.Property("PSPDetID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PreisAktSelZeilen").HasColumnName("LagerBewPreisAktSelZeilen");
        builder.Property("CreateTyp").HasColumnName("LagerBewCreateTyp");
        builder.Property("ProdStuID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ProdID").HasColumnType("Char").HasMaxLength(14);
        // Four groups of ten option columns follow (Option, NumOption, StrOption, DatumOption),
        // each renamed with the LagerBew prefix. Only the StrOption group sets an explicit column
        // type.
        builder.Property("Option1").HasColumnName("LagerBewOption1");
        builder.Property("Option2").HasColumnName("LagerBewOption2");
        builder.Property("Option3").HasColumnName("LagerBewOption3");
        builder.Property("Option4").HasColumnName("LagerBewOption4");
        builder.Property("Option5").HasColumnName("LagerBewOption5");
        builder.Property("Option6").HasColumnName("LagerBewOption6");
        builder.Property("Option7").HasColumnName("LagerBewOption7");
        builder.Property("Option8").HasColumnName("LagerBewOption8");
        builder.Property("Option9").HasColumnName("LagerBewOption9");
        builder.Property("Option10").HasColumnName("LagerBewOption10");
        builder.Property("NumOption1").HasColumnName("LagerBewNumOption1");
        builder.Property("NumOption2").HasColumnName("LagerBewNumOption2");
        builder.Property("NumOption3").HasColumnName("LagerBewNumOption3");
        builder.Property("NumOption4").HasColumnName("LagerBewNumOption4");
        builder.Property("NumOption5").HasColumnName("LagerBewNumOption5");
        builder.Property("NumOption6").HasColumnName("LagerBewNumOption6");
        builder.Property("NumOption7").HasColumnName("LagerBewNumOption7");
        builder.Property("NumOption8").HasColumnName("LagerBewNumOption8");
        builder.Property("NumOption9").HasColumnName("LagerBewNumOption9");
        builder.Property("NumOption10").HasColumnName("LagerBewNumOption10");
        // Each StrOption column is Varchar2 with up to 500 characters, the same limit as
        // Bemerkung.
        builder.Property("StrOption1").HasColumnName("LagerBewStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption2").HasColumnName("LagerBewStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption3").HasColumnName("LagerBewStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption4").HasColumnName("LagerBewStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption5").HasColumnName("LagerBewStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption6").HasColumnName("LagerBewStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption7").HasColumnName("LagerBewStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption8").HasColumnName("LagerBewStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption9").HasColumnName("LagerBewStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("StrOption10").HasColumnName("LagerBewStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property("DatumOption1").HasColumnName("LagerBewDatumOption1");
        builder.Property("DatumOption2").HasColumnName("LagerBewDatumOption2");
        builder.Property("DatumOption3").HasColumnName("LagerBewDatumOption3");
        builder.Property("DatumOption4").HasColumnName("LagerBewDatumOption4");
        builder.Property("DatumOption5").HasColumnName("LagerBewDatumOption5");
        builder.Property("DatumOption6").HasColumnName("LagerBewDatumOption6");
        builder.Property("DatumOption7").HasColumnName("LagerBewDatumOption7");
        builder.Property("DatumOption8").HasColumnName("LagerBewDatumOption8");
        builder.Property("DatumOption9").HasColumnName("LagerBewDatumOption9");
        builder.Property("DatumOption10").HasColumnName("LagerBewDatumOption10");
        // WithMany() with no argument declares no collection on LagerDb, so the link can be
        // navigated only from the movement. The foreign key is the LagerID property. No delete
        // behaviour is set, so EF Core's convention applies: cascade for a required key,
        // client-side set-null for an optional one.
        builder.HasOne<LagerDb>(q => q.Lager).WithMany().HasForeignKey(q => q.LagerID);
        // The template link uses LagerSchabID; nothing in this mapping ties the template to the
        // warehouse of the same row.
        builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen).WithMany().HasForeignKey(q => q.LagerSchabID);
        // Two relationships point at DepotsDb. Each is bound to its own navigation and foreign
        // key, so EF Core does not have to choose between DepotID and GegenDepotID.
        builder.HasOne<DepotsDb>(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
        // Depots_GegenDepotID loads the depot named by GegenDepotID, which is independent of the
        // depot loaded through Depots.
        builder.HasOne<DepotsDb>(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID);
        // The storage-place link goes through StplID, not the Stellplatz text column, so the two
        // can differ unless other code keeps them in line.
        builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
        // Same pattern as the depot pair: GegenStplID gets its own navigation, so both storage
        // places of a movement can be loaded at once.
        builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze_GegenStplID).WithMany().HasForeignKey(q => q.GegenStplID);
    }
}
