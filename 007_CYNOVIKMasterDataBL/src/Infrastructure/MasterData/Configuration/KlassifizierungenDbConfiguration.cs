/*
 * Maps KlassifizierungenDb onto the KLASSIFIZIERUNGEN table for Entity Framework Core, giving each
 * property its Kla-prefixed column name, database type and width. The key is produced in code on
 * insert, and UpdateCnt serves as an optimistic concurrency check. Two foreign keys tie a row to a
 * KlassifizierungsDef through KlaDefID and to another record through KlaVaterID.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KlassifizierungenDbConfiguration : IEntityTypeConfiguration<KlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<KlassifizierungenDb> builder)
    {
        builder.ToTable("KLASSIFIZIERUNGEN");

        builder.HasKey(e => e.ID);

        builder.Property(e => e.ID)
            .HasColumnName("KlaID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(e => e.KlaDefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KlaVaterID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Kode1 to Kode10 are ten separate Char(12) columns; HasMaxLength only sizes the column,
        // and EF Core itself neither truncates nor validates longer strings.
        builder.Property(e => e.Kode1)
            .HasColumnName("KlaKode1")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode2)
            .HasColumnName("KlaKode2")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode3)
            .HasColumnName("KlaKode3")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode4)
            .HasColumnName("KlaKode4")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode5)
            .HasColumnName("KlaKode5")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode6)
            .HasColumnName("KlaKode6")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode7)
            .HasColumnName("KlaKode7")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode8)
            .HasColumnName("KlaKode8")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode9)
            .HasColumnName("KlaKode9")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.Kode10)
            .HasColumnName("KlaKode10")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Gesperrt)
            .HasColumnName("KlaGesperrt");

        builder.Property(e => e.Inaktiv)
            .HasColumnName("KlaInAktiv");

        // UpdateCnt is an optimistic concurrency token: its originally read value is part of the
        // UPDATE and DELETE filter, and a mismatch makes SaveChanges throw
        // DbUpdateConcurrencyException instead of overwriting another change.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Gliederung)
            .HasColumnName("KlaGliederung")
            .HasColumnType("Char")
            .HasMaxLength(15);

        // Farbe, AnzeigeInternet, Abschlusswahrsch, COPGroupID and similar properties get only a
        // column name; their database type and size come from the CLR property type and provider
        // conventions.
        builder.Property(e => e.Farbe)
            .HasColumnName("KlaFarbe");

        builder.Property(e => e.AnzeigeInternet)
            .HasColumnName("KlaAnzeigeInternet");

        builder.Property(e => e.Bemerkung)
            .HasColumnName("KlaBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(e => e.OutlookKatTxt)
            .HasColumnName("KlaOutlookKatTxt")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(e => e.OutlookKatFarbe)
            .HasColumnName("KlaOutlookKatFarbe");

        builder.Property(e => e.ITscopeID)
            .HasColumnName("KlaITscopeID")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(e => e.Abschlusswahrsch)
            .HasColumnName("KlaAbschlusswahrsch");

        builder.Property(e => e.COPGroupID)
            .HasColumnName("KlaCOPGroupID");

        builder.Property(e => e.KennZSlaEditierbar)
            .HasColumnName("KlaKennZSlaEditierbar");

        // KlaDefID links each row to a KlassifizierungsDef; WithMany() leaves the principal side
        // without a configured collection navigation.
        builder.HasOne(q => q.KlassifizierungsDef)
            .WithMany()
            .HasForeignKey(q => q.KlaDefID);

        // A second, independent one-to-many relationship runs through KlaVaterID and is reached by
        // the Klassifizierungen_KlaVaterID navigation; like the one above, it has no inverse
        // collection configured.
        builder.HasOne(q => q.Klassifizierungen_KlaVaterID)
            .WithMany()
            .HasForeignKey(q => q.KlaVaterID);
    }
}
