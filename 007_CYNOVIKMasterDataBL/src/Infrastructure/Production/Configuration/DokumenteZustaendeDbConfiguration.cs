/*
 * Maps the DokumenteZustaendeDb entity onto the DOKUMENTEZUSTAENDE table for Entity Framework
 * Core, setting column names, Oracle column types (Char, Varchar2), lengths, the key, key
 * generation and optimistic concurrency. EF Core runs Configure while it builds the context's
 * model, so these settings decide the SQL produced for every query and save of this entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class DokumenteZustaendeDbConfiguration : IEntityTypeConfiguration<DokumenteZustaendeDb>
    {
        public void Configure(EntityTypeBuilder<DokumenteZustaendeDb> builder)
        {
            // Every mapping below targets this table, so renaming it here moves all reads and
            // writes.
            builder.ToTable("DOKUMENTEZUSTAENDE");

            builder.HasKey(x => x.ID);

            // The key is a fixed 14-character Char column, and RadixNewIdValueGenerator supplies
            // its value when a new entity is added without one.
            builder.Property(x => x.ID)
                .HasColumnName("DokZustandID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // With no HasColumnName, the column keeps the property name FirmaID by EF convention.
            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Char columns are fixed-length in Oracle, so values shorter than 10 characters are
            // stored blank-padded.
            builder.Property(x => x.Kode)
                .HasColumnName("DokZustandKode")
                .HasColumnType("Char")
                .HasMaxLength(10);
            // The three Bezeichnung columns share the same Varchar2(50) shape and differ only in
            // column name.
            builder.Property(x => x.Bezeichnung1)
                .HasColumnName("DokZustandBezeichnung1")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(x => x.Bezeichnung2)
                .HasColumnName("DokZustandBezeichnung2")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(x => x.Bezeichnung3)
                .HasColumnName("DokZustandBezeichnung3")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            // With no column type given, the provider picks one from the property's CLR type.
            builder.Property(x => x.Status)
                .HasColumnName("DokZustandStatus");
            builder.Property(x => x.Bemerkung)
                .HasColumnName("DokZustandBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(x => x.Gesperrt)
                .HasColumnName("DokZustandGesperrt");
            builder.Property(x => x.Inaktiv)
                .HasColumnName("DokZustandInAktiv");
            // EF puts the originally read UpdateCnt into the WHERE clause of each UPDATE and
            // DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException. Raising
            // the counter is not configured here.
            builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken();

            // CreateUser and UpdateUser use the same Char(14) width as the generated key.
            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // From here to the end, most flag columns only get the DokZustand prefix on their
            // name, and their types follow the CLR properties.
            builder.Property(x => x.Angebot)
                .HasColumnName("DokZustandAngebot");

            builder.Property(x => x.AngebotBewegung)
                .HasColumnName("DokZustandAngebotBewegung");

            builder.Property(x => x.Auftrag)
                .HasColumnName("DokZustandAuftrag");

            builder.Property(x => x.AuftragBewegung)
                .HasColumnName("DokZustandAuftragBewegung");

            builder.Property(x => x.Bestell)
                .HasColumnName("DokZustandBestell");

            builder.Property(x => x.BestellBewegung)
                .HasColumnName("DokZustandBestellBewegung");

            builder.Property(x => x.Ladeliste)
                .HasColumnName("DokZustandLadeliste");

            builder.Property(x => x.LadelisteBewegung)
                .HasColumnName("DokZustandLadelisteBewegung");

            builder.Property(x => x.Produktion)
                .HasColumnName("DokZustandProduktion");

            builder.Property(x => x.Arbeitsauftrag)
                .HasColumnName("DokZustandArbeitsauftrag");

            builder.Property(x => x.Projekt)
                .HasColumnName("DokZustandProjekt");

            builder.Property(x => x.Kampagne)
                .HasColumnName("DokZustandKampagne");

            builder.Property(x => x.Reklamation)
                .HasColumnName("DokZustandReklamation");

            builder.Property(x => x.Farbe)
                .HasColumnName("DokZustandFarbe");

            builder.Property(x => x.TourenPlanung)
                .HasColumnName("DokZustandTourenPlanung");

            builder.Property(x => x.Anfrage)
                .HasColumnName("DokZustandAnfrage");

            builder.Property(x => x.AnfrageBewegung)
                .HasColumnName("DokZustandAnfrageBewegung");

            // OutTKatID gets the same Char(14) width as the keys and keeps its property name as
            // the column name.
            builder.Property(x => x.OutTKatID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.Vertrag)
                .HasColumnName("DokZustandVertrag");

            builder.Property(x => x.Reihenfolge)
                .HasColumnName("DokZustandReihenfolge");

        }
    }
}
