/*
 * Maps MitarbSpesenBewegungenDb onto the MITARBSPESENBEWEGUNGEN table for Entity Framework Core,
 * fixing each column's name, store type and length. New rows get their 14-character key from
 * RadixNewIdValueGenerator, and UpdateCnt is compared on update and delete so a concurrent change
 * makes SaveChanges fail instead of overwriting it. Four foreign keys are wired as many-to-one
 * links: MaSpID to MitarbSpesenDb, MaSpArtID to MitarbSpesenArtenDb, and both MitArbID and
 * MitarbIDKontrolle to MitarbeiterDb. The other ID columns, such as KontoID, WaehrID or BuchungID,
 * are mapped only as scalar Char columns with no relationship configured here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class MitarbSpesenBewegungenDbConfiguration : IEntityTypeConfiguration<MitarbSpesenBewegungenDb>
{
    public void Configure(EntityTypeBuilder<MitarbSpesenBewegungenDb> builder)
    {
        builder.ToTable("MITARBSPESENBEWEGUNGEN");

        // A one-member anonymous type, so the key is the single ID column.
        builder.HasKey(e => new { e.ID });

        // The value generator fills ID when an entity is added with ID at its default, so the
        // 14-character Char limit applies to whatever it produces.
        builder.Property(e => e.ID)
            .HasColumnName("MaSpBewID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Used as the foreign key of the MitarbSpesen navigation configured at the end of
        // Configure.
        builder.Property(e => e.MaSpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.BJahr)
            .HasColumnName("MaSpBewBJahr")
            .HasColumnType("Char")
            .HasMaxLength(8);

        // Foreign key of the Mitarbeiter navigation; MitarbIDKontrolle below is a second,
        // independent key to the same entity.
        builder.Property(e => e.MitArbID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.DokDatum)
            .HasColumnName("MaSpBewDokDatum");

        builder.Property(e => e.DokNummer)
            .HasColumnName("MaSpBewDokNummer")
            .HasColumnType("Char")
            .HasMaxLength(12);

        builder.Property(e => e.MaSpArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // HasColumnType passes "Varchar2" to the provider as the store type; EF Core itself does
        // not check the 4000 limit before saving, so overlong text fails in the database.
        builder.Property(e => e.Beschreibung)
            .HasColumnName("MaSpBewBeschreibung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(e => e.WaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Without HasColumnType the provider picks the store type from the property's CLR type;
        // only the column name is fixed here.
        builder.Property(e => e.KursDivi)
            .HasColumnName("MaSpBewKursDivi");

        builder.Property(e => e.KursMulti)
            .HasColumnName("MaSpBewKursMulti");

        builder.Property(e => e.HauptWaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.BetragOW)
            .HasColumnName("MaSpBewBetragOW");

        builder.Property(e => e.BetragHW)
            .HasColumnName("MaSpBewBetragHW");

        builder.Property(e => e.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.ZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.VtsID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.MaSpZahlungID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.ZahlKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.FahrtVonBis)
            .HasColumnName("MaSpBewFahrtVonBis")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(e => e.AnzahlKM)
            .HasColumnName("MaSpBewAnzahlKM");

        builder.Property(e => e.Bemerkung)
            .HasColumnName("MaSpBewBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // UpdateCnt is the optimistic concurrency token: its original value goes into the WHERE
        // clause, and a zero-row UPDATE or DELETE raises DbUpdateConcurrencyException.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.PrjID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.DokAnzahl)
            .HasColumnName("MaSpBewDokAnzahl");

        builder.Property(e => e.PSPDetID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Grund)
            .HasColumnName("MaSpBewGrund")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(e => e.Rechnung)
            .HasColumnName("MaSpBewRechnung");

        builder.Property(e => e.BuchungID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.InPzUebernommen)
            .HasColumnName("MaSpBewInPzUebernommen");

        builder.Property(e => e.CIG)
            .HasColumnName("MaSpBewCIG")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(e => e.AnzahlkWh)
            .HasColumnName("MaSpBewAnzahlkWh");

        // Foreign key of the Mitarbeiter_MitarbIDKontrolle navigation configured below.
        builder.Property(e => e.MitarbIDKontrolle)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Kontrolle)
            .HasColumnName("MaSpBewKontrolle");

        builder.Property(e => e.KontrolleDatumZeit)
            .HasColumnName("MaSpBewKontrolleDatumZeit");

        builder.Property(e => e.KontrolleBemerkung)
            .HasColumnName("MaSpBewKontrolleBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        // WithMany() with no argument means MitarbSpesenDb has no collection back to these rows;
        // delete behavior follows EF's convention for a required or optional foreign key.
        builder.HasOne<MitarbSpesenDb>(q => q.MitarbSpesen)
            .WithMany()
            .HasForeignKey(q => q.MaSpID);
        // Two navigations point at MitarbeiterDb, so each is paired explicitly with its own
        // foreign key; without this EF could not tell which key belongs to which navigation.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter)
            .WithMany()
            .HasForeignKey(q => q.MitArbID);
        builder.HasOne<MitarbSpesenArtenDb>(q => q.MitarbSpesenArten)
            .WithMany()
            .HasForeignKey(q => q.MaSpArtID);
        // Same pattern as Mitarbeiter, but through MitarbIDKontrolle, so one row can refer to two
        // different MitarbeiterDb rows.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_MitarbIDKontrolle)
            .WithMany()
            .HasForeignKey(q => q.MitarbIDKontrolle);
    }
}
