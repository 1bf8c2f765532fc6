/*
 * Maps DokumenteZustaendeDb onto the DOKUMENTEZUSTAENDE table for Entity Framework Core, following
 * the depot mapping's scheme. It uses a Char(14) key column DokZustandID filled by
 * RadixNewIdValueGenerator, DokZustand-prefixed column names, and UpdateCnt as the optimistic
 * concurrency token. Unlike the depot mapping, this method configures no relationships.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class DokumenteZustaendeDbConfiguration : IEntityTypeConfiguration<DokumenteZustaendeDb>
{
    public void Configure(EntityTypeBuilder<DokumenteZustaendeDb> builder)
    {
        builder.ToTable("DOKUMENTEZUSTAENDE");
        builder.HasKey(k => k.ID);

        // A new DokumenteZustaendeDb added with ID still at its default value gets its value from
        // RadixNewIdValueGenerator; an ID the caller sets is kept.
        builder.Property(p => p.ID)
            .HasColumnType("Char").HasMaxLength(14)
            .HasColumnName("DokZustandID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(p => p.FirmaID)
            .HasColumnType("Char").HasMaxLength(3);
        // Kode becomes DokZustandKode, a fixed-width Char(10), so shorter codes are stored padded
        // with trailing blanks.
        builder.Property(p => p.Kode)
            .HasColumnType("Char").HasMaxLength(10)
            .HasColumnName("DokZustandKode");
        // The three Bezeichnung columns are each a Varchar2 of at most 50 characters and are
        // stored without padding.
        builder.Property(p => p.Bezeichnung1)
            .HasColumnType("Varchar2").HasMaxLength(50)
            .HasColumnName("DokZustandBezeichnung1");
        builder.Property(p => p.Bezeichnung2)
            .HasColumnType("Varchar2").HasMaxLength(50)
            .HasColumnName("DokZustandBezeichnung2");
        builder.Property(p => p.Bezeichnung3)
            .HasColumnType("Varchar2").HasMaxLength(50)
            .HasColumnName("DokZustandBezeichnung3");
        builder.Property(p => p.Status)
            .HasColumnName("DokZustandStatus");
        builder.Property(p => p.Bemerkung)
            .HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("DokZustandBemerkung");
        builder.Property(p => p.Gesperrt)
            .HasColumnName("DokZustandGesperrt");
        builder.Property(p => p.Inaktiv)
            .HasColumnName("DokZustandInAktiv");
        // As in DEPOTS, the original UpdateCnt is checked in the WHERE clause of updates and
        // deletes. A mismatch leaves zero rows affected, and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();
        builder.Property(p => p.CreateUser)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser)
            .HasColumnType("Char").HasMaxLength(14);
        // From here most properties set only a column name, for example Angebot maps to
        // DokZustandAngebot. Their store types come from the provider's mapping of each property's
        // CLR type.
        builder.Property(p => p.Angebot)
            .HasColumnName("DokZustandAngebot");
        builder.Property(p => p.AngebotBewegung)
            .HasColumnName("DokZustandAngebotBewegung");
        builder.Property(p => p.Auftrag)
            .HasColumnName("DokZustandAuftrag");
        builder.Property(p => p.AuftragBewegung)
            .HasColumnName("DokZustandAuftragBewegung");
        builder.Property(p => p.Bestell)
            .HasColumnName("DokZustandBestell");
        builder.Property(p => p.BestellBewegung)
            .HasColumnName("DokZustandBestellBewegung");
        builder.Property(p => p.Ladeliste)
            .HasColumnName("DokZustandLadeliste");
        builder.Property(p => p.LadelisteBewegung)
            .HasColumnName("DokZustandLadelisteBewegung");
        builder.Property(p => p.Produktion)
            .HasColumnName("DokZustandProduktion");
        builder.Property(p => p.Arbeitsauftrag)
            .HasColumnName("DokZustandArbeitsauftrag");
        builder.Property(p => p.Projekt)
            .HasColumnName("DokZustandProjekt");
        builder.Property(p => p.Kampagne)
            .HasColumnName("DokZustandKampagne");
        builder.Property(p => p.Reklamation)
            .HasColumnName("DokZustandReklamation");
        builder.Property(p => p.Farbe)
            .HasColumnName("DokZustandFarbe");
        builder.Property(p => p.TourenPlanung)
            .HasColumnName("DokZustandTourenPlanung");
        builder.Property(p => p.Anfrage)
            .HasColumnName("DokZustandAnfrage");
        builder.Property(p => p.AnfrageBewegung)
            .HasColumnName("DokZustandAnfrageBewegung");
        // OutTKatID is the only property in this block with an explicit type, Char(14) like the
        // keys, and no relationship is configured for it here.
        builder.Property(p => p.OutTKatID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Vertrag)
            .HasColumnName("DokZustandVertrag");
        builder.Property(p => p.Reihenfolge)
            .HasColumnName("DokZustandReihenfolge");
    }
}
