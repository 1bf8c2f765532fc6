/*
 * Maps the quality-feature group entity onto QUALITAETSMERKMALEGRUPPEN for EF Core, with a
 * generated Char(14) key, an UpdateCnt concurrency token and two foreign keys. Each group row
 * links one KlaID to one QualMerkID, and neither principal gets a collection navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class QualitaetsmerkmaleGruppenDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleGruppenDb>
    {
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleGruppenDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALEGRUPPEN");

            builder.HasKey(x => x.ID);


            // As in the detail mapping, EF Core fills ID from RadixNewIdValueGenerator when a new
            // group is added with no ID set.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("QualMerkGrpID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.QualMerkID).HasColumnType("Char").HasMaxLength(14);
            
            builder.Property(q => q.Folge).HasColumnName("QualMerkGrpFolge");
            builder.Property(q => q.Gesperrt).HasColumnName("QualMerkGrpGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("QualMerkGrpInAktiv");
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
           

            // KlaID and QualMerkID are both Char(14), and each relation resolves a single
            // principal row per group through its key.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
            builder.HasOne(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID);

        }
    }
}
