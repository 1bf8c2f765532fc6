/*
 * Maps KlassifizierungenDb onto the KLASSIFIZIERUNGEN table: a generated 14-character key, ten
 * parallel code columns, display and integration fields, and the usual blocked, inactive, audit
 * and concurrency columns. Two many-to-one relationships are declared at the end, one through
 * KlaDefID to the KlassifizierungsDef navigation and one through KlaVaterID to the navigation
 * named Klassifizierungen_KlaVaterID. Neither relationship has an inverse collection, so the links
 * can be followed only from a classification row.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using JalraRo.Core.BL.EntityFrameworkCore;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class KlassifizierungenDbConfiguration : IEntityTypeConfiguration<KlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<KlassifizierungenDb> builder)
        {
            builder
                .ToTable("KLASSIFIZIERUNGEN");

            builder.HasKey(q => new { q.ID });

            // A new row added with ID at its default gets an ID from RadixNewIdValueGenerator,
            // while an ID set by the caller is kept.
            builder.Property(q => q.ID)
                   .HasColumnType("Char").HasMaxLength(14)
                   .HasValueGenerator<RadixNewIdValueGenerator>()
                   .HasColumnName("KlaID");

            builder.Property(q => q.FirmaID)
                   .HasColumnType("Char").HasMaxLength(3);

            // KlaDefID and KlaVaterID are not renamed, so their columns carry the property names.
            // Both serve as the foreign keys of the relationships at the end of Configure.
            builder.Property(q => q.KlaDefID)
                   .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.KlaVaterID)
                   .HasColumnType("Char").HasMaxLength(14);

            // Kode1 through Kode10 are ten separate fixed-width columns of 12 characters each.
            // Because they are Char columns, the database pads shorter values with blanks to the
            // full width.
            builder.Property(q => q.Kode1)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode1");

            builder.Property(q => q.Kode2)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode2");

            builder.Property(q => q.Kode3)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode3");

            builder.Property(q => q.Kode4)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode4");

            builder.Property(q => q.Kode5)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode5");

            builder.Property(q => q.Kode6)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode6");

            builder.Property(q => q.Kode7)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode7");

            builder.Property(q => q.Kode8)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode8");

            builder.Property(q => q.Kode9)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode9");

            builder.Property(q => q.Kode10)
                   .HasColumnType("Char").HasMaxLength(12)
                   .HasColumnName("KlaKode10");

            builder.Property(q => q.TxtID)
                   .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.Gesperrt)
                   .HasColumnName("KlaGesperrt");

            // The column name keeps the capital-A spelling InAktiv, as HERSTELLER does, unlike
            // IntraGrpInaktiv.
            builder.Property(q => q.Inaktiv)
                   .HasColumnName("KlaInAktiv");

            // On save, the UpdateCnt value read earlier goes into the WHERE clause. If no row
            // matches, EF raises DbUpdateConcurrencyException instead of overwriting another
            // writer's change.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(q => q.CreateUser)
                .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char").HasMaxLength(14);

            // Gliederung is a Char column of 15 characters, three wider than each Kode column.
            builder.Property(q => q.Gliederung)
                   .HasColumnType("Char").HasMaxLength(15)
                   .HasColumnName("KlaGliederung");

            // Farbe, AnzeigeInternet, OutlookKatFarbe and the other properties given only a column
            // name take their database type from the property's CLR type via the provider.
            builder.Property(q => q.Farbe)
                .HasColumnName("KlaFarbe");

            builder.Property(q => q.AnzeigeInternet)
                .HasColumnName("KlaAnzeigeInternet");

            builder.Property(q => q.Bemerkung)
                   .HasColumnType("Varchar2").HasMaxLength(4000)
                   .HasColumnName("KlaBemerkung");

            builder.Property(q => q.OutlookKatTxt)
                   .HasColumnType("Varchar2").HasMaxLength(20)
                   .HasColumnName("KlaOutlookKatTxt");

            builder.Property(q => q.OutlookKatFarbe)
                .HasColumnName("KlaOutlookKatFarbe");

            // ITscopeID is variable-length Varchar2 of up to 50 characters, the same width as
            // ITscopeManufacturerID on HERSTELLER, so it is not blank-padded like the Char code
            // columns.
            builder.Property(q => q.ITscopeID)
                   .HasColumnType("Varchar2").HasMaxLength(50)
                   .HasColumnName("KlaITscopeID");

            builder.Property(q => q.Abschlusswahrsch)
                .HasColumnName("KlaAbschlusswahrsch");

            builder.Property(q => q.COPGroupID)
                .HasColumnName("KlaCOPGroupID");

            builder.Property(q => q.KennZSlaEditierbar)
                .HasColumnName("KlaKennZSlaEditierbar");

            builder.HasOne(q => q.KlassifizierungsDef)
                .WithMany()
                .HasForeignKey(q => q.KlaDefID);

            // This relationship is separate from the KlassifizierungsDef one because it has its
            // own navigation and foreign key. KlaDefID and KlaVaterID can therefore point to their
            // targets independently of each other.
            builder.HasOne(q => q.Klassifizierungen_KlaVaterID)
                .WithMany()
                .HasForeignKey(q => q.KlaVaterID);
        }
    }
}
