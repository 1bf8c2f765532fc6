/*
 * Maps the article-depot entity ArtikelDepotdatenDb onto its table for Entity Framework Core,
 * which calls Configure while building the model of any context that applies this configuration.
 * Configure sets the table and key and gives the 14-character key a value generator. It fixes
 * column types and lengths for identifier and text properties, renames most data columns with an
 * ArtDepot prefix, and marks UpdateCnt as the concurrency token. It ends with six many-to-one
 * links to related entities, and every mapping here has to match the existing table's columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelDepotdatenDbConfiguration : IEntityTypeConfiguration<ArtikelDepotdatenDb>
{
    /// <summary>
    /// Each call on builder only records metadata and touches no database. Statement order does not
    /// change the resulting model, except that a later call on the same property overrides an
    /// earlier one.
    /// </summary>
    public void Configure(EntityTypeBuilder<ArtikelDepotdatenDb> builder)
    {
        // The table name comes from DbConstants, not the class name, so renaming the entity class
        // leaves the table unchanged.
        builder.ToTable(DbConstants.TableName.ARTIKELDEPOTDATEN);
        // ID is the sole primary key and EF tracks entities by it, so attaching two instances with
        // the same ID to one context raises an error.
        builder.HasKey(q => q.ID);

        // The key is stored in column ArtDepotID with a length of 14. Because a value generator is
        // set, EF fills ID when an entity is added while ID still holds its default value, and
        // keeps any value the caller already set.
        builder.Property(q => q.ID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14).HasColumnName("ArtDepotID")
               .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID allows 3 characters while the other identifiers here allow 14. EF Core does not
        // check lengths on save, so an overlong value is rejected only by the database.
        builder.Property(q => q.FirmaID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(3);

        builder.Property(q => q.ArtID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        // ArtMatrixID and SaisonID get column settings but no relationship in this configuration,
        // so no navigation or foreign key is modelled for them.
        builder.Property(q => q.ArtMatrixID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.DepotID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.SaisonID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        // A property given only a column name keeps the store type the provider picks for its CLR
        // type. The ArtDepot prefix is what matches the table's column, and dropping it would make
        // EF query a column named after the property instead.
        builder.Property(q => q.MindestBestand).HasColumnName("ArtDepotMindestBestand");

        builder.Property(q => q.MaximalBestand).HasColumnName("ArtDepotMaximalBestand");

        builder.Property(q => q.Stellplatz).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(20).HasColumnName("ArtDepotStellplatz");

        builder.Property(q => q.KlaID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.ArtMassID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        // EF puts the UpdateCnt value it originally read into the WHERE clause of UPDATE and
        // DELETE, and SaveChanges throws DbUpdateConcurrencyException when no row matches. This
        // mapping does not mark the counter as generated, so nothing here changes its value.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

        // CreateUser and UpdateUser are stored as 14-character identifiers with no relationship to
        // another entity in this mapping.
        builder.Property(q => q.CreateUser).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.UpdateUser).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.Produktion).HasColumnName("ArtDepotProduktion");

        builder.Property(q => q.StellplatzEin).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(20).HasColumnName("ArtDepotStellplatzEin");

        builder.Property(q => q.StellplatzAus).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(20).HasColumnName("ArtDepotStellplatzAus");

        builder.Property(q => q.MinBestellMenge).HasColumnName("ArtDepotMinBestellMenge");

        builder.Property(q => q.EinheitenVerpackung).HasColumnName("ArtDepotEinheitenVerpackung");

        builder.Property(q => q.MeldeBestand).HasColumnName("ArtDepotMeldeBestand");

        builder.Property(q => q.Produktionszeit).HasColumnName("ArtDepotProduktionszeit");

        builder.Property(q => q.ProduktionBuffer).HasColumnName("ArtDepotProduktionBuffer");

        builder.Property(q => q.VerbrauchMonat).HasColumnName("ArtDepotVerbrauchMonat");

        builder.Property(q => q.LieferServiceGrad).HasColumnName("ArtDepotLieferServiceGrad");

        builder.Property(q => q.BeschaffKostenHW).HasColumnName("ArtDepotBeschaffKostenHW");

        builder.Property(q => q.HauptWaehrID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.StplID).HasColumnType(DbSettings.COLUMNTYPE.Char).HasMaxLength(14);

        builder.Property(q => q.OptLosGroesse).HasColumnName("ArtDepotOptLosGroesse");

        builder.Property(q => q.ProduktionBufferKal).HasColumnName("ArtDepotProduktionBufferKal");

        builder.Property(q => q.StplMindestBestand).HasColumnName("ArtDepotStplMindestBestand");

        builder.Property(q => q.StplMaximalBestand).HasColumnName("ArtDepotStplMaximalBestand");

        builder.Property(q => q.MinBestandDyn).HasColumnName("ArtDepotMinBestandDyn");

        builder.Property(q => q.MinBestandTage).HasColumnName("ArtDepotMinBestandTage");

        builder.Property(q => q.MaxBestandTage).HasColumnName("ArtDepotMaxBestandTage");

        builder.Property(q => q.TageVerbrauchHist).HasColumnName("ArtDepotTageVerbrauchHist");

        builder.Property(q => q.AutomProdAuf).HasColumnName("ArtDepotAutomProdAuf");

        builder.Property(q => q.VorlaufzeitPlanmengen).HasColumnName("ArtDepotVorlaufzeitPlanmengen");

        builder.Property(q => q.CalcTageHistorisch).HasColumnName("ArtDepotCalcTageHistorisch");

        builder.Property(q => q.CalcTageZukunft).HasColumnName("ArtDepotCalcTageZukunft");

        builder.Property(q => q.NumOption1).HasColumnName("ArtDepotNumOption1");

        builder.Property(q => q.NumOption2).HasColumnName("ArtDepotNumOption2");

        builder.Property(q => q.NumOption3).HasColumnName("ArtDepotNumOption3");

        builder.Property(q => q.NumOption4).HasColumnName("ArtDepotNumOption4");

        builder.Property(q => q.NumOption5).HasColumnName("ArtDepotNumOption5");

        builder.Property(q => q.Option1).HasColumnName("ArtDepotOption1");

        builder.Property(q => q.Option2).HasColumnName("ArtDepotOption2");

        builder.Property(q => q.Option3).HasColumnName("ArtDepotOption3");

        builder.Property(q => q.Option4).HasColumnName("ArtDepotOption4");

        builder.Property(q => q.Option5).HasColumnName("ArtDepotOption5");

        builder.Property(q => q.NumOption6).HasColumnName("ArtDepotNumOption6");

        builder.Property(q => q.NumOption7).HasColumnName("ArtDepotNumOption7");

        builder.Property(q => q.NumOption8).HasColumnName("ArtDepotNumOption8");

        builder.Property(q => q.NumOption9).HasColumnName("ArtDepotNumOption9");

        builder.Property(q => q.NumOption10).HasColumnName("ArtDepotNumOption10");

        builder.Property(q => q.Option6).HasColumnName("ArtDepotOption6");

        builder.Property(q => q.Option7).HasColumnName("ArtDepotOption7");

        builder.Property(q => q.Option8).HasColumnName("ArtDepotOption8");

        builder.Property(q => q.Option9).HasColumnName("ArtDepotOption9");

        builder.Property(q => q.Option10).HasColumnName("ArtDepotOption10");

        // StrOption1 to StrOption10 share one shape, variable-length text of up to 500 characters,
        // while the other option groups set only a column name.
        builder.Property(q => q.StrOption1).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption1");

        builder.Property(q => q.StrOption2).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption2");

        builder.Property(q => q.StrOption3).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption3");

        builder.Property(q => q.StrOption4).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption4");

        builder.Property(q => q.StrOption5).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption5");

        builder.Property(q => q.StrOption6).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption6");

        builder.Property(q => q.StrOption7).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption7");

        builder.Property(q => q.StrOption8).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption8");

        builder.Property(q => q.StrOption9).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption9");

        builder.Property(q => q.StrOption10).HasColumnType(DbSettings.COLUMNTYPE.Varchar2).HasMaxLength(500).HasColumnName("ArtDepotStrOption10");

        builder.Property(q => q.DatumOption1).HasColumnName("ArtDepotDatumOption1");

        builder.Property(q => q.DatumOption2).HasColumnName("ArtDepotDatumOption2");

        builder.Property(q => q.DatumOption3).HasColumnName("ArtDepotDatumOption3");

        builder.Property(q => q.DatumOption4).HasColumnName("ArtDepotDatumOption4");

        builder.Property(q => q.DatumOption5).HasColumnName("ArtDepotDatumOption5");

        builder.Property(q => q.DatumOption6).HasColumnName("ArtDepotDatumOption6");

        builder.Property(q => q.DatumOption7).HasColumnName("ArtDepotDatumOption7");

        builder.Property(q => q.DatumOption8).HasColumnName("ArtDepotDatumOption8");

        builder.Property(q => q.DatumOption9).HasColumnName("ArtDepotDatumOption9");

        builder.Property(q => q.DatumOption10).HasColumnName("ArtDepotDatumOption10");

        builder.Property(q => q.Reservierungshorizont).HasColumnName("ArtDepotReservierungshorizont");

        // HasOne(...).WithMany() with no argument creates a many-to-one link with no collection
        // navigation on the other side, and the named ID property becomes the foreign key. By
        // convention the link is optional when that property can hold null and required when it
        // cannot.
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);

        builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);

        builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);

        builder.HasOne(q => q.ArtikelMasseinheiten).WithMany().HasForeignKey(q => q.ArtMassID);

        builder.HasOne(q => q.Waehrungen_HauptWaehrID).WithMany().HasForeignKey(q => q.HauptWaehrID);

        // StplID is the key to Stellplaetze, and the text columns Stellplatz, StellplatzEin and
        // StellplatzAus are not tied to this link.
        builder.HasOne(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
    }
}
