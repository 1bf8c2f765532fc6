/*
 * Maps SNKlassifizierungenDb onto the SNKLASSIFIZIERUNGEN table, with Char columns for the IDs and
 * company, a renamed sequence column, UpdateCnt as the optimistic concurrency token, and KlaID as
 * the foreign key to Klassifizierungen.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class SNKlassifizierungenDbConfiguration : IEntityTypeConfiguration<SNKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<SNKlassifizierungenDb> builder)
        {
            builder.ToTable("SNKLASSIFIZIERUNGEN"); 
            builder.HasKey(q => q.ID);

            // ID maps to column SNKlaID, is 14 characters long, and is generated by
            // RadixNewIdValueGenerator when a new entity has none.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("SNKlaID");
            builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3); 
            // Folge keeps its CLR name in code but is stored as SNKlaFolge; it gets no type
            // mapping here, so the provider's default applies.
            builder.Property(q => q.Folge).HasColumnName("SNKlaFolge");
            // An update built from a stale UpdateCnt matches no row, so EF Core reports a
            // concurrency conflict instead of overwriting.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
