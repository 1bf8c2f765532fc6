/*
 * Maps QualitaetsmerkmaleDb onto QUALITAETSMERKMALE using Qualmerk-prefixed column names. It
 * follows the same pattern as the priority mapping: a 14-character Char key filled by
 * RadixNewIdValueGenerator, a FirmaID column, an UpdateCnt concurrency token, and audit user
 * columns named by convention.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class QualitaetsmerkmaleDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleDb>
    {
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALE");
            builder.HasKey(k => new { k.ID });
            builder.Property(p => p.ID).HasColumnName("QualMerkID").HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.ID).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(p => p.FirmaID).HasMaxLength(3).HasColumnType("Char");

            // Kode is a fixed-width Char(10), so Oracle pads shorter values with trailing spaces
            // when it stores them. The descriptions here allow 100 characters, twice the 50
            // allowed for priority descriptions.
            builder.Property(p => p.Kode).HasColumnName("QualmerkKode").HasMaxLength(10).HasColumnType("Char");
            builder.Property(p => p.Bezeichnung1).HasColumnName("QualmerkBezeichnung1").HasMaxLength(100).HasColumnType("Varchar2");
            builder.Property(p => p.Bezeichnung2).HasColumnName("QualmerkBezeichnung2").HasMaxLength(100).HasColumnType("Varchar2");
            builder.Property(p => p.Bezeichnung3).HasColumnName("QualmerkBezeichnung3").HasMaxLength(100).HasColumnType("Varchar2");

            // FeldTyp, FeldLaenge and FeldDezimal are given only column names. Their database
            // types therefore come from the provider's default mapping of the property CLR types.
            builder.Property(p => p.FeldTyp).HasColumnName("QualmerkFeldTyp");
            builder.Property(p => p.FeldLaenge).HasColumnName("QualmerkFeldLaenge");
            builder.Property(p => p.FeldDezimal).HasColumnName("QualmerkFeldDezimal");

            builder.Property(p => p.Bemerkung).HasColumnName("QualmerkBemerkung").HasMaxLength(500).HasColumnType("Varchar2");
            builder.Property(p => p.Gesperrt).HasColumnName("QualmerkGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("QualmerkInAktiv");

            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.UpdateUser).HasMaxLength(14).HasColumnType("Char");
        }
    }
}
