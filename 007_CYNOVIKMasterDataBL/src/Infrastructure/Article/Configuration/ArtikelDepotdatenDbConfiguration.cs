/*
 * Maps ArtikelDepotdatenDb onto the ARTIKELDEPOTDATEN table for Entity Framework Core, which calls
 * Configure once while the model is built. Columns whose names differ from the property get the
 * ArtDepot prefix; properties without HasColumnName keep their own names by convention.
 * Identifiers are fixed-length Char(14) fields, with FirmaID as Char(3), and free text is
 * Varchar2. Five many-to-one links join each row to article, depot, classification,
 * unit-of-measure and currency records.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelDepotdatenDbConfiguration : IEntityTypeConfiguration<ArtikelDepotdatenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelDepotdatenDb> builder)
        {
            builder.ToTable("ARTIKELDEPOTDATEN");

            // ID is the only key configured; this class declares no unique index, so nothing here
            // prevents two rows for the same article and depot.
            builder.HasKey(x => x.ID);

            // EF Core invokes the generator on add only while ID still holds its default value, so
            // an explicitly set ID is kept; either way the value must fit the 14-character Char
            // column.
            builder.Property(x => x.ID).HasColumnName("ArtDepotID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.SaisonID).HasColumnType("Char").HasMaxLength(14);
            // The stock limits keep short property names in code but map to ArtDepot-prefixed
            // columns, the same scheme used for the planning figures that follow.
            builder.Property(x => x.MindestBestand).HasColumnName("ArtDepotMindestBestand");
            builder.Property(x => x.MaximalBestand).HasColumnName("ArtDepotMaximalBestand");
            // Stellplatz, StellplatzEin and StellplatzAus are Varchar2(20), so unlike the Char
            // identifiers they are not blank-padded to full length.
            builder.Property(x => x.Stellplatz).HasColumnType("Varchar2").HasColumnName("ArtDepotStellplatz").HasMaxLength(20);
            builder.Property(x => x.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ArtMassID).HasColumnType("Char").HasMaxLength(14);
            // EF Core sends the original UpdateCnt in the WHERE clause of each UPDATE and DELETE;
            // if another writer changed it meanwhile, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Produktion).HasColumnName("ArtDepotProduktion");
            builder.Property(x => x.StellplatzEin).HasColumnType("Varchar2").HasColumnName("ArtDepotStellplatzEin").HasMaxLength(20);
            builder.Property(x => x.StellplatzAus).HasColumnType("Varchar2").HasColumnName("ArtDepotStellplatzAus").HasMaxLength(20);
            builder.Property(x => x.MinBestellMenge).HasColumnName("ArtDepotMinBestellMenge");
            builder.Property(x => x.EinheitenVerpackung).HasColumnName("ArtDepotEinheitenVerpackung");
            builder.Property(x => x.MeldeBestand).HasColumnName("ArtDepotMeldeBestand");
            builder.Property(x => x.Produktionszeit).HasColumnName("ArtDepotProduktionszeit");
            builder.Property(x => x.ProduktionBuffer).HasColumnName("ArtDepotProduktionBuffer");
            builder.Property(x => x.VerbrauchMonat).HasColumnName("ArtDepotVerbrauchMonat");
            builder.Property(x => x.LieferServiceGrad).HasColumnName("ArtDepotLieferServiceGrad");
            builder.Property(x => x.BeschaffKostenHW).HasColumnName("ArtDepotBeschaffKostenHW");
            // HauptWaehrID is the foreign key behind the Waehrungen_HauptWaehrID navigation at the
            // end; StplID, ArtMatrixID, SaisonID and FirmaID are stored without any relationship
            // in this class.
            builder.Property(x => x.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.OptLosGroesse).HasColumnName("ArtDepotOptLosGroesse");
            builder.Property(x => x.ProduktionBufferKal).HasColumnName("ArtDepotProduktionBufferKal");
            builder.Property(x => x.StplMindestBestand).HasColumnName("ArtDepotStplMindestBestand");
            builder.Property(x => x.StplMaximalBestand).HasColumnName("ArtDepotStplMaximalBestand");
            builder.Property(x => x.MinBestandDyn).HasColumnName("ArtDepotMinBestandDyn");
            builder.Property(x => x.MinBestandTage).HasColumnName("ArtDepotMinBestandTage");
            builder.Property(x => x.MaxBestandTage).HasColumnName("ArtDepotMaxBestandTage");
            builder.Property(x => x.TageVerbrauchHist).HasColumnName("ArtDepotTageVerbrauchHist");
            // AutomProdAuf, CalcTageHistorisch, CalcTageZukunft and the other fields with only a
            // column name carry no type or length, so their column types come from the provider's
            // default for each property's CLR type.
            builder.Property(x => x.AutomProdAuf).HasColumnName("ArtDepotAutomProdAuf");
            builder.Property(x => x.VorlaufzeitPlanmengen).HasColumnName("ArtDepotVorlaufzeitPlanmengen");
            builder.Property(x => x.CalcTageHistorisch).HasColumnName("ArtDepotCalcTageHistorisch");
            builder.Property(x => x.CalcTageZukunft).HasColumnName("ArtDepotCalcTageZukunft");
            // The option fields come in four groups of ten: NumOption, Option, StrOption and
            // DatumOption. Only StrOption is pinned to an explicit type, Varchar2(500); the others
            // get column names only.
            builder.Property(x => x.NumOption1).HasColumnName("ArtDepotNumOption1");
            builder.Property(x => x.NumOption2).HasColumnName("ArtDepotNumOption2");
            builder.Property(x => x.NumOption3).HasColumnName("ArtDepotNumOption3");
            builder.Property(x => x.NumOption4).HasColumnName("ArtDepotNumOption4");
            builder.Property(x => x.NumOption5).HasColumnName("ArtDepotNumOption5");
            builder.Property(x => x.Option1).HasColumnName("ArtDepotOption1");
            builder.Property(x => x.Option2).HasColumnName("ArtDepotOption2");
            builder.Property(x => x.Option3).HasColumnName("ArtDepotOption3");
            builder.Property(x => x.Option4).HasColumnName("ArtDepotOption4");
            builder.Property(x => x.Option5).HasColumnName("ArtDepotOption5");
            builder.Property(x => x.NumOption6).HasColumnName("ArtDepotNumOption6");
            builder.Property(x => x.NumOption7).HasColumnName("ArtDepotNumOption7");
            builder.Property(x => x.NumOption8).HasColumnName("ArtDepotNumOption8");
            builder.Property(x => x.NumOption9).HasColumnName("ArtDepotNumOption9");
            builder.Property(x => x.NumOption10).HasColumnName("ArtDepotNumOption10");
            builder.Property(x => x.Option6).HasColumnName("ArtDepotOption6");
            builder.Property(x => x.Option7).HasColumnName("ArtDepotOption7");
            builder.Property(x => x.Option8).HasColumnName("ArtDepotOption8");
            builder.Property(x => x.Option9).HasColumnName("ArtDepotOption9");
            builder.Property(x => x.Option10).HasColumnName("ArtDepotOption10");
            builder.Property(x => x.StrOption1).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption1").HasMaxLength(500);
            builder.Property(x => x.StrOption2).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption2").HasMaxLength(500);
            builder.Property(x => x.StrOption3).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption3").HasMaxLength(500);
            builder.Property(x => x.StrOption4).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption4").HasMaxLength(500);
            builder.Property(x => x.StrOption5).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption5").HasMaxLength(500);
            builder.Property(x => x.StrOption6).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption6").HasMaxLength(500);
            builder.Property(x => x.StrOption7).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption7").HasMaxLength(500);
            builder.Property(x => x.StrOption8).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption8").HasMaxLength(500);
            builder.Property(x => x.StrOption9).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption9").HasMaxLength(500);
            builder.Property(x => x.StrOption10).HasColumnType("Varchar2").HasColumnName("ArtDepotStrOption10").HasMaxLength(500);
            builder.Property(x => x.DatumOption1).HasColumnName("ArtDepotDatumOption1");
            builder.Property(x => x.DatumOption2).HasColumnName("ArtDepotDatumOption2");
            builder.Property(x => x.DatumOption3).HasColumnName("ArtDepotDatumOption3");
            builder.Property(x => x.DatumOption4).HasColumnName("ArtDepotDatumOption4");
            builder.Property(x => x.DatumOption5).HasColumnName("ArtDepotDatumOption5");
            builder.Property(x => x.DatumOption6).HasColumnName("ArtDepotDatumOption6");
            builder.Property(x => x.DatumOption7).HasColumnName("ArtDepotDatumOption7");
            builder.Property(x => x.DatumOption8).HasColumnName("ArtDepotDatumOption8");
            builder.Property(x => x.DatumOption9).HasColumnName("ArtDepotDatumOption9");
            builder.Property(x => x.DatumOption10).HasColumnName("ArtDepotDatumOption10");
            builder.Property(x => x.Reservierungshorizont).HasColumnName("ArtDepotReservierungshorizont");

            // WithMany() without an argument makes every link one-way, with no collection on the
            // principal. Whether a link is required follows from the nullability of its foreign
            // key property, which this configuration does not set.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(c => c.ArtID);
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(c => c.DepotID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(c => c.KlaID);
            builder.HasOne(q => q.ArtikelMasseinheiten).WithMany().HasForeignKey(c => c.ArtMassID);
            builder.HasOne(q => q.Waehrungen_HauptWaehrID).WithMany().HasForeignKey(c => c.HauptWaehrID);
        }
    }
}
