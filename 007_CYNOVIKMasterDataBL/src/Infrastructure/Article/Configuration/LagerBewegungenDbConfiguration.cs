/*
 * Maps the stock-movement entity LagerBewegungenDb onto the LAGERBEWEGUNGEN table for Entity
 * Framework Core. EF Core runs Configure while it builds the model for a context that applies this
 * configuration. The method sets the key and its value generator, per-column names, database types
 * and lengths, and an optimistic-concurrency token. It then declares eight many-to-one references
 * to stock, depot, article, parts-list and unit entities. The result is read each time the model
 * is built, so nothing here runs per query or per save.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

/// <summary>
/// Holds no state: every mapping decision is made inside Configure, and nothing else in the class
/// affects the model.
/// </summary>
public class LagerBewegungenDbConfiguration : IEntityTypeConfiguration<LagerBewegungenDb>
{
    /// <summary>
    /// Runs once per model build, not per context instance, so side effects here would not repeat
    /// per request.
    /// </summary>
    public void Configure(EntityTypeBuilder<LagerBewegungenDb> builder)
    {
        // Without this explicit name, EF Core would derive the table name from the DbSet property
        // or the class name, and queries would target a different table.
        builder.ToTable("LAGERBEWEGUNGEN");
        // The key is the string ID alone, so two entities with the same ID in one context are
        // treated as the same row, and tracking a second one fails.
        builder.HasKey(q => q.ID);

        // The property ID is stored in the column LagerBewID as a fixed-width Char(14). When an
        // entity is added with ID still at its default (null for a string), EF Core asks
        // RadixNewIdValueGenerator for a value before insert. If an ID is set explicitly, the
        // generator is skipped.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("LagerBewID").HasValueGenerator<RadixNewIdValueGenerator>();
        // Most Char(14) reference columns keep the property name as the column name, so FirmaID
        // maps to FirmaID. Only properties given HasColumnName get a LagerBew-prefixed column.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.LagerID).HasColumnType("Char").HasMaxLength(14);
        // Properties with a column name but no HasColumnType keep the provider's default store
        // type for their CLR type, so changing the C# type here changes the expected column type.
        builder.Property(q => q.Position).HasColumnName("LagerBewPosition");
        builder.Property(q => q.PositionZusatz).HasColumnName("LagerBewPositionZusatz");
        builder.Property(q => q.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Buchung).HasColumnName("LagerBewBuchung");
        builder.Property(q => q.Richtung).HasColumnName("LagerBewRichtung");
        builder.Property(q => q.Vorzeichen).HasColumnName("LagerBewVorzeichen");
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        // Varchar2 is variable-width, unlike the Char columns. EF Core does not check HasMaxLength
        // before saving, so a Stellplatz longer than 20 characters is rejected only by the
        // database.
        builder.Property(q => q.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("LagerBewStellplatz");
        builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("LagerBewGegenStellplatz");
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        // VPK1, VPK2 and the unsuffixed set each carry their own unit id, quantity and, for VPK1
        // and VPK2, a conversion column. Each of the three unit ids gets its own navigation at the
        // end of Configure.
        builder.Property(q => q.MengeVPK1).HasColumnName("LagerBewMengeVPK1");
        builder.Property(q => q.UmrechnungVPK1).HasColumnName("LagerBewUmrechnungVPK1");
        builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK2).HasColumnName("LagerBewMengeVPK2");
        builder.Property(q => q.UmrechnungVPK2).HasColumnName("LagerBewUmrechnungVPK2");
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Menge).HasColumnName("LagerBewMenge");
        builder.Property(q => q.StueckMengeArt).HasColumnName("LagerBewStueckMengeArt");
        builder.Property(q => q.StueckMengeFaktor).HasColumnName("LagerBewStueckMengeFaktor");
        builder.Property(q => q.PreisMass).HasColumnName("LagerBewPreisMass");
        builder.Property(q => q.PreisEinheit).HasColumnName("LagerBewPreisEinheit");
        // Price, processing, total and net amounts come in OW/HW pairs. Each member of a pair is
        // mapped to its own column, so adding a pair needs two mappings.
        builder.Property(q => q.PreisOW).HasColumnName("LagerBewPreisOW");
        builder.Property(q => q.PreisHW).HasColumnName("LagerBewPreisHW");
        builder.Property(q => q.GesamtPreisOW).HasColumnName("LagerBewGesamtPreisOW");
        builder.Property(q => q.GesamtPreisHW).HasColumnName("LagerBewGesamtPreisHW");
        builder.Property(q => q.BearbeitOW).HasColumnName("LagerBewBearbeitOW");
        builder.Property(q => q.BearbeitHW).HasColumnName("LagerBewBearbeitHW");
        builder.Property(q => q.GesamtBearbeitOW).HasColumnName("LagerBewGesamtBearbeitOW");
        builder.Property(q => q.GesamtBearbeitHW).HasColumnName("LagerBewGesamtBearbeitHW");
        builder.Property(q => q.ZeilenRabatt1).HasColumnName("LagerBewZeilenRabatt1");
        builder.Property(q => q.ZeilenRabatt2).HasColumnName("LagerBewZeilenRabatt2");
        builder.Property(q => q.ZeilenRabatt3).HasColumnName("LagerBewZeilenRabatt3");
        builder.Property(q => q.ZeilenRabatt4).HasColumnName("LagerBewZeilenRabatt4");
        builder.Property(q => q.ZeilenRabatt5).HasColumnName("LagerBewZeilenRabatt5");
        builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("LagerBewZeilenRabattAbsOW");
        builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("LagerBewZeilenRabattAbsHW");
        builder.Property(q => q.WarenRabatt).HasColumnName("LagerBewWarenRabatt");
        builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftBearbPreisID).HasColumnType("Char").HasMaxLength(14);
        // EF Core adds the originally loaded UpdateCnt to the WHERE clause of every UPDATE and
        // DELETE for this entity. Example: a row is loaded with UpdateCnt 5, and another writer
        // saves it as 6. Our update then matches zero rows and SaveChanges throws
        // DbUpdateConcurrencyException. Nothing in this mapping increments the value, so the
        // saving code must change it.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // User references use the same Char(14) width as the other ID columns.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GesamtNettoOW).HasColumnName("LagerBewGesamtNettoOW");
        builder.Property(q => q.GesamtNettoHW).HasColumnName("LagerBewGesamtNettoHW");
        builder.Property(q => q.GesamtBearbNettoOW).HasColumnName("LagerBewGesamtBearbNettoOW");
        builder.Property(q => q.GesamtBearbNettoHW).HasColumnName("LagerBewGesamtBearbNettoHW");
        builder.Property(q => q.FremdeWare).HasColumnName("LagerBewFremdeWare");
        builder.Property(q => q.ProdAktuell).HasColumnName("LagerBewProdAktuell");
        builder.Property(q => q.HerkunftBearbeitID).HasColumnType("Char").HasMaxLength(14);
        // BJahr is fixed-width Char(8) under a prefixed column name, unlike the numeric KW and
        // KWJahr columns below.
        builder.Property(q => q.BJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("LagerBewBJahr");
        builder.Property(q => q.PreisEbene).HasColumnName("LagerBewPreisEbene");
        builder.Property(q => q.GewichtEinheit).HasColumnName("LagerBewGewichtEinheit");
        builder.Property(q => q.Gewicht).HasColumnName("LagerBewGewicht");
        builder.Property(q => q.GewichtTara).HasColumnName("LagerBewGewichtTara");
        builder.Property(q => q.VolumenEinheit).HasColumnName("LagerBewVolumenEinheit");
        builder.Property(q => q.Volumen).HasColumnName("LagerBewVolumen");
        builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AenderIndex).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("LagerBewAenderIndex");
        builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Datum).HasColumnName("LagerBewDatum");
        builder.Property(q => q.KW).HasColumnName("LagerBewKW");
        builder.Property(q => q.KWJahr).HasColumnName("LagerBewKWJahr");
        // Bemerkung allows up to 500 characters as Varchar2. Longer text fails at the database,
        // not in EF Core.
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewBemerkung");
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        // FKID is the only reference-style ID here mapped to a LagerBew-prefixed column, so its
        // column name differs from the FirmaID pattern.
        builder.Property(q => q.FKID).HasColumnType("Char").HasMaxLength(14).HasColumnName("LagerBewFKID");
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.RscRepNummer).HasColumnName("LagerBewRscRepNummer");
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktSelZeilen).HasColumnName("LagerBewPreisAktSelZeilen");
        builder.Property(q => q.CreateTyp).HasColumnName("LagerBewCreateTyp");
        builder.Property(q => q.ProdStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
        // The ten generic Option columns, like NumOption and DatumOption below, set only a column
        // name. Their store types follow the CLR types declared on the entity.
        builder.Property(q => q.Option1).HasColumnName("LagerBewOption1");
        builder.Property(q => q.Option2).HasColumnName("LagerBewOption2");
        builder.Property(q => q.Option3).HasColumnName("LagerBewOption3");
        builder.Property(q => q.Option4).HasColumnName("LagerBewOption4");
        builder.Property(q => q.Option5).HasColumnName("LagerBewOption5");
        builder.Property(q => q.Option6).HasColumnName("LagerBewOption6");
        builder.Property(q => q.Option7).HasColumnName("LagerBewOption7");
        builder.Property(q => q.Option8).HasColumnName("LagerBewOption8");
        builder.Property(q => q.Option9).HasColumnName("LagerBewOption9");
        builder.Property(q => q.Option10).HasColumnName("LagerBewOption10");
        builder.Property(q => q.NumOption1).HasColumnName("LagerBewNumOption1");
        builder.Property(q => q.NumOption2).HasColumnName("LagerBewNumOption2");
        builder.Property(q => q.NumOption3).HasColumnName("LagerBewNumOption3");
        builder.Property(q => q.NumOption4).HasColumnName("LagerBewNumOption4");
        builder.Property(q => q.NumOption5).HasColumnName("LagerBewNumOption5");
        builder.Property(q => q.NumOption6).HasColumnName("LagerBewNumOption6");
        builder.Property(q => q.NumOption7).HasColumnName("LagerBewNumOption7");
        builder.Property(q => q.NumOption8).HasColumnName("LagerBewNumOption8");
        builder.Property(q => q.NumOption9).HasColumnName("LagerBewNumOption9");
        builder.Property(q => q.NumOption10).HasColumnName("LagerBewNumOption10");
        // All ten string options share one shape: Varchar2(500) with a LagerBew-prefixed column.
        builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption1");
        builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption2");
        builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption3");
        builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption4");
        builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption5");
        builder.Property(q => q.StrOption6).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption6");
        builder.Property(q => q.StrOption7).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption7");
        builder.Property(q => q.StrOption8).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption8");
        builder.Property(q => q.StrOption9).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption9");
        builder.Property(q => q.StrOption10).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("LagerBewStrOption10");
        builder.Property(q => q.DatumOption1).HasColumnName("LagerBewDatumOption1");
        builder.Property(q => q.DatumOption2).HasColumnName("LagerBewDatumOption2");
        builder.Property(q => q.DatumOption3).HasColumnName("LagerBewDatumOption3");
        builder.Property(q => q.DatumOption4).HasColumnName("LagerBewDatumOption4");
        builder.Property(q => q.DatumOption5).HasColumnName("LagerBewDatumOption5");
        builder.Property(q => q.DatumOption6).HasColumnName("LagerBewDatumOption6");
        builder.Property(q => q.DatumOption7).HasColumnName("LagerBewDatumOption7");
        builder.Property(q => q.DatumOption8).HasColumnName("LagerBewDatumOption8");
        builder.Property(q => q.DatumOption9).HasColumnName("LagerBewDatumOption9");
        builder.Property(q => q.DatumOption10).HasColumnName("LagerBewDatumOption10");

        // WithMany() without an argument leaves LagerDb without a collection navigation. No
        // HasPrincipalKey is given, so LagerID refers to LagerDb's primary key.
        builder
            .HasOne<LagerDb>(p => p.Lager)
            .WithMany()
            .HasForeignKey(q => q.LagerID);

        // DepotsDb is referenced twice. Binding each navigation to its own foreign key keeps
        // DepotID and GegenDepotID as two separate relationships instead of letting conventions
        // pair them.
        builder
            .HasOne<DepotsDb>(p => p.Depots)
            .WithMany()
            .HasForeignKey(q => q.DepotID);

        // GegenStellplatz and GegenStplID have no navigation in this configuration. Only the
        // counter-depot is linked as an entity.
        builder
            .HasOne<DepotsDb>(p => p.Depots_GegenDepotID)
            .WithMany()
            .HasForeignKey(q => q.GegenDepotID);

        // Only ArtID is linked to ArtikelDb. ArtMatrixID stays a plain column here, so loading
        // Artikel never uses it.
        builder
            .HasOne<ArtikelDb>(p => p.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);

        // StuID points to StuecklistenDb. ProdStuID and AufStuID are mapped only as columns and
        // have no navigation here.
        builder
            .HasOne<StuecklistenDb>(p => p.Stuecklisten)
            .WithMany()
            .HasForeignKey(q => q.StuID);

        // MasseinheitenDb is referenced three times, once per unit id. Each HasOne names its own
        // navigation and foreign key so the VPK1, VPK2 and base units remain distinct.
        builder
            .HasOne<MasseinheitenDb>(p => p.Masseinheiten_MassIDVPK1)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK1);

        builder
            .HasOne<MasseinheitenDb>(p => p.Masseinheiten_MassIDVPK2)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK2);

        // The base unit MassID uses the unsuffixed Masseinheiten navigation. When loading units,
        // include the navigation that matches the quantity column in use.
        builder
            .HasOne<MasseinheitenDb>(p => p.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID);
    }
}
