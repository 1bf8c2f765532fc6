/*
 * Maps the MitarbSpesenDb entity onto the MITARBSPESEN table for Entity Framework Core, setting
 * column names, store types and lengths, the key, a concurrency token and one reference to
 * Mitarbeiter. Configure runs while the model is built, and the mapping it records governs every
 * query and save of this entity through a context that applies it.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class MitarbSpesenDbConfiguration() : IEntityTypeConfiguration<MitarbSpesenDb>
{
    public void Configure(EntityTypeBuilder<MitarbSpesenDb> builder)
    {
        builder.ToTable("MITARBSPESEN");

        // ID is the only key. When an entity is added with ID still at its default value, EF Core
        // fills it from RadixNewIdValueGenerator, and the value is stored in the Char column
        // MaSpID with a max length of 14.
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>()
            .HasColumnName("MaSpID");

        // Properties without HasColumnName, such as FirmaID, RegID and the other ID fields, map to
        // columns named exactly like the property.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.RegID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.BJahr).HasColumnType("Char").HasMaxLength(8)
            .HasColumnName("MaSpBJahr");

        builder.Property(q => q.Nummer).HasColumnName("MaSpNummer");

        builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1)
            .HasColumnName("MaSpNummerZusatz");

        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.Datum).HasColumnName("MaSpDatum");

        // Clob is given without a max length, so Text has no cap here, unlike Bemerkung, which is
        // capped at 500.
        builder.Property(q => q.Text).HasColumnType("Clob")
            .HasColumnName("MaSpText");

        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BuchungID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.GesamtBetragHW)
            .HasColumnName("MaSpGesamtBetragHW");

        builder.Property(q => q.RueckverguetungHW)
            .HasColumnName("MaSpRueckverguetungHW");

        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("MaSpBemerkung");


        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // On save, the originally read UpdateCnt is added to the WHERE clause of updates and
        // deletes. If the row changed meanwhile, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

        builder.Property(q => q.KmSatzHW).HasColumnName("MaSpKmSatzHW");
        builder.Property(q => q.GesamtAnzahlKm).HasColumnName("MaSpGesamtAnzahlKm");
        builder.Property(q => q.CIG).HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("MaSpCIG");

        builder.Property(q => q.KWhSatzHW).HasColumnName("MaSpKWhSatzHW");
        builder.Property(q => q.GesamtAnzahlKWh).HasColumnName("MaSpGesamtAnzahlKWh");

        builder.Property(q => q.LegDocIDDoc).HasColumnType("Varchar2").HasMaxLength(15)
            .HasColumnName("MaSpLegDocIDDoc");

        builder.Property(q => q.LegDocBenID).HasColumnType("Char").HasMaxLength(14)
            .HasColumnName("MaSpLegDocBenID");

        builder.Property(q => q.LegDocArchDatum).HasColumnName("MaSpLegDocArchDatum");

        // This reference is one-way: Mitarbeiter can be loaded from this entity through MitArbID,
        // but the related type gets no collection back.
        builder.HasOne(q => q.Mitarbeiter).WithMany()
             .HasForeignKey(q => q.MitArbID);
    }
}
