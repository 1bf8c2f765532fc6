/*
 * Maps KontakteDb onto the KONTAKTE table, with column names, Oracle column types and lengths for
 * each contact field. It also wires two separate optional or required links from a contact to
 * address rows, one through AdrID and one through KontaktAdrID. UpdateCnt is the concurrency token
 * that guards concurrent updates. Configure only describes the model; EF Core applies it while it
 * builds the model, and queries, inserts and updates against KONTAKTE then rely on it.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class KontakteDbConfiguration : IEntityTypeConfiguration<KontakteDb>
{
  public void Configure(EntityTypeBuilder<KontakteDb> builder)
  {
    builder.ToTable("KONTAKTE");
    builder.HasKey(t => t.ID);

    // The primary key column is KontaktID. When a new contact is added with the key unset,
    // RadixNewIdValueGenerator fills it in, so inserts need no caller-assigned ID.
    builder.Property(p => p.ID)
      .HasColumnType("Char")
      .HasColumnName("KontaktID")
      .HasMaxLength(14)
      .HasValueGenerator<RadixNewIdValueGenerator>();

    // AdrID and KontaktAdrID are both 14-character Char columns with the same name as their
    // property. This matches the ID width, because each holds the key of the address that one of
    // the relationships at the end of Configure points to.
    builder.Property(p => p.AdrID)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.KontaktAdrID)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.FirmaID)
      .HasColumnType("Char")
      .HasMaxLength(3);

    // KorrSprID is stored in column KontaktKorrSprID and has the same 3-character limit as
    // FirmaID.
    builder.Property(p => p.KorrSprID)
      .HasColumnType("Char")
      .HasColumnName("KontaktKorrSprID")
      .HasMaxLength(3);

    builder.Property(p => p.Bezeichnung)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktBezeichnung")
     .HasMaxLength(100);

    builder.Property(p => p.Position)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktPosition")
     .HasMaxLength(100);

    builder.Property(p => p.Telefon)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTelefon")
     .HasMaxLength(500);

    builder.Property(p => p.Telefax)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTelefax")
     .HasMaxLength(500);

    builder.Property(p => p.EMail)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktEMail")
     .HasMaxLength(500);

    builder.Property(p => p.Url)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktUrl")
     .HasMaxLength(200);

    builder.Property(p => p.AnredeAdresse)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktAnredeAdresse")
     .HasMaxLength(100);

    builder.Property(p => p.AnredeBrief)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktAnredeBrief")
     .HasMaxLength(100);

    // This property and the Kompetenz1 to Kompetenz10 properties that follow set only a column
    // name. Their database types come from the CLR property types, so changing a property's type
    // also changes the mapped column type.
    builder.Property(p => p.Geburtsdatum)
     .HasColumnName("KontaktGeburtsdatum");

    builder.Property(p => p.Geschlecht)
     .HasColumnName("KontaktGeschlecht");

    builder.Property(p => p.Kompetenz1)
     .HasColumnName("KontaktKompetenz1");

    builder.Property(p => p.Kompetenz2)
     .HasColumnName("KontaktKompetenz2");

    builder.Property(p => p.Kompetenz3)
     .HasColumnName("KontaktKompetenz3");

    builder.Property(p => p.Kompetenz4)
     .HasColumnName("KontaktKompetenz4");

    builder.Property(p => p.Kompetenz5)
     .HasColumnName("KontaktKompetenz5");

    builder.Property(p => p.Kompetenz6)
     .HasColumnName("KontaktKompetenz6");

    builder.Property(p => p.Kompetenz7)
     .HasColumnName("KontaktKompetenz7");

    builder.Property(p => p.Kompetenz8)
     .HasColumnName("KontaktKompetenz8");

    builder.Property(p => p.Kompetenz9)
     .HasColumnName("KontaktKompetenz9");

    builder.Property(p => p.Kompetenz10)
     .HasColumnName("KontaktKompetenz10");

    // When UpdateCnt is a concurrency token, a save of a contact whose UpdateCnt differs from the
    // stored row matches no row, and EF Core throws DbUpdateConcurrencyException instead of
    // overwriting the other change.
    builder.Property(p => p.UpdateCnt)
      .IsConcurrencyToken();

    builder.Property(p => p.CreateUser)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.UpdateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

    builder.Property(p => p.Inaktiv)
     .HasColumnName("KontaktInAktiv");

    // BenID keeps its property name as the column name and is 14 characters wide.
    builder.Property(p => p.BenID)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.Bemerkung)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktBemerkung")
     .HasMaxLength(500);

    builder.Property(p => p.Titel)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTitel")
     .HasMaxLength(100);

    builder.Property(p => p.Vorname)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktVorname")
     .HasMaxLength(100);

    builder.Property(p => p.Nachname)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktNachname")
     .HasMaxLength(100);

    builder.Property(p => p.Abteilung)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktAbteilung")
     .HasMaxLength(100);

    builder.Property(p => p.ImportID)
      .HasColumnType("Char")
      .HasColumnName("KontaktImportID")
      .HasMaxLength(14);

    builder.Property(p => p.EMailPec)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktEMailPec")
     .HasMaxLength(80);

    builder.Property(p => p.Zusatz)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktZusatz")
     .HasMaxLength(100);

    builder.Property(p => p.ZeitraumVon)
     .HasColumnName("KontaktZeitraumVon");

    builder.Property(p => p.ZeitraumBis)
     .HasColumnName("KontaktZeitraumBis");

    // The property and column names Standart and KontaktStandart are used exactly as they stand;
    // renaming either one breaks the mapping to the existing column.
    builder.Property(p => p.Standart)
     .HasColumnName("KontaktStandart");

    builder.Property(p => p.InIlias)
     .HasColumnName("KontaktInIlias");

    builder.Property(p => p.StandardMail2Call)
     .HasColumnName("KontaktStandardMail2Call");

    // WithMany() without an argument leaves the address entity with no collection back to its
    // contacts. Whether the link is required follows from whether AdrID is nullable.
    builder.HasOne(x => x.Adressen)
      .WithMany()
      .HasForeignKey(x => x.AdrID);
    // This is a second, independent relationship to the same principal type. Its own navigation
    // and its own foreign key keep EF Core from merging it with the AdrID link.
    builder.HasOne(x => x.Adressen_KontaktAdrID)
      .WithMany()
      .HasForeignKey(x => x.KontaktAdrID);
  }
}
