/*
 * Maps the SonderpreiseDb entity onto the SONDERPREISE table for EF Core, in the same order as the
 * movement mapping. It sets the table and a generated Char(14) key, then column names, store types
 * and lengths for each property, then an UpdateCnt concurrency token, and then nine many-to-one
 * relationships. Its key column SonderprID is the one the movement rows reference through their
 * own SonderprID foreign key. Properties without HasColumnName, such as FirmaID, LiefID and KunID,
 * keep a column named after the property.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using System.Diagnostics.CodeAnalysis;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// SonderpreiseDb - Infrastructure EF Core Configuration
/// </summary>
public class SonderpreiseDbConfiguration : IEntityTypeConfiguration<SonderpreiseDb>
{
    /// <summary>
    /// Konfiguriert das Mapping für <see cref="SonderpreiseDb" />
    /// </summary>
    /// <param name="builder">Typ: <see cref="EntityTypeBuilder"/></param>
    [SuppressMessage("Style", "IDE0072:Switch ist nicht vollständig, nicht behandelte Aufzählungsmember: \"_\"", Justification = "Generated Item")]
    public void Configure(EntityTypeBuilder<SonderpreiseDb> builder)
    {
        builder.ToTable("SONDERPREISE");

        builder.HasKey(q => q.ID);

        // ID is stored as SonderprID, Char(14). RadixNewIdValueGenerator fills it when an entity
        // is added with ID at its default. Its width must stay in step with SonderprID in
        // SONDERPREISEBEWEGUNGEN, which is also Char(14).
        builder.Property(q => q.ID)
            .HasColumnName("SonderprID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>()
        ;

        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3)
        ;

        builder.Property(q => q.SonderprRegID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        // KJahr is a fixed-width Char(8), so shorter values are stored blank-padded to eight
        // characters.
        builder.Property(q => q.KJahr)
            .HasColumnName("SonderprKJahr")
            .HasColumnType("Char")
            .HasMaxLength(8)
        ;

        builder.Property(q => q.Nummer)
            .HasColumnName("SonderprNummer")
        ;

        // NummerZusatz holds exactly one character. Nummer above only gets a column name, so its
        // store type follows the CLR property.
        builder.Property(q => q.NummerZusatz)
            .HasColumnName("SonderprNummerZusatz")
            .HasColumnType("Char")
            .HasMaxLength(1)
        ;

        builder.Property(q => q.Datum)
            .HasColumnName("SonderprDatum")
        ;

        // Gueltigvon and Gueltigbis are independent columns; nothing in this mapping requires the
        // start to come before the end.
        builder.Property(q => q.Gueltigvon)
            .HasColumnName("SonderprGueltigvon")
        ;

        builder.Property(q => q.Gueltigbis)
            .HasColumnName("SonderprGueltigbis")
        ;

        builder.Property(q => q.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.Verrechnungsart)
            .HasColumnName("SonderprVerrechnungsart")
        ;

        builder.Property(q => q.KunIDFuerRechnung)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        // Grund and Bemerkung allow up to 4000 characters as Varchar2, far more than the 500
        // allowed for the movement Bemerkung.
        builder.Property(q => q.Grund)
            .HasColumnName("SonderprGrund")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000)
        ;

        builder.Property(q => q.KundIDMeldungLieferant)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.RueckVergKunnummer)
            .HasColumnName("SonderprRueckVergKunnummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
        ;

        builder.Property(q => q.PreisschlID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.Bemerkung)
            .HasColumnName("SonderprBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000)
        ;

        // This is the same optimistic check as on the movement table: a stale UpdateCnt makes
        // SaveChanges throw DbUpdateConcurrencyException instead of overwriting the row.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken()
        ;

        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.KZusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        // VertragNrLief is a fixed-width Char(100), unlike the Varchar2 text columns, so short
        // values are stored padded to 100 characters.
        builder.Property(q => q.VertragNrLief)
            .HasColumnName("SonderprVertragNrLief")
            .HasColumnType("Char")
            .HasMaxLength(100)
        ;

        builder.Property(q => q.ArtIDVerrechnung)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

        builder.Property(q => q.NurArtVerrechnung)
            .HasColumnName("SonderprNurArtVerrechnung")
        ;

        builder.Property(q => q.FirmenGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14)
        ;

            // - FK -
        builder.HasOne(q => q.Register_SonderprRegID)
            .WithMany()
            .HasForeignKey(q => q.SonderprRegID)
        ;

        builder.HasOne(q => q.Lieferanten_LiefID)
            .WithMany()
            .HasForeignKey(q => q.LiefID)
        ;

        builder.HasOne(q => q.Kunden)
            .WithMany()
            .HasForeignKey(q => q.KunID)
        ;

        // KunID, KunIDFuerRechnung and KundIDMeldungLieferant each have their own navigation and
        // name their foreign key explicitly, so EF does not have to match navigations to keys by
        // convention.
        builder.HasOne(q => q.Kunden_KunIDFuerRechnung)
            .WithMany()
            .HasForeignKey(q => q.KunIDFuerRechnung)
        ;

        builder.HasOne(q => q.Kunden_KundIDMeldungLieferant)
            .WithMany()
            .HasForeignKey(q => q.KundIDMeldungLieferant)
        ;

        builder.HasOne(q => q.PreisSchluessel_PreisschlID)
            .WithMany()
            .HasForeignKey(q => q.PreisschlID)
        ;

        builder.HasOne(q => q.KundenZusatzAdressen_KZusAdrID)
            .WithMany()
            .HasForeignKey(q => q.KZusAdrID)
        ;

        builder.HasOne(q => q.Artikel_ArtIDVerrechnung)
            .WithMany()
            .HasForeignKey(q => q.ArtIDVerrechnung)
        ;

        builder.HasOne(q => q.FirmenGruppen)
            .WithMany()
            .HasForeignKey(q => q.FirmenGrpID)
        ;
    }
}
