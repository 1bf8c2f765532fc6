/*
 * Maps the KlassifizierungenDb entity onto the KLASSIFIZIERUNGEN table for Entity Framework Core,
 * renaming most columns with a Kla prefix and fixing their store types and lengths. It also
 * declares two reference relationships from each row: one through KlaDefID to KlassifizierungsDef,
 * and one through KlaVaterID to Klassifizierungen_KlaVaterID. EF Core uses these relationships to
 * load the navigations and to relate the foreign key values to the referenced keys.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class KlassifizierungenDbConfiguration : IEntityTypeConfiguration<KlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<KlassifizierungenDb> builder)
        {
            builder.ToTable("KLASSIFIZIERUNGEN");
            builder.HasKey(q => new { q.ID });
            // ID is stored as KlaID in a Char(14) column, and RadixNewIdValueGenerator fills it
            // for new entities added without an ID. The width of 14 matches the KlaDefID and
            // KlaVaterID columns below, so any key value fits into those foreign keys.
            builder.Property(q => q.ID).HasColumnName("KlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KlaDefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaVaterID).HasColumnType("Char").HasMaxLength(14);
            // Kode1 through Kode10 are ten parallel Char(12) columns, each mapped to KlaKode plus
            // its number. A value such as "AB" is stored padded with spaces to 12 characters and,
            // depending on the provider, may come back with them.
            builder.Property(q => q.Kode1).HasColumnName("KlaKode1").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode2).HasColumnName("KlaKode2").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode3).HasColumnName("KlaKode3").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode4).HasColumnName("KlaKode4").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode5).HasColumnName("KlaKode5").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode6).HasColumnName("KlaKode6").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode7).HasColumnName("KlaKode7").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode8).HasColumnName("KlaKode8").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode9).HasColumnName("KlaKode9").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.Kode10).HasColumnName("KlaKode10").HasColumnType("Char").HasMaxLength(12);
            builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Gesperrt).HasColumnName("KlaGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("KlaInAktiv");
            // SaveChanges only updates or deletes this row while UpdateCnt still holds the value
            // that was read. Otherwise no row matches and DbUpdateConcurrencyException is thrown.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Gliederung).HasColumnName("KlaGliederung").HasColumnType("Char").HasMaxLength(15);
            builder.Property(q => q.Farbe).HasColumnName("KlaFarbe");
            builder.Property(q => q.AnzeigeInternet).HasColumnName("KlaAnzeigeInternet");
            builder.Property(q => q.Bemerkung).HasColumnName("KlaBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.OutlookKatTxt).HasColumnName("KlaOutlookKatTxt").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.OutlookKatFarbe).HasColumnName("KlaOutlookKatFarbe");
            builder.Property(q => q.ITscopeID).HasColumnName("KlaITscopeID").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Abschlusswahrsch).HasColumnName("KlaAbschlusswahrsch");
            builder.Property(q => q.COPGroupID).HasColumnName("KlaCOPGroupID");
            builder.Property(q => q.KennZSlaEditierbar).HasColumnName("KlaKennZSlaEditierbar");

            // WithMany() without an argument declares the relationship with no inverse collection
            // on the KlassifizierungsDef side. KlaDefID holds the key value of the referenced
            // entity.
            builder.HasOne(q => q.KlassifizierungsDef)
                .WithMany()
                .HasForeignKey(q => q.KlaDefID);
            // The second reference, keyed by KlaVaterID, also has no inverse collection, so the
            // referenced entity exposes no list of the rows that point to it.
            builder.HasOne(q => q.Klassifizierungen_KlaVaterID)
                .WithMany()
                .HasForeignKey(q => q.KlaVaterID);
        }
    }
}
