/*
 * Maps MitarbSpesenBewegungenDb onto MITARBSPESENBEWEGUNGEN, the table that the KLASS and KORE
 * configurations point at through MaSpBewID. Configure sets the table and generated key, then the
 * column shapes: Char for reference IDs and codes, Varchar2 with size limits for free text, and a
 * MaSpBew prefix on the data columns. It ends with twelve one-way many-to-one relationships to
 * other tables, where WaehrungenDb, KontenDb and MitarbeiterDb are each reached by two navigations
 * with separate foreign keys.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
  // Konfiguration für MITARBSPESENBEWEGUNGEN
  public class MitarbSpesenBewegungenDbConfiguration : IEntityTypeConfiguration<MitarbSpesenBewegungenDb>
  {
    public void Configure(EntityTypeBuilder<MitarbSpesenBewegungenDb> builder)
    {
      builder.ToTable("MITARBSPESENBEWEGUNGEN");

      builder.HasKey(t => t.ID);
      // The key column is MaSpBewID, the same name the child tables use for their foreign key; new
      // keys come from RadixNewIdValueGenerator and must fit 14 Char characters.
      builder.Property(x => x.ID)
        .HasColumnName("MaSpBewID")
        .HasValueGenerator<RadixNewIdValueGenerator>()
        .HasColumnType("Char")
        .HasMaxLength(14);
      builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(t => t.MaSpID).HasColumnType("Char").HasMaxLength(14);
      // BJahr is stored as an 8-character Char value under the column MaSpBewBJahr.
      builder.Property(t => t.BJahr)
        .HasColumnName("MaSpBewBJahr")
        .HasColumnType("Char")
        .HasMaxLength(8);
      builder.Property(t => t.MitArbID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.DokDatum).HasColumnName("MaSpBewDokDatum");
      // DokNummer is a 12-character Char column.
      builder.Property(t => t.DokNummer)
        .HasColumnName("MaSpBewDokNummer")
        .HasColumnType("Char")
        .HasMaxLength(12);
      builder.Property(t => t.MaSpArtID).HasColumnType("Char").HasMaxLength(14);
      // Free-text limits: Beschreibung, Grund and KontrolleBemerkung take up to 4000 characters,
      // FahrtVonBis and Bemerkung 500, CIG 20.
      builder.Property(t => t.Beschreibung)
        .HasColumnName("MaSpBewBeschreibung")
        .HasColumnType("Varchar2")
        .HasMaxLength(4000);
      builder.Property(t => t.WaehrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KursDivi).HasColumnName("MaSpBewKursDivi");
      builder.Property(t => t.KursMulti).HasColumnName("MaSpBewKursMulti");
      builder.Property(t => t.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.BetragOW).HasColumnName("MaSpBewBetragOW");
      builder.Property(t => t.BetragHW).HasColumnName("MaSpBewBetragHW");
      builder.Property(t => t.KontoID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KoaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KoeID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.ZktrID).HasColumnType("Char").HasMaxLength(14);
      // VtsID, like ZktrID, PSPDetID and BuchungID, is only given a column type; no relationship
      // is declared for these IDs below.
      builder.Property(t => t.VtsID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.MaSpZahlungID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.ZahlKontoID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.FahrtVonBis)
        .HasColumnName("MaSpBewFahrtVonBis")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);
      builder.Property(t => t.AnzahlKM).HasColumnName("MaSpBewAnzahlKM");
      builder.Property(t => t.Bemerkung)
        .HasColumnName("MaSpBewBemerkung")
        .HasColumnType("Varchar2")
        .HasMaxLength(500);
      builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
      // UpdateCnt's loaded value guards every UPDATE and DELETE; if another writer changed the row
      // first, SaveChanges throws DbUpdateConcurrencyException instead of overwriting it.
      builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
      builder.Property(t => t.PrjID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.DokAnzahl).HasColumnName("MaSpBewDokAnzahl");
      builder.Property(t => t.PSPDetID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.Grund)
        .HasColumnName("MaSpBewGrund")
        .HasColumnType("Varchar2")
        .HasMaxLength(4000);
      builder.Property(t => t.Rechnung).HasColumnName("MaSpBewRechnung");
      builder.Property(t => t.BuchungID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.InPzUebernommen).HasColumnName("MaSpBewInPzUebernommen");
      builder.Property(t => t.CIG)
        .HasColumnName("MaSpBewCIG")
        .HasColumnType("Varchar2")
        .HasMaxLength(20);
      builder.Property(t => t.AnzahlkWh).HasColumnName("MaSpBewAnzahlkWh");
      builder.Property(t => t.MitarbIDKontrolle).HasColumnType("Char").HasMaxLength(14);
      // Kontrolle, KontrolleDatumZeit and KontrolleBemerkung get prefixed column names, while
      // MitarbIDKontrolle keeps its property name and becomes the foreign key to the second
      // employee link.
      builder.Property(t => t.Kontrolle).HasColumnName("MaSpBewKontrolle");
      builder.Property(t => t.KontrolleDatumZeit).HasColumnName("MaSpBewKontrolleDatumZeit");
      builder.Property(t => t.KontrolleBemerkung)
        .HasColumnName("MaSpBewKontrolleBemerkung")
        .HasColumnType("Varchar2")
        .HasMaxLength(4000);
      builder.Property(t => t.ElektrZahlungErkannt).HasColumnName("MaSpBewElektrZahlungErkannt");

      // Foreign Keys (nur für Referenzintegrität/EF-Navigation)
      builder.HasOne<MitarbSpesenDb>(nav => nav.MitarbSpesen)
        .WithMany()
        .HasForeignKey(fk => fk.MaSpID);

      builder.HasOne<MitarbeiterDb>(nav => nav.Mitarbeiter)
        .WithMany()
        .HasForeignKey(fk => fk.MitArbID);

      builder.HasOne<MitarbSpesenArtenDb>(nav => nav.MitarbSpesenArten)
        .WithMany()
        .HasForeignKey(fk => fk.MaSpArtID);

      // WaehrID and HauptWaehrID both reference WaehrungenDb; naming each foreign key explicitly
      // keeps the two currency navigations as distinct relationships.
      builder.HasOne<WaehrungenDb>(nav => nav.Waehrungen)
        .WithMany()
        .HasForeignKey(fk => fk.WaehrID);

      builder.HasOne<WaehrungenDb>(nav => nav.Waehrungen_HauptWaehrID)
        .WithMany()
        .HasForeignKey(fk => fk.HauptWaehrID);

      builder.HasOne<KontenDb>(nav => nav.Konten)
        .WithMany()
        .HasForeignKey(fk => fk.KontoID);

      builder.HasOne<KostenartenDb>(nav => nav.Kostenarten)
        .WithMany()
        .HasForeignKey(fk => fk.KoaID);

      builder.HasOne<KostenebenenDb>(nav => nav.Kostenebenen)
        .WithMany()
        .HasForeignKey(fk => fk.KoeID);

      builder.HasOne<MitarbSpesenZahlungsmittelDb>(nav => nav.MitarbSpesenZahlungsmittel)
        .WithMany()
        .HasForeignKey(fk => fk.MaSpZahlungID);

      // ZahlKontoID is a second link to KontenDb, separate from KontoID above, with its own
      // navigation Konten_ZahlKontoID.
      builder.HasOne<KontenDb>(nav => nav.Konten_ZahlKontoID)
        .WithMany()
        .HasForeignKey(fk => fk.ZahlKontoID);

      builder.HasOne<ProjekteDb>(nav => nav.Projekte)
        .WithMany()
        .HasForeignKey(fk => fk.PrjID);

      // MitarbIDKontrolle is a second link to MitarbeiterDb, kept apart from the MitArbID
      // relationship by its own foreign key and navigation.
      builder.HasOne<MitarbeiterDb>(nav => nav.Mitarbeiter_MitarbIDKontrolle)
        .WithMany()
        .HasForeignKey(fk => fk.MitarbIDKontrolle);
    }
  }
}
