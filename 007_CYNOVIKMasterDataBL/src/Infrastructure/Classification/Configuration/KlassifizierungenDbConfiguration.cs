/*
 * Maps KlassifizierungenDb to the KLASSIFIZIERUNGEN table for EF Core. It sets up a generated
 * 14-character key, fixed-length Char code columns, Varchar2 text columns with limits, a
 * concurrency token and two one-way foreign keys. KlaDefID points to a KlassifizierungsDef, and
 * KlaVaterID points to the entity behind Klassifizierungen_KlaVaterID. The key configured here is
 * what ArtikelKlassifizierungenDb and TicketsKlassifizierungenDb reference through their KlaID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class KlassifizierungenDbConfiguration : IEntityTypeConfiguration<KlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<KlassifizierungenDb> builder)
        {
            builder.ToTable("KLASSIFIZIERUNGEN");
            builder.HasKey(it => it.ID);

            // The key is a 14-character Char column named KlaID, the same name and length the link
            // tables use for their foreign key. RadixNewIdValueGenerator fills it when an entity
            // is added without an ID.
            builder.Property(it => it.ID)
                .HasColumnName("KlaID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(it => it.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(it => it.KlaDefID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.KlaVaterID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Kode1 to Kode10 are each 12-character fixed-length Char columns, so a 5-character
            // code is stored blank-padded to all 12 positions.
            builder.Property(it => it.Kode1)
                .HasColumnName("KlaKode1")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode2)
                .HasColumnName("KlaKode2")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode3)
                .HasColumnName("KlaKode3")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode4)
                .HasColumnName("KlaKode4")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode5)
                .HasColumnName("KlaKode5")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode6)
                .HasColumnName("KlaKode6")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode7)
                .HasColumnName("KlaKode7")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode8)
                .HasColumnName("KlaKode8")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode9)
                .HasColumnName("KlaKode9")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.Kode10)
                .HasColumnName("KlaKode10")
                .HasColumnType("Char")
                .HasMaxLength(12);
            builder.Property(it => it.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Gesperrt and Inaktiv get only a column name, so their database types come from the
            // CLR property types and the provider's defaults.
            builder.Property(it => it.Gesperrt)
                .HasColumnName("KlaGesperrt");
            builder.Property(it => it.Inaktiv)
                .HasColumnName("KlaInAktiv");
            // As in the link table, a stale UpdateCnt on update or delete matches no row, and
            // SaveChanges throws DbUpdateConcurrencyException instead of overwriting.
            builder.Property(it => it.UpdateCnt)
                .IsConcurrencyToken();
            builder.Property(it => it.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(it => it.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Gliederung allows 15 Char positions, three more than each Kode column.
            builder.Property(it => it.Gliederung)
                .HasColumnName("KlaGliederung")
                .HasColumnType("Char")
                .HasMaxLength(15);
            builder.Property(it => it.Farbe)
                .HasColumnName("KlaFarbe");
            builder.Property(it => it.AnzeigeInternet)
                .HasColumnName("KlaAnzeigeInternet");
            // Text columns use Varchar2 with limits of 4000, 20 and 50 characters. EF Core does
            // not check HasMaxLength on save, so rejecting an overlong value is left to the
            // database.
            builder.Property(it => it.Bemerkung)
                .HasColumnName("KlaBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            builder.Property(it => it.OutlookKatTxt)
                .HasColumnName("KlaOutlookKatTxt")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);
            builder.Property(it => it.OutlookKatFarbe)
                .HasColumnName("KlaOutlookKatFarbe");
            builder.Property(it => it.ITscopeID)
                .HasColumnName("KlaITscopeID")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(it => it.Abschlusswahrsch)
                .HasColumnName("KlaAbschlusswahrsch");
            builder.Property(it => it.COPGroupID)
                .HasColumnName("KlaCOPGroupID");
            builder.Property(it => it.KennZSlaEditierbar)
                .HasColumnName("KlaKennZSlaEditierbar");

            // KlaDefID, 14 Char like the key, ties each classification to one KlassifizierungsDef,
            // with no collection configured on that side.
            builder.HasOne(q => q.KlassifizierungsDef)
                .WithMany()
                .HasForeignKey(q => q.KlaDefID);

            // KlaVaterID is a second 14-character foreign key, matching the key length above. It
            // links to the entity behind Klassifizierungen_KlaVaterID, again without a collection
            // on the target side.
            builder.HasOne(q => q.Klassifizierungen_KlaVaterID)
                .WithMany()
                .HasForeignKey(q => q.KlaVaterID);
        }
    }
}
