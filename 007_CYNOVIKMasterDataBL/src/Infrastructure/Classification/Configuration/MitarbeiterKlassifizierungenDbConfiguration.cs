/*
 * Maps MitarbeiterKlassifizierungenDb onto MITARBEITERKLASSIFIZIERUNGEN and, unlike the other
 * classification links, also carries a date and a free-text remark. The IDs are Char(14), FirmaID
 * is Char(3), UpdateCnt is the concurrency token, and KlaID links each row to one
 * Klassifizierungen record.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class MitarbeiterKlassifizierungenDbConfiguration : IEntityTypeConfiguration<MitarbeiterKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterKlassifizierungenDb> builder)
        {
            builder.ToTable("MITARBEITERKLASSIFIZIERUNGEN"); 
            builder.HasKey(q => q.ID);

            // The key lives in column MitArbKlaID. RadixNewIdValueGenerator supplies it when a new
            // row is added without a value.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("MitArbKlaID");
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            // Datum maps to MitArbKlaDatum. It gets no column type here, so the provider picks one
            // from the CLR type.
            builder.Property(q => q.Datum).HasColumnName("MitArbKlaDatum");
            // Bemerkung is a variable-length Varchar2 of up to 500 characters, unlike the
            // fixed-width Char columns. It is stored in MitArbKlaBemerkung.
            builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("MitArbKlaBemerkung");
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

            // A many-to-one link to the classification through KlaID, with no collection declared
            // on the other side.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
