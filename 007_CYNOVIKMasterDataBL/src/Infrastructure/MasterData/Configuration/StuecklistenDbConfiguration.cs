/*
 * Maps StuecklistenDb onto table STUECKLISTEN for EF Core. It uses fixed-width Char columns for
 * the key and the ID references, and explicit Stu-prefixed column names for most of the entity's
 * own fields. It also maps Clob text columns, an optimistic concurrency token and three
 * references, to ArtikelDb, MasseinheitenDb and StellplaetzeDb. None of those three types gets a
 * collection back to these rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class StuecklistenDbConfiguration : IEntityTypeConfiguration<StuecklistenDb>
{
  public void Configure(EntityTypeBuilder<StuecklistenDb> builder)
  {
    builder.ToTable("STUECKLISTEN");
    // The key is stored in column StuID. When a new entity is added without an ID,
    // RadixNewIdValueGenerator supplies one, and that value must fit 14 characters.
    builder.HasKey(
      e => e.ID);

        //Primärschlussel
    builder.Property(x => x.ID)
      .HasColumnType("Char")
      .HasColumnName("StuID")
      .HasMaxLength(14)
      .HasValueGenerator<RadixNewIdValueGenerator>();
    // A property configured without HasColumnName keeps its property name as the column name by EF
    // convention. Examples are FirmaID, ArtID, ArtMatrixID and TxtID.
    builder.Property(x => x.FirmaID)
      .HasColumnType("Char")
      .HasMaxLength(3);
    builder.Property(x => x.ArtID)
      .HasColumnType("Char")
            .HasMaxLength(14);

    builder.Property(x => x.ArtMatrixID)
      .HasColumnType("Char")
            .HasMaxLength(14);
    builder.Property(x => x.Variante)
      .HasColumnName("StuVariante");
    builder.Property(x => x.TxtID)
      .HasColumnType("Char")
            .HasMaxLength(14);
    builder.Property(x => x.HauptVariante)
      .HasColumnName("StuHauptVariante");
    builder.Property(x => x.ExplosionsArt)
      .HasColumnName("StuExplosionsArt");
    builder.Property(x => x.ExplosionsEbene)
      .HasColumnName("StuExplosionsEbene");
    builder.Property(x => x.ProduktionErstellen)
      .HasColumnName("StuProduktionErstellen");
    builder.Property(x => x.ArbeitsAuftrag)
      .HasColumnName("StuArbeitsAuftrag");
    // HasColumnType passes the store type name through unchanged. HasMaxLength records the length
    // in the model, for example 100 here and 4000 for Bemerkung.
    builder.Property(x => x.Zeichnung)
      .HasColumnType("Varchar2")
            .HasMaxLength(100)
            .HasColumnName("StuZeichnung");
    builder.Property(x => x.Menge)
      .HasColumnName("StuMenge");
    builder.Property(x => x.LosMin)
      .HasColumnName("StuLosMin");
    builder.Property(x => x.LosMax)
      .HasColumnName("StuLosMax");
    builder.Property(x => x.ProduktionsZeit)
      .HasColumnName("StuProduktionsZeit");
    // The three ProduktionsAnleitung columns are Clob without a length limit, so they can hold
    // text beyond the 4000 characters allowed for Bemerkung.
    builder.Property(x => x.ProduktionsAnleitung1)
      .HasColumnType("Clob")
      .HasColumnName("StuProduktionsAnleitung1");
    builder.Property(x => x.ProduktionsAnleitung2)
      .HasColumnType("Clob")
      .HasColumnName("StuProduktionsAnleitung2");
    builder.Property(x => x.ProduktionsAnleitung3)
      .HasColumnType("Clob")
      .HasColumnName("StuProduktionsAnleitung3");
    builder.Property(x => x.Bemerkung)
      .HasColumnType("Varchar2")
            .HasMaxLength(4000)
            .HasColumnName("StuBemerkung");
    builder.Property(x => x.Gesperrt)
      .HasColumnName("StuGesperrt");
    // Column names are matched verbatim, including the capital A in StuInAktiv and the spelling
    // StuNichtSynchonisieren further down. Changing them here changes the SQL that EF emits.
    builder.Property(x => x.Inaktiv)
      .HasColumnName("StuInAktiv");
    // The original UpdateCnt goes into the WHERE clause of updates and deletes. If another writer
    // has changed the row, no row matches and SaveChanges throws a concurrency exception. This
    // configuration does not set the new value.
    builder.Property(e => e.UpdateCnt)
      .IsConcurrencyToken();

    builder.Property(x => x.CreateUser)
      .HasColumnType("Char")
            .HasMaxLength(14);
    builder.Property(x => x.UpdateUser)
      .HasColumnType("Char")
            .HasMaxLength(14);


    // MassID and StplIDProduktion act as foreign keys further down. ZusPlID is configured only as
    // a Char column, with no relationship in this method.
    builder.Property(x => x.MassID)
            .HasColumnType("Char")
            .HasMaxLength(14);
    builder.Property(x => x.ReservierungArt)
      .HasColumnName("StuReservierungArt");
    builder.Property(x => x.PreisBerechnen)
      .HasColumnName("StuPreisBerechnen");
    builder.Property(x => x.ZusPlID)
                  .HasColumnType("Char")
                  .HasMaxLength(14);
    builder.Property(x => x.MakroExplosion)
      .HasColumnName("StuMakroExplosion");
    builder.Property(x => x.LosMinPreis)
      .HasColumnName("StuLosMinPreis");
    builder.Property(x => x.ProduktionsZeitraum)
      .HasColumnName("StuProduktionsZeitraum");
    builder.Property(x => x.FragenAbfragen)
      .HasColumnName("StuFragenAbfragen");
    builder.Property(x => x.StplIDProduktion)
                  .HasColumnType("Char")
                  .HasMaxLength(14);
    builder.Property(x => x.PreiskalkulationFuer)
      .HasColumnName("StuPreiskalkulationFuer");

    builder.Property(x => x.Typ)
      .HasColumnName("StuTyp");

    builder.Property(x => x.NichtSynchonisieren)
      .HasColumnName("StuNichtSynchonisieren");
    builder.Property(x => x.MengeDynBerechnen)
      .HasColumnName("StuMengeDynBerechnen");
    builder.Property(x => x.UnterProAutoRueck)
      .HasColumnName("StuUnterProAutoRueck");

    builder.Property(x => x.PreisVonArtBeiKalOhneStl)
      .HasColumnName("StuPreisVonArtBeiKalOhneStl");

    builder.Property(x => x.SperreStlZurueckSchreiben)
      .HasColumnName("StuSperreStlZurueckSchreiben");

    //GRuppierung in Bewegung
    builder.Property(x => x.GruppierunginBew)
      .HasColumnName("StuGruppierunginBew");


    // Each relationship below uses WithMany() without an argument, so the referenced type gets no
    // collection of bills. The named property, here ArtID, holds the foreign key.
    builder
      .HasOne<ArtikelDb>(x => x.Artikel)
      .WithMany()
      .HasForeignKey(q => q.ArtID);

    builder
      .HasOne<MasseinheitenDb>(x => x.Masseinheiten)
      .WithMany()
      .HasForeignKey(q => q.MassID);

    // HasForeignKey names StplIDProduktion explicitly, so EF uses that column rather than
    // inferring a key from the navigation name.
    builder
      .HasOne<StellplaetzeDb>(x => x.Stellplaetze_StplIDProduktion)
      .WithMany()
      .HasForeignKey(q => q.StplIDProduktion);
  }
}
