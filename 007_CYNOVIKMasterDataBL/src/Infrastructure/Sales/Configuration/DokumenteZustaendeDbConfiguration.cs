/*
 * Maps DokumenteZustaendeDb onto DOKUMENTEZUSTAENDE for Entity Framework Core. Besides the
 * generated key, company, code, three descriptions and remark, most properties only get a
 * DokZustand-prefixed column name and keep the provider's default type. No relationship is
 * declared, so every ID column other than the key is stored as a bare value.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class DokumenteZustaendeDbConfiguration : IEntityTypeConfiguration<DokumenteZustaendeDb>
{
    public void Configure(EntityTypeBuilder<DokumenteZustaendeDb> builder)
    {
        builder.ToTable("DOKUMENTEZUSTAENDE");
        builder.HasKey(p => p.ID);
        
        // The generator assigns ID only to a new entity that has none. Char(14) makes every ID
        // fixed-width, and the database blank-pads shorter values.
        builder.Property(p => p.ID)
            .HasColumnName("DokZustandID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        
        builder.Property(p => p.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Kode is Char(10) while the descriptions are Varchar2, so a three-character code is
        // stored with seven trailing blanks. This can matter when it is compared with untrimmed
        // input.
        builder.Property(p => p.Kode)
            .HasColumnName("DokZustandKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(p => p.Bezeichnung1)
            .HasColumnName("DokZustandBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(p => p.Bezeichnung2)
            .HasColumnName("DokZustandBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(p => p.Bezeichnung3)
            .HasColumnName("DokZustandBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        // Status has no HasColumnType, so its database type follows from its CLR type.
        builder.Property(p => p.Status)
            .HasColumnName("DokZustandStatus");

        builder.Property(p => p.Bemerkung)
            .HasColumnName("DokZustandBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(p => p.Gesperrt)
            .HasColumnName("DokZustandGesperrt");

        builder.Property(p => p.Inaktiv)
            .HasColumnName("DokZustandInAktiv");

        // UpdateCnt is checked but not incremented here. Its original value goes into the WHERE
        // clause of updates and deletes, and a concurrent change makes SaveChanges throw
        // DbUpdateConcurrencyException.
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(p => p.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // From Angebot to AnfrageBewegung, and again for Vertrag and Reihenfolge, each mapping
        // only sets a column name. The column name is the property name with the DokZustand
        // prefix, and the type comes from the provider.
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

        // OutTKatID keeps its property name as its column name. Unlike the ID columns in the other
        // configurations, it has no relationship declared, so EF neither joins nor enforces it
        // through this model.
        builder.Property(p => p.OutTKatID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.Vertrag)
            .HasColumnName("DokZustandVertrag");
        
        builder.Property(p => p.Reihenfolge)
            .HasColumnName("DokZustandReihenfolge");
    }
} // end of DokumenteZustaendeDbConfiguration
