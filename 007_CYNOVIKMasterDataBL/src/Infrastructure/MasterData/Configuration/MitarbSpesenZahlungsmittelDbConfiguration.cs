/*
 * Maps MitarbSpesenZahlungsmittelDb, the payment-means lookup for employee expenses, onto the
 * MITARBSPESENZAHLUNGSMITTEL table. It sets MaSpZahlung-prefixed column names and types and links
 * each row to one account.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using Ardalis.GuardClauses;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MitarbSpesenZahlungsmittelDbConfiguration : IEntityTypeConfiguration<MitarbSpesenZahlungsmittelDb>
    {
        public void Configure(EntityTypeBuilder<MitarbSpesenZahlungsmittelDb> builder)
        {
            builder.ToTable("MITARBSPESENZAHLUNGSMITTEL");
            builder.HasKey(q => q.ID);
            // A new entity added without an ID gets its key on the client from
            // RadixNewIdValueGenerator, and the value must fit the 14-character Char column.
            builder.Property(q => q.ID).HasColumnName("MaSpZahlungID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode).HasColumnName("MaSpZahlungKode").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Bezeichnung1).HasColumnName("MaSpZahlungBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Bezeichnung2).HasColumnName("MaSpZahlungBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Bezeichnung3).HasColumnName("MaSpZahlungBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Verguetung).HasColumnName("MaSpZahlungVerguetung");
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung).HasColumnName("MaSpZahlungBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // Gesperrt and Inaktiv set no column type, so the provider's default mapping for their
            // CLR type decides how they are stored.
            builder.Property(q => q.Gesperrt).HasColumnName("MaSpZahlungGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("MaSpZahlungInaktiv");
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // The original UpdateCnt goes into the WHERE clause of updates and deletes, and a
            // changed value makes SaveChanges throw DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

            //Konto
            builder.HasOne<KontenDb>(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        }
    }
}
