/*
 * Maps MITARBEITERKLASSIFIZIERUNGEN, where each row assigns a classification (KlaID) to an
 * employee with a date and a remark of up to 500 characters. Keys are generated on insert, and
 * UpdateCnt guards concurrent updates as in the employee mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MitarbeiterKlassifizierungenDbConfiguration : IEntityTypeConfiguration<MitarbeiterKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterKlassifizierungenDb> builder)
        {
            builder.ToTable("MITARBEITERKLASSIFIZIERUNGEN");

            builder.HasKey(x => x.ID);
            builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("MitArbKlaID").HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KlaID).HasColumnType("Char").HasMaxLength(14);
            // Only Datum and Bemerkung take the MitArbKla prefix; the ID columns keep their
            // property names.
            builder.Property(x => x.Datum).HasColumnName("MitArbKlaDatum");
            builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("MitArbKlaBemerkung");
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            // Together with the next line, this makes each row a link between one employee and one
            // classification. No unique index is configured, so the same pair may appear in
            // several rows, for example with different dates.
            builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(x => x.MitArbID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(x => x.KlaID);
        }
    }
}
