/*
 * Maps MITARBEITERGRAFIKEN rows, each tying one employee (MitArbID) to the GrafDefID and GrafikID
 * values. It uses the same generated Char(14) key, audit user columns and UpdateCnt concurrency
 * check as the employee mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MitarbeiterGrafikenDbConfiguration : IEntityTypeConfiguration<MitarbeiterGrafikenDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterGrafikenDb> builder)
        {
            builder.ToTable("MITARBEITERGRAFIKEN");

            builder.HasKey(x => x.ID);
            builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("MitArbGrafID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GrafDefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GrafikID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            // The employee link is many-to-one with no back collection, so one employee can own
            // any number of these rows. No relationship is configured here for the two graphic
            // IDs.
            builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(x => x.MitArbID);
        }
    }
}
