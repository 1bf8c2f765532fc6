/*
 * Maps StuecklistenDb onto STUECKLISTEN for Entity Framework Core. Each row gets a generated
 * Char(14) key, StuID, and links to an Artikel through ArtID and to a Masseinheiten row through
 * MassID. Most other properties map to columns with a Stu prefix. Three long production texts are
 * Clob columns, and UpdateCnt acts as the concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class StuecklistenDbConfiguration : IEntityTypeConfiguration<StuecklistenDb>
    {
        public void Configure(EntityTypeBuilder<StuecklistenDb> builder)
        {
            builder.ToTable("STUECKLISTEN");
            builder.HasKey(q => q.ID);

            builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("StuID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
            // ArtID is given its Char(14) column here and is later reused as the foreign key of
            // the Artikel navigation, so both settings apply to the same column.
            builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
            // ArtMatrixID, TxtID, ZusPlID and StplIDProduktion are plain Char(14) columns. This
            // method defines no relationship for them, so the model has no navigation or foreign
            // key behind them.
            builder.Property("ArtMatrixID").HasColumnType("Char").HasMaxLength(14);

            builder.Property("Variante").HasColumnName("StuVariante");

            builder.Property("TxtID").HasColumnType("Char").HasMaxLength(14);

            builder.Property("HauptVariante").HasColumnName("StuHauptVariante");

            builder.Property("ExplosionsArt").HasColumnName("StuExplosionsArt");
            builder.Property("ExplosionsEbene").HasColumnName("StuExplosionsEbene");
            builder.Property("ProduktionErstellen").HasColumnName("StuProduktionErstellen");
            builder.Property("ArbeitsAuftrag").HasColumnName("StuArbeitsAuftrag");
            builder.Property("Zeichnung").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StuZeichnung");
            builder.Property("Menge").HasColumnName("StuMenge");
            builder.Property("LosMin").HasColumnName("StuLosMin");
            builder.Property("LosMax").HasColumnName("StuLosMax");
            builder.Property("ProduktionsZeit").HasColumnName("StuProduktionsZeit");
            // No HasMaxLength is set on the three Clob columns, unlike Bemerkung, which is capped
            // at 4000 characters as Varchar2.
            builder.Property("ProduktionsAnleitung1").HasColumnType("Clob")
                .HasColumnName("StuProduktionsAnleitung1");
            builder.Property("ProduktionsAnleitung2").HasColumnType("Clob")
                .HasColumnName("StuProduktionsAnleitung2");
            builder.Property("ProduktionsAnleitung3").HasColumnType("Clob")
                .HasColumnName("StuProduktionsAnleitung3");
            builder.Property("Bemerkung").HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StuBemerkung");
            builder.Property("Gesperrt").HasColumnName("StuGesperrt");

            builder.Property("Inaktiv").HasColumnName("StuInAktiv");

            // Saving a changed or deleted row fails with DbUpdateConcurrencyException when
            // UpdateCnt in the database no longer equals the value that was read.
            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);

            // Navigationsbeziehung
            builder.HasOne(q => q.Artikel)
                .WithMany()
                .HasForeignKey(q => q.ArtID);

            // MassID is configured before the relationship that uses it. EF Core merges both calls
            // onto the same property, so their order here does not change the model.
            builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);

            // As with Artikel, WithMany() gives the Masseinheiten side no collection of these
            // rows, so the link can only be followed from this entity.
            builder.HasOne(q => q.Masseinheiten)
                .WithMany()
                .HasForeignKey(q => q.MassID);

            builder.Property("ReservierungArt").HasColumnName("StuReservierungArt");
            builder.Property("PreisBerechnen").HasColumnName("StuPreisBerechnen");
            builder.Property("ZusPlID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("MakroExplosion").HasColumnName("StuMakroExplosion");
            builder.Property("LosMinPreis").HasColumnName("StuLosMinPreis");
            builder.Property("ProduktionsZeitraum").HasColumnName("StuProduktionsZeitraum");
            builder.Property("FragenAbfragen").HasColumnName("StuFragenAbfragen");
            builder.Property("StplIDProduktion").HasColumnType("Char").HasMaxLength(14);
            builder.Property("PreiskalkulationFuer").HasColumnName("StuPreiskalkulationFuer");
            // Typ and the flags below keep the CLR-derived column type and only get the
            // Stu-prefixed name; for example, Typ is stored in StuTyp.
            builder.Property("Typ").HasColumnName("StuTyp");
            builder.Property("NichtSynchonisieren").HasColumnName("StuNichtSynchonisieren");
            builder.Property("MengeDynBerechnen").HasColumnName("StuMengeDynBerechnen");
            builder.Property("UnterProAutoRueck").HasColumnName("StuUnterProAutoRueck");
            builder.Property("PreisVonArtBeiKalOhneStl").HasColumnName("StuPreisVonArtBeiKalOhneStl");
            builder.Property("SperreStlZurueckSchreiben").HasColumnName("StuSperreStlZurueckSchreiben");
            builder.Property("GruppierunginBew").HasColumnName("StuGruppierunginBew");
        }
    }
}
