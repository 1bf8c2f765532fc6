/*
 * Maps the LagerBewegungenDb entity onto the LAGERBEWEGUNGEN table for Entity Framework Core,
 * which calls Configure once while it builds the model, before any query or save uses the entity.
 * The method sets the table and key, renames most columns with a LagerBew prefix, and sets fixed
 * and variable text types and lengths. Last, it adds nine many-to-one links to other entities. The
 * mapping only takes effect if the context's model building applies this class, for example
 * through ApplyConfiguration or an assembly scan.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    /// <summary>
    /// Holds no state, so one instance can configure the model and then be thrown away; all the
    /// work is the fluent calls on the builder passed in.
    /// </summary>
    public class LagerBewegungenDbConfiguration : IEntityTypeConfiguration<LagerBewegungenDb>
    {
        /// <summary>
        /// Each call sets one property's metadata on the builder, so the order of the property
        /// blocks does not matter. Properties not named here keep EF Core's conventions, and where
        /// no HasColumnName is given the column keeps the property's own name.
        /// </summary>
        public void Configure(EntityTypeBuilder<LagerBewegungenDb> builder)
        {
            // Every query and save for this entity uses this table name, so it must match the
            // table's name in the database exactly.
            builder.ToTable("LAGERBEWEGUNGEN");

            // ID is the only primary key, so the change tracker identifies rows by it alone. Two
            // tracked instances with the same ID in one context cause an error.
            builder.HasKey(t => t.ID);

            // When an entity is added with ID still at its CLR default, EF Core asks
            // RadixNewIdValueGenerator for a value; an ID set by the caller is kept as it is. EF
            // Core itself does not check that a generated or supplied value fits in the 14
            // characters; the database does.
            builder.Property(t => t.ID)
                .HasColumnName("LagerBewID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID is the only ID column here set to 3 characters instead of 14. It has no
            // navigation, so EF Core neither joins it nor checks that the value it holds exists
            // anywhere.
            builder.Property(t => t.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // LagerID is also the foreign key of the Lager navigation set up at the end, so its
            // type and length should stay in step with the key it points to.
            builder.Property(t => t.LagerID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Only the column name changes here; the column type comes from the property's CLR
            // type through the provider's defaults.
            builder.Property(t => t.Position)
                .HasColumnName("LagerBewPosition");

            builder.Property(t => t.PositionZusatz)
                .HasColumnName("LagerBewPositionZusatz");

            // Like DepotID, GegenDepotID, the Herkunft IDs and several more below, this is a plain
            // key-like column with no relationship. Lookups through it have to be written by hand.
            builder.Property(t => t.LagerSchabID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.Buchung)
                .HasColumnName("LagerBewBuchung");

            builder.Property(t => t.Richtung)
                .HasColumnName("LagerBewRichtung");

            builder.Property(t => t.Vorzeichen)
                .HasColumnName("LagerBewVorzeichen");

            builder.Property(t => t.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Stellplatz and GegenStellplatz use a variable-length type of up to 20 characters,
            // unlike the fixed-length Char used for IDs, so short values are not padded to the
            // full length.
            builder.Property(t => t.Stellplatz)
                .HasColumnName("LagerBewStellplatz")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            builder.Property(t => t.GegenDepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.GegenStellplatz)
                .HasColumnName("LagerBewGegenStellplatz")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            // ArtID is the foreign key for the Artikel navigation.
            builder.Property(t => t.ArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.ArtMatrixID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.StuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // MassIDVPK1, MassIDVPK2 and MassID all point to the same unit entity, each through
            // its own navigation, as set up at the end.
            builder.Property(t => t.MassIDVPK1)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The quantity and conversion columns only get new names. Nothing in this mapping
            // computes one from another or keeps them consistent.
            builder.Property(t => t.MengeVPK1)
                .HasColumnName("LagerBewMengeVPK1");

            builder.Property(t => t.UmrechnungVPK1)
                .HasColumnName("LagerBewUmrechnungVPK1");

            builder.Property(t => t.MassIDVPK2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.MengeVPK2)
                .HasColumnName("LagerBewMengeVPK2");

            builder.Property(t => t.UmrechnungVPK2)
                .HasColumnName("LagerBewUmrechnungVPK2");

            builder.Property(t => t.MassID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            
            builder.Property(t => t.Menge)
                .HasColumnName("LagerBewMenge");

            builder.Property(t => t.StueckMengeArt)
                .HasColumnName("LagerBewStueckMengeArt");

            builder.Property(t => t.StueckMengeFaktor)
                .HasColumnName("LagerBewStueckMengeFaktor");

            // Price, total, processing and net amounts come in OW and HW pairs that are stored
            // side by side. EF Core writes whatever the entity holds, so keeping a pair or a total
            // consistent with its parts is up to the code that sets them.
            builder.Property(t => t.PreisMass)
                .HasColumnName("LagerBewPreisMass");

            builder.Property(t => t.PreisEinheit)
                .HasColumnName("LagerBewPreisEinheit");

            builder.Property(t => t.PreisOW)
                .HasColumnName("LagerBewPreisOW");

            builder.Property(t => t.PreisHW)
                .HasColumnName("LagerBewPreisHW");

            builder.Property(t => t.GesamtPreisOW)
                .HasColumnName("LagerBewGesamtPreisOW");

            builder.Property(t => t.GesamtPreisHW)
                .HasColumnName("LagerBewGesamtPreisHW");

            builder.Property(t => t.BearbeitOW)
                .HasColumnName("LagerBewBearbeitOW");

            builder.Property(t => t.BearbeitHW)
                .HasColumnName("LagerBewBearbeitHW");

            builder.Property(t => t.GesamtBearbeitOW)
                .HasColumnName("LagerBewGesamtBearbeitOW");

            builder.Property(t => t.GesamtBearbeitHW)
                .HasColumnName("LagerBewGesamtBearbeitHW");

            // The five line discount columns and the absolute OW and HW discount columns are
            // mapped one to one with no rules attached.
            builder.Property(t => t.ZeilenRabatt1)
                .HasColumnName("LagerBewZeilenRabatt1");

            builder.Property(t => t.ZeilenRabatt2)
                .HasColumnName("LagerBewZeilenRabatt2");

            builder.Property(t => t.ZeilenRabatt3)
                .HasColumnName("LagerBewZeilenRabatt3");

            builder.Property(t => t.ZeilenRabatt4)
                .HasColumnName("LagerBewZeilenRabatt4");

            builder.Property(t => t.ZeilenRabatt5)
                .HasColumnName("LagerBewZeilenRabatt5");

            builder.Property(t => t.ZeilenRabattAbsOW)
                .HasColumnName("LagerBewZeilenRabattAbsOW");

            builder.Property(t => t.ZeilenRabattAbsHW)
                .HasColumnName("LagerBewZeilenRabattAbsHW");

            builder.Property(t => t.WarenRabatt)
                .HasColumnName("LagerBewWarenRabatt");

            builder.Property(t => t.HerkunftPreisID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.HerkunftRabattID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.HerkunftBearbPreisID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // UpdateCnt is added to the WHERE clause of every UPDATE and DELETE of this entity,
            // with the value read when the row was loaded. If another writer changed it in the
            // meantime, no row matches and SaveChanges throws DbUpdateConcurrencyException. This
            // mapping does not change the value itself.
            builder.Property(t => t.UpdateCnt)
                .IsConcurrencyToken(true);

            // CreateUser and UpdateUser are only typed and sized here; nothing in this
            // configuration fills them in on insert or update.
            builder.Property(t => t.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.PreisAktID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.GesamtNettoOW)
                .HasColumnName("LagerBewGesamtNettoOW");

            builder.Property(t => t.GesamtNettoHW)
                .HasColumnName("LagerBewGesamtNettoHW");

            builder.Property(t => t.GesamtBearbNettoOW)
                .HasColumnName("LagerBewGesamtBearbNettoOW");

            builder.Property(t => t.GesamtBearbNettoHW)
                .HasColumnName("LagerBewGesamtBearbNettoHW");

            builder.Property(t => t.FremdeWare)
                .HasColumnName("LagerBewFremdeWare");

            builder.Property(t => t.ProdAktuell)
                .HasColumnName("LagerBewProdAktuell");

            builder.Property(t => t.HerkunftBearbeitID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // BJahr is a fixed 8-character text column, not a number, so it is compared and sorted
            // as text.
            builder.Property(t => t.BJahr)
                .HasColumnName("LagerBewBJahr")
                .HasColumnType("Char")
                .HasMaxLength(8);

            builder.Property(t => t.PreisEbene)
                .HasColumnName("LagerBewPreisEbene");

            // Weight and volume values and their unit columns are stored as separate plain
            // columns. No conversion between units happens here.
            builder.Property(t => t.GewichtEinheit)
                .HasColumnName("LagerBewGewichtEinheit");

            builder.Property(t => t.Gewicht)
                .HasColumnName("LagerBewGewicht");

            builder.Property(t => t.GewichtTara)
                .HasColumnName("LagerBewGewichtTara");

            builder.Property(t => t.VolumenEinheit)
                .HasColumnName("LagerBewVolumenEinheit");

            builder.Property(t => t.Volumen)
                .HasColumnName("LagerBewVolumen");

            // StplID and GegenStplID are the foreign keys for the two navigations to the same
            // storage-place entity, so each needs its own explicit key.
            builder.Property(t => t.StplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.GegenStplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.KontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.KoaID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.KoeID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.VtsID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            
            // AenderIndex is variable-length text with at most 20 characters.
            builder.Property(t => t.AenderIndex)
                .HasColumnName("LagerBewAenderIndex")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            builder.Property(t => t.AufBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.AufStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Datum, KW and KWJahr are three separate columns. This mapping does not derive KW or
            // KWJahr from Datum or check that they agree.
            builder.Property(t => t.Datum)
                .HasColumnName("LagerBewDatum");

            builder.Property(t => t.KW)
                .HasColumnName("LagerBewKW");

            builder.Property(t => t.KWJahr)
                .HasColumnName("LagerBewKWJahr");

            // Bemerkung allows up to 500 characters. Longer text is not cut off by EF Core and
            // fails in the database when the row is saved.
            builder.Property(t => t.Bemerkung)
                .HasColumnName("LagerBewBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.ZktrID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Even though its name suggests a key, FKID has no relationship set up here and is
            // stored as a renamed 14-character text column.
            builder.Property(t => t.FKID)
                .HasColumnName("LagerBewFKID")
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.PrjID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.RscRepNummer)
                .HasColumnName("LagerBewRscRepNummer");

            builder.Property(t => t.PSPDetID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.PreisAktSelZeilen)
                .HasColumnName("LagerBewPreisAktSelZeilen");

            builder.Property(t => t.CreateTyp)
                .HasColumnName("LagerBewCreateTyp");

            // ProdStuID and ProdID are the foreign keys for the ProduktionenStuecklisten and
            // Produktionen navigations.
            builder.Property(t => t.ProdStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(t => t.ProdID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Option1 through Option10 are general-purpose columns whose type follows the
            // property's CLR type, since only the name is set.
            builder.Property(t => t.Option1)
                .HasColumnName("LagerBewOption1");

            builder.Property(t => t.Option2)
                .HasColumnName("LagerBewOption2");

            builder.Property(t => t.Option3)
                .HasColumnName("LagerBewOption3");

            builder.Property(t => t.Option4)
                .HasColumnName("LagerBewOption4");

            builder.Property(t => t.Option5)
                .HasColumnName("LagerBewOption5");

            builder.Property(t => t.Option6)
                .HasColumnName("LagerBewOption6");

            builder.Property(t => t.Option7)
                .HasColumnName("LagerBewOption7");

            builder.Property(t => t.Option8)
                .HasColumnName("LagerBewOption8");

            builder.Property(t => t.Option9)
                .HasColumnName("LagerBewOption9");

            builder.Property(t => t.Option10)
                .HasColumnName("LagerBewOption10");

            // NumOption1 through NumOption10 are numbered columns that differ only in their names.
            builder.Property(t => t.NumOption1)
                .HasColumnName("LagerBewNumOption1");

            builder.Property(t => t.NumOption2)
                .HasColumnName("LagerBewNumOption2");

            builder.Property(t => t.NumOption3)
                .HasColumnName("LagerBewNumOption3");

            builder.Property(t => t.NumOption4)
                .HasColumnName("LagerBewNumOption4");

            builder.Property(t => t.NumOption5)
                .HasColumnName("LagerBewNumOption5");

            builder.Property(t => t.NumOption6)
                .HasColumnName("LagerBewNumOption6");

            builder.Property(t => t.NumOption7)
                .HasColumnName("LagerBewNumOption7");

            builder.Property(t => t.NumOption8)
                .HasColumnName("LagerBewNumOption8");

            builder.Property(t => t.NumOption9)
                .HasColumnName("LagerBewNumOption9");

            builder.Property(t => t.NumOption10)
                .HasColumnName("LagerBewNumOption10");

            // StrOption1 through StrOption10 are each variable-length text with at most 500
            // characters.
            builder.Property(t => t.StrOption1)
                .HasColumnName("LagerBewStrOption1")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption2)
                .HasColumnName("LagerBewStrOption2")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption3)
                .HasColumnName("LagerBewStrOption3")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption4)
                .HasColumnName("LagerBewStrOption4")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption5)
                .HasColumnName("LagerBewStrOption5")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption6)
                .HasColumnName("LagerBewStrOption6")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption7)
                .HasColumnName("LagerBewStrOption7")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption8)
                .HasColumnName("LagerBewStrOption8")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption9)
                .HasColumnName("LagerBewStrOption9")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(t => t.StrOption10)
                .HasColumnName("LagerBewStrOption10")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            // DatumOption1 through DatumOption10 take their column type from the property type,
            // just like the other option groups.
            builder.Property(t => t.DatumOption1)
                .HasColumnName("LagerBewDatumOption1");

            builder.Property(t => t.DatumOption2)
                .HasColumnName("LagerBewDatumOption2");

            builder.Property(t => t.DatumOption3)
                .HasColumnName("LagerBewDatumOption3");

            builder.Property(t => t.DatumOption4)
                .HasColumnName("LagerBewDatumOption4");

            builder.Property(t => t.DatumOption5)
                .HasColumnName("LagerBewDatumOption5");

            builder.Property(t => t.DatumOption6)
                .HasColumnName("LagerBewDatumOption6");

            builder.Property(t => t.DatumOption7)
                .HasColumnName("LagerBewDatumOption7");

            builder.Property(t => t.DatumOption8)
                .HasColumnName("LagerBewDatumOption8");

            builder.Property(t => t.DatumOption9)
                .HasColumnName("LagerBewDatumOption9");

            builder.Property(t => t.DatumOption10)
                .HasColumnName("LagerBewDatumOption10");

            // Each HasOne().WithMany() sets up a one-way many-to-one link: this entity has the
            // navigation, and the other side has no collection. Because the foreign key property
            // is named, EF Core uses the existing ID column and does not create a shadow key of
            // its own. Whether a link is required, and so its default delete behaviour, depends on
            // whether the key property is nullable.
            builder.HasOne(q => q.Lager).WithMany().HasForeignKey(q => q.LagerID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Three navigations lead to the same unit entity, so without an explicit foreign key
            // for each, EF Core could not tell which ID column belongs to which navigation.
            builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
            builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // The two storage-place navigations use explicit keys for the same reason, with StplID
            // for one and GegenStplID for the other.
            builder.HasOne(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
            builder.HasOne(q => q.Stellplaetze_GegenStplID).WithMany().HasForeignKey(q => q.GegenStplID);
            // These links are set up only at model level. Loading the related rows still needs
            // Include or lazy loading set up elsewhere.
            builder.HasOne(q => q.ProduktionenStuecklisten).WithMany().HasForeignKey(q => q.ProdStuID);
            builder.HasOne(q => q.Produktionen).WithMany().HasForeignKey(q => q.ProdID);
        }
    }
}
