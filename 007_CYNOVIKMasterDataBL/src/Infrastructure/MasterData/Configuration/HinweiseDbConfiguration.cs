/*
 * Maps the HinweiseDb entity onto the HINWEISE table for Entity Framework Core. Configure is
 * called once per entity type while the model is built. It sets the table and the single-column
 * key, then column names, store types and lengths for the properties, marks UpdateCnt as the
 * concurrency token, and finally links some of the ID properties to other entities through
 * one-to-many relationships. Most boolean-style properties get an "Hinw" column prefix, while the
 * ID properties keep their property names as column names.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// Senden EntityTypeConfiguration for Classes HinweiseDb.
/// </summary>
public class HinweiseDbConfiguration
 : IEntityTypeConfiguration<HinweiseDb>
{
 /// <summary>
 /// EntityTypeBuilder für HinweiseDb.
 /// </summary>
 /// <param name="builder">EntityTypeBuilder.</param>
 public void Configure(EntityTypeBuilder<HinweiseDb> builder)
 {
  // Setzung des relationalen Tabellennamens der Tabelle HINWEISE.
  builder.ToTable("HINWEISE");

  // Primärschlüsselkonfiguration.
  builder.HasKey(hinwEint => new
  {
   hinwEint.ID,
  });

  // The key is stored in column HinwID. When a new entity is added without a key, EF Core asks
  // RadixNewIdValueGenerator for one. The Char type with length 14 fixes the width that every
  // other 14-character ID property in this method mirrors.
  builder.Property(hinwEint => hinwEint.ID)
   .HasColumnType("Char")
   .HasMaxLength(14)
   .HasColumnName("HinwID")
   .HasValueGenerator<RadixNewIdValueGenerator>();

  // Like most ID properties below, KunID has no HasColumnName call, so it keeps its property name
  // as the column name. Its width of 14 matches the key width, so it can hold a key of that size.
  builder.Property(hinwEint => hinwEint.KunID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.LiefID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.LzusAdrID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.ArtID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  // Position and the following flag-like properties only get a column name; their store types come
  // from the property's CLR type and the provider defaults.
  builder.Property(hinwEint => hinwEint.Position)
   .HasColumnName("HinwPosition");

  builder.Property(hinwEint => hinwEint.KzusAdrID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  // FirmaID is only 3 characters wide, unlike the 14-character IDs, so a value copied from one of
  // those IDs would not fit.
  builder.Property(hinwEint => hinwEint.FirmaID)
   .HasColumnType("Char")
   .HasMaxLength(3);

  // Text is the only free-text column here, a Varchar2 limited to 4000 characters; longer values
  // fail at the database, not in this mapping.
  builder.Property(hinwEint => hinwEint.Text)
   .HasColumnName("HinwText")
   .HasColumnType("Varchar2")
   .HasMaxLength(4000);

  // This starts a run of properties renamed to Hinw-prefixed columns. They are not ordered by
  // kind, and later groups (for example, Info and Internet) follow the same pattern, so check the
  // whole method when adding a column.
  builder.Property(hinwEint => hinwEint.Angebot)
   .HasColumnName("HinwAngebot");

  builder.Property(hinwEint => hinwEint.Auftrag)
   .HasColumnName("HinwAuftrag");

  builder.Property(hinwEint => hinwEint.Ladeliste)
   .HasColumnName("HinwLadeliste");

  builder.Property(hinwEint => hinwEint.Fakturierung)
   .HasColumnName("HinwFakturierung");

  builder.Property(hinwEint => hinwEint.Buchhaltung)
   .HasColumnName("HinwBuchhaltung");

  builder.Property(hinwEint => hinwEint.Bestellung)
   .HasColumnName("HinwBestellung");

  builder.Property(hinwEint => hinwEint.Einkauf)
   .HasColumnName("HinwEinkauf");

  builder.Property(hinwEint => hinwEint.Lager)
   .HasColumnName("HinwLager");

  builder.Property(hinwEint => hinwEint.Produktion)
   .HasColumnName("HinwProduktion");

  builder.Property(hinwEint => hinwEint.Arbeitsauftrag)
   .HasColumnName("HinwArbeitsauftrag");

  builder.Property(hinwEint => hinwEint.Tourenplanung)
   .HasColumnName("HinwTourenplanung");

  // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of each
  // UPDATE and DELETE. If no row matches, EF Core throws DbUpdateConcurrencyException. This
  // mapping does not change the value itself.
  builder.Property(sttisEint => sttisEint.UpdateCnt)
   .IsConcurrencyToken();

  // CreateUser and UpdateUser use the same 14-character width as the entity IDs.
  builder.Property(hinwEint => hinwEint.CreateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.UpdateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.Info)
   .HasColumnName("HinwInfo");

  builder.Property(hinwEint => hinwEint.ServiceManagment)
   .HasColumnName("HinwServiceManagment");

  builder.Property(hinwEint => hinwEint.KontoID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.Internet)
   .HasColumnName("HinwInternet");

  // DokID, the various *BewID properties, ProdID, the PSP and VertrKunPrID IDs, and SMVertrID are
  // only sized here. Unlike KunID or PrjID, they get no relationship in this method.
  builder.Property(hinwEint => hinwEint.DokID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.AngBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.AufBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.VKLfsBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.VKRecBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.KassBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.VKLieferscheine)
   .HasColumnName("HinwVKLieferscheine");

  builder.Property(hinwEint => hinwEint.VKRechnungen)
   .HasColumnName("HinwVKRechnungen");

  builder.Property(hinwEint => hinwEint.Kassenbelege)
   .HasColumnName("HinwKassenbelege");

  builder.Property(hinwEint => hinwEint.Anzeigen)
   .HasColumnName("HinwAnzeigen");

  builder.Property(hinwEint => hinwEint.Drucken)
   .HasColumnName("HinwDrucken");

  builder.Property(hinwEint => hinwEint.BestBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.EKLfsBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.EKRecBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.EKLieferscheine)
   .HasColumnName("HinwEKLieferscheine");

  builder.Property(hinwEint => hinwEint.EKRechnungen)
   .HasColumnName("HinwEKRechnungen");

  // Snid is the foreign key for the Seriennummern relationship configured below, so its width must
  // stay in line with the referenced key.
  builder.Property(hinwEint => hinwEint.Snid)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.Vertrag)
   .HasColumnName("HinwVertrag");

  builder.Property(hinwEint => hinwEint.PackStueck)
   .HasColumnName("HinwPackStueck");

  builder.Property(hinwEint => hinwEint.AnfBewID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.Anfrage)
   .HasColumnName("HinwAnfrage");

  builder.Property(hinwEint => hinwEint.Bestellvorschlag)
   .HasColumnName("HinwBestellvorschlag");

  builder.Property(hinwEint => hinwEint.PrjID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.ProdID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.Projekt)
   .HasColumnName("HinwProjekt");

  builder.Property(hinwEint => hinwEint.PSPVorlDetID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.PSPDetID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.VertrKunPrID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.VertrKunpr)
   .HasColumnName("HinwVertrKunpr");

  builder.Property(hinwEint => hinwEint.NurInRadix)
   .HasColumnName("HinwNurInRadix");

  builder.Property(hinwEint => hinwEint.ProtectedIcp)
   .HasColumnName("HinwProtectedIcp");

  builder.Property(hinwEint => hinwEint.SMVertrID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.KlaDefID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.KlaID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(hinwEint => hinwEint.MobileWarehouse)
   .HasColumnName("HinwMobileWarehouse");

  /* Fremdschlüsselkonfigurationen.*/
  builder.HasOne(hinwTable => hinwTable.Kunden)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.KunID);

  // Each HasOne().WithMany() call, including the Kunden one above, declares a reference with no
  // inverse collection on the other entity. The named ID property serves as the foreign key, so
  // renaming or resizing such a property also affects the relationship.
  builder.HasOne(hinwTable => hinwTable.Lieferanten_LiefID)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.LiefID);

  builder.HasOne(hinwTable => hinwTable.LieferantenZusatzAdressen_LzusAdrID)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.LzusAdrID);

  builder.HasOne(hinwTable => hinwTable.Artikel)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.ArtID);

  builder.HasOne(hinwTable => hinwTable.KundenZusatzAdressen)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.KzusAdrID);

  builder.HasOne(hinwTable => hinwTable.Konten)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.KontoID);

  // Snid is the only foreign key whose property name does not end in ID.
  builder.HasOne(hinwTable => hinwTable.Seriennummern)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.Snid);

  builder.HasOne(hinwTable => hinwTable.Projekte)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.PrjID);

  builder.HasOne(hinwTable => hinwTable.KlassifizierungsDef)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.KlaDefID);

  // KlaID and KlaDefID point to two separate entities. Each is an independent relationship, and
  // nothing here requires them to agree.
  builder.HasOne(hinwTable => hinwTable.Klassifizierungen)
  .WithMany()
  .HasForeignKey(hinwTable => hinwTable.KlaID);
 }
}
