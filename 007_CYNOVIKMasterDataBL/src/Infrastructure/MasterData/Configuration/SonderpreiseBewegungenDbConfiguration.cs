/*
 * Maps the SonderpreiseBewegungenDb entity onto the SONDERPREISEBEWEGUNGEN table for EF Core.
 * Configure runs when the configuration is applied to the model builder. It sets the table, the
 * key and how the key is generated, then column names, store types and lengths for each property,
 * then an optimistic concurrency token, and finally four many-to-one relationships whose foreign
 * keys are Char(14) ID properties. Properties without HasColumnName keep EF's convention, so their
 * column is named after the property.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using System.Diagnostics.CodeAnalysis;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// SonderpreiseBewegungenDb - Infrastructure EF Core Configuration
/// </summary>
public class SonderpreiseBewegungenDbConfiguration : IEntityTypeConfiguration<SonderpreiseBewegungenDb>
{
    /// <summary>
    /// Konfiguriert das Mapping für <see cref="SonderpreiseBewegungenDb" />
    /// </summary>
    /// <param name="builder">Typ: <see cref="EntityTypeBuilder"/></param>
    [SuppressMessage("Style", "IDE0072:Switch ist nicht vollständig, nicht behandelte Aufzählungsmember: \"_\"", Justification = "Generated Item")]
    public void Configure(EntityTypeBuilder<SonderpreiseBewegungenDb> builder)
    {
        // Without this call EF would take the table name from the DbSet property or the entity
        // type name, so queries depend on this explicit name.
        builder.ToTable("SONDERPREISEBEWEGUNGEN");

        // This is a single-column key: EF tracks each instance by it, so attaching two instances
        // with the same ID to one context raises an error.
        builder.HasKey(q => q.ID);

        // The property is called ID in code but is stored as SonderprBewArtID, a fixed-width
        // Char(14). HasValueGenerator makes EF call RadixNewIdValueGenerator when an entity is
        // added with ID still at its default, so callers need not set it. An ID set explicitly is
        // kept. Generated values must fit in 14 characters.
        builder.Property(q => q.ID)
            .HasColumnName("SonderprBewArtID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>()
        ;

        // With no column name given, FirmaID is stored in a column of the same name. As a
        // fixed-width Char(3), it is blank-padded by the database to three characters.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3)
        ;

        // SonderprID is also the foreign key to Sonderpreise below. Its Char(14) width matches the
        // SonderprID key column configured for SONDERPREISE, so the two widths have to change
        // together.
        builder.Property(q => q.SonderprID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.KlaID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        // Preis only gets a column name. Its store type and precision come from the CLR type and
        // the provider's default mapping, because no HasColumnType is set.
        builder.Property(q => q.Preis)
            .HasColumnName("SonderprBewPreis")
        ;

        builder.Property(q => q.MassID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of every
        // UPDATE and DELETE EF issues for this entity. If another writer changed the row first, no
        // row matches and SaveChanges throws DbUpdateConcurrencyException. This mapping does not
        // change the counter itself.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken()
        ;

        // CreateUser and UpdateUser are plain Char(14) columns with no relationship configured, so
        // EF checks no link from them to another row.
        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.Position)
            .HasColumnName("SonderprBewPosition")
        ;

        builder.Property(q => q.ProzRueckverg)
            .HasColumnName("SonderprBewProzRueckverg")
        ;

        builder.Property(q => q.Listenpreis)
            .HasColumnName("SonderprBewListenpreis")
        ;

        builder.Property(q => q.ProzPreissicher)
            .HasColumnName("SonderprBewProzPreissicher")
        ;

        builder.Property(q => q.PreisVK)
            .HasColumnName("SonderprBewPreisVK")
        ;

        // Bemerkung is a variable-length Varchar2 capped at 500 characters; a longer value fails
        // at the database when saved.
        builder.Property(q => q.Bemerkung)
            .HasColumnName("SonderprBewBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.SNPreisEdit)
            .HasColumnName("SonderprBewSNPreisEdit")
        ;

        builder.Property(q => q.Menge)
            .HasColumnName("SonderprBewMenge")
        ;

        builder.Property(q => q.MengeGeliefert)
            .HasColumnName("SonderprBewMengeGeliefert")
        ;

        builder.Property(q => q.Erledigt)
            .HasColumnName("SonderprBewErledigt")
        ;

        // Option1 to Option10, and the NumOption, StrOption and DatumOption groups after them, are
        // ten-slot sets of generic columns that only receive the SonderprBew prefix. Their store
        // types follow their CLR types, except StrOption, which is set explicitly.
        builder.Property(q => q.Option1)
            .HasColumnName("SonderprBewOption1")
        ;

        builder.Property(q => q.Option2)
            .HasColumnName("SonderprBewOption2")
        ;

        builder.Property(q => q.Option3)
            .HasColumnName("SonderprBewOption3")
        ;

        builder.Property(q => q.Option4)
            .HasColumnName("SonderprBewOption4")
        ;

        builder.Property(q => q.Option5)
            .HasColumnName("SonderprBewOption5")
        ;

        builder.Property(q => q.Option6)
            .HasColumnName("SonderprBewOption6")
        ;

        builder.Property(q => q.Option7)
            .HasColumnName("SonderprBewOption7")
        ;

        builder.Property(q => q.Option8)
            .HasColumnName("SonderprBewOption8")
        ;

        builder.Property(q => q.Option9)
            .HasColumnName("SonderprBewOption9")
        ;

        builder.Property(q => q.Option10)
            .HasColumnName("SonderprBewOption10")
        ;

        builder.Property(q => q.NumOption1)
            .HasColumnName("SonderprBewNumOption1")
        ;

        builder.Property(q => q.NumOption2)
            .HasColumnName("SonderprBewNumOption2")
        ;

        builder.Property(q => q.NumOption3)
            .HasColumnName("SonderprBewNumOption3")
        ;

        builder.Property(q => q.NumOption4)
            .HasColumnName("SonderprBewNumOption4")
        ;

        builder.Property(q => q.NumOption5)
            .HasColumnName("SonderprBewNumOption5")
        ;

        builder.Property(q => q.NumOption6)
            .HasColumnName("SonderprBewNumOption6")
        ;

        builder.Property(q => q.NumOption7)
            .HasColumnName("SonderprBewNumOption7")
        ;

        builder.Property(q => q.NumOption8)
            .HasColumnName("SonderprBewNumOption8")
        ;

        builder.Property(q => q.NumOption9)
            .HasColumnName("SonderprBewNumOption9")
        ;

        builder.Property(q => q.NumOption10)
            .HasColumnName("SonderprBewNumOption10")
        ;

        // Each StrOption slot is Varchar2(500), the same limit as Bemerkung.
        builder.Property(q => q.StrOption1)
            .HasColumnName("SonderprBewStrOption1")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption2)
            .HasColumnName("SonderprBewStrOption2")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption3)
            .HasColumnName("SonderprBewStrOption3")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption4)
            .HasColumnName("SonderprBewStrOption4")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption5)
            .HasColumnName("SonderprBewStrOption5")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption6)
            .HasColumnName("SonderprBewStrOption6")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption7)
            .HasColumnName("SonderprBewStrOption7")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption8)
            .HasColumnName("SonderprBewStrOption8")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption9)
            .HasColumnName("SonderprBewStrOption9")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.StrOption10)
            .HasColumnName("SonderprBewStrOption10")
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
        ;

        builder.Property(q => q.DatumOption1)
            .HasColumnName("SonderprBewDatumOption1")
        ;

        builder.Property(q => q.DatumOption2)
            .HasColumnName("SonderprBewDatumOption2")
        ;

        builder.Property(q => q.DatumOption3)
            .HasColumnName("SonderprBewDatumOption3")
        ;

        builder.Property(q => q.DatumOption4)
            .HasColumnName("SonderprBewDatumOption4")
        ;

        builder.Property(q => q.DatumOption5)
            .HasColumnName("SonderprBewDatumOption5")
        ;

        builder.Property(q => q.DatumOption6)
            .HasColumnName("SonderprBewDatumOption6")
        ;

        builder.Property(q => q.DatumOption7)
            .HasColumnName("SonderprBewDatumOption7")
        ;

        builder.Property(q => q.DatumOption8)
            .HasColumnName("SonderprBewDatumOption8")
        ;

        builder.Property(q => q.DatumOption9)
            .HasColumnName("SonderprBewDatumOption9")
        ;

        builder.Property(q => q.DatumOption10)
            .HasColumnName("SonderprBewDatumOption10")
        ;

            // - FK -
        builder.HasOne(q => q.Sonderpreise)
            .WithMany()
            .HasForeignKey(q => q.SonderprID)
        ;

        // This relationship, the Sonderpreise one above, and the ones below all call WithMany()
        // with no argument, so the principal side has no collection navigation back to these rows.
        // Each foreign key property is named explicitly and points at the principal's primary key.
        // IsRequired is never called, so whether a relationship is required depends on whether its
        // foreign key property is nullable.
        builder.HasOne(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID)
        ;

        builder.HasOne(q => q.Klassifizierungen)
            .WithMany()
            .HasForeignKey(q => q.KlaID)
        ;

        builder.HasOne(q => q.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID)
        ;
    }
}
