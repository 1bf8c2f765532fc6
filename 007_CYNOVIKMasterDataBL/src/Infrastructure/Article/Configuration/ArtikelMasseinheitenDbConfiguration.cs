/*
 * Maps the ArtikelMasseinheitenDb entity onto the ARTIKELMASSEINHEITEN table for EF Core. It sets
 * the key column, the column names and database types of each property, an optimistic concurrency
 * token, and two many-to-one links. EF Core calls Configure while it builds the model, and each
 * fluent call on the builder adds metadata that later shapes the generated SQL.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    public class ArtikelMasseinheitenDbConfiguration : IEntityTypeConfiguration<ArtikelMasseinheitenDb>
    {
        /// <summary>
        /// <inheritdoc cref="IEntityTypeConfiguration{ArtikelMasseinheitenDb}.Configure(EntityTypeBuilder{ArtikelMasseinheitenDb})"/>
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelMasseinheitenDb> builder)
        {
            builder.ToTable("ARTIKELMASSEINHEITEN");
            // A single-member anonymous type gives a one-column primary key on ID; adding members
            // here would make the key composite and change every lookup by key.
            builder.HasKey(k => new { k.ID });
            // ID is stored in column ArtMassID as a 14-character Char. When a new entity is added
            // with no ID set, EF Core takes the value from RadixNewIdValueGenerator, so generated
            // IDs must fit in 14 characters.
            builder.Property(b => b.ID).HasColumnName("ArtMassID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties without HasColumnName keep their property name as the column name by EF
            // convention, so only type and length are set. FirmaID is 3 characters wide, unlike
            // the 14-character reference columns.
            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(b => b.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);
            // Most properties from here on only get an ArtMass-prefixed column name; their
            // database types follow from the CLR property types through the provider's defaults.
            builder.Property(b => b.Umrechnung).HasColumnName("ArtMassUmrechnung");
            builder.Property(b => b.Umrechnung2).HasColumnName("ArtMassUmrechnung2");
            builder.Property(b => b.EinheitenVerpackung).HasColumnName("ArtMassEinheitenVerpackung");
            builder.Property(b => b.GewichtBrutto).HasColumnName("ArtMassGewichtBrutto");
            builder.Property(b => b.Volumen).HasColumnName("ArtMassVolumen");
            builder.Property(b => b.EtikettenAnzahl).HasColumnName("ArtMassEtikettenAnzahl");
            builder.Property(b => b.ReportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.Verkauf).HasColumnName("ArtMassVerkauf");
            builder.Property(b => b.Einkauf).HasColumnName("ArtMassEinkauf");
            builder.Property(b => b.Inaktiv).HasColumnName("ArtMassInAktiv");
            // UpdateCnt is addressed by name, so it is mapped whether it exists on the class or
            // only as a shadow property. Its original value is added to the WHERE clause of UPDATE
            // and DELETE, and if another writer changed it, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. IsConcurrencyToken does not generate values, so the
            // value must change on every write for conflicts to be caught.
            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.GewichtEinheit).HasColumnName("ArtMassGewichtEinheit");
            builder.Property(b => b.VolumenEinheit).HasColumnName("ArtMassVolumenEinheit");
            builder.Property(b => b.GewichtTara).HasColumnName("ArtMassGewichtTara");
            builder.Property(b => b.GewichtNetto).HasColumnName("ArtMassGewichtNetto");
            builder.Property(b => b.GewichtTaraMax).HasColumnName("ArtMassGewichtTaraMax");
            builder.Property(b => b.LgID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(b => b.UmrechnungLG).HasColumnName("ArtMassUmrechnungLG");
            builder.Property(b => b.FkAnteil).HasColumnName("ArtMassFkAnteil");
            builder.Property(b => b.EtikettenAnzTyp).HasColumnName("ArtMassEtikettenAnzTyp");
            builder.Property(b => b.Etiketten).HasColumnName("ArtMassEtiketten");
            builder.Property(b => b.Position).HasColumnName("ArtMassPosition");
            builder.Property(b => b.Laenge).HasColumnName("ArtMassLaenge");
            builder.Property(b => b.Breite).HasColumnName("ArtMassBreite");
            builder.Property(b => b.Hoehe).HasColumnName("ArtMassHoehe");
            builder.Property(b => b.Option1).HasColumnName("ArtMassOption1");
            builder.Property(b => b.Option2).HasColumnName("ArtMassOption2");
            builder.Property(b => b.Option3).HasColumnName("ArtMassOption3");
            builder.Property(b => b.Option4).HasColumnName("ArtMassOption4");
            builder.Property(b => b.Option5).HasColumnName("ArtMassOption5");
            builder.Property(b => b.NumOption1).HasColumnName("ArtMassNumOption1");
            builder.Property(b => b.NumOption2).HasColumnName("ArtMassNumOption2");
            builder.Property(b => b.NumOption3).HasColumnName("ArtMassNumOption3");
            builder.Property(b => b.NumOption4).HasColumnName("ArtMassNumOption4");
            // Varchar2 is an Oracle column type. Each of the five string options holds up to 500
            // characters, unlike the fixed-width Char columns.
            builder.Property(b => b.StrOption1).HasColumnName("ArtMassStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(b => b.StrOption2).HasColumnName("ArtMassStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(b => b.StrOption3).HasColumnName("ArtMassStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(b => b.StrOption4).HasColumnName("ArtMassStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(b => b.StrOption5).HasColumnName("ArtMassStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(b => b.NumOption5).HasColumnName("ArtMassNumOption5");
            builder.Property(b => b.Stuecklisten).HasColumnName("ArtMassStuecklisten");

            // WithMany() with no argument makes the link one-way, with no collection on
            // Masseinheiten pointing back to these rows. MassID must hold the key of the
            // referenced row.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // This is the same kind of one-way link through ArtID: many rows here can point to one
            // Artikel.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        }
    }
}
