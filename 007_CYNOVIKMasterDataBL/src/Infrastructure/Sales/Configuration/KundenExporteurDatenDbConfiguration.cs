/*
 * Maps the customer exporter data entity onto the KUNDENEXPORTEURDATEN table for Entity Framework
 * Core, setting its key, column names, types and lengths, a concurrency token and a foreign-key
 * link to a customer.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    public class KundenExporteurDatenDbConfiguration : IEntityTypeConfiguration<KundenExporteurDatenDb>
    {
        public void Configure(EntityTypeBuilder<KundenExporteurDatenDb> builder)
        {
            builder.ToTable("KUNDENEXPORTEURDATEN");
            builder.HasKey(nameof(KundenExporteurDatenDb.ID));

            // The 14-character key is filled by RadixNewIdValueGenerator when a new entity is
            // added without an ID.
            builder.Property(nameof(KundenExporteurDatenDb.ID))
                   .HasColumnType("Char")
                   .HasColumnName("KunExporteurID")
                   .HasMaxLength(14)
                   .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(nameof(KundenExporteurDatenDb.FirmaID))
                    .HasColumnType("Char")
                    .HasMaxLength(3);

            // KunID has the same 14-character fixed width as this table's own key and is the
            // foreign key configured at the end.
            builder.Property(nameof(KundenExporteurDatenDb.KunID))
                    .HasColumnType("Char")
                    .HasMaxLength(14);

            builder.Property(nameof(KundenExporteurDatenDb.KJahr))
                    .HasColumnType("Char")
                    .HasColumnName("KunExporteurKJahr")
                    .HasMaxLength(8);

            builder.Property(nameof(KundenExporteurDatenDb.Nummer))
                    .HasColumnType("Varchar2")
                    .HasColumnName("KunExporteurNummer")
                    .HasMaxLength(50);

            // Without HasColumnType, the database provider chooses the column type from the
            // property's CLR type; the same holds for GueltigBis, GueltigAb, ArtErkl, BetragHW and
            // NichtVorschlag.
            builder.Property(nameof(KundenExporteurDatenDb.Datum))
                    .HasColumnName("KunExporteurDatum");

            builder.Property(nameof(KundenExporteurDatenDb.Position))
                    .HasColumnType("Varchar2")
                    .HasColumnName("KunExporteurPosition")
                    .HasMaxLength(5);

            builder.Property(nameof(KundenExporteurDatenDb.GueltigBis))
            .HasColumnName("KunExporteurGueltigBis");

            // EF puts the loaded UpdateCnt value in the WHERE clause of updates and deletes, and
            // throws DbUpdateConcurrencyException when no row matches.
            builder.Property(a => a.UpdateCnt).IsConcurrencyToken();

            // With no HasColumnName, the user columns keep the property names as column names.
            builder.Property(nameof(KundenExporteurDatenDb.CreateUser))
                    .HasColumnType("Char")
                    .HasMaxLength(14);

            builder.Property(nameof(KundenExporteurDatenDb.UpdateUser))
                    .HasColumnType("Char")
                    .HasMaxLength(14);

            builder.Property(nameof(KundenExporteurDatenDb.GueltigAb))
            .HasColumnName("KunExporteurGueltigAb");

            builder.Property(nameof(KundenExporteurDatenDb.ArtErkl))
                .HasColumnName("KunExporteurArtErkl");

            builder.Property(nameof(KundenExporteurDatenDb.BetragHW))
                .HasColumnName("KunExporteurBetragHW");

            builder.Property(nameof(KundenExporteurDatenDb.NichtVorschlag))
                .HasColumnName("KunExporteurNichtVorschlag");

            // WithMany() has no argument, so Kunden gets no collection pointing back to these
            // rows.
            builder.HasOne(q => q.Kunden)
           .WithMany()
           .HasForeignKey(q => q.KunID);
        }
    }
}
