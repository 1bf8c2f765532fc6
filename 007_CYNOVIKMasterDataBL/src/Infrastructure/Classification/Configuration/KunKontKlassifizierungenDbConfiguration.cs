/*
 * Maps the KunKontKlassifizierungenDb entity onto the KUNKONTKLASSIFIZIERUNGEN table for EF Core,
 * which calls Configure while building the model of a context that applies this configuration. It
 * fixes the key column name, gives the ID columns fixed-width Char types, marks UpdateCnt for
 * optimistic concurrency and links each row to one Klassifizierungen record through KlaID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration
{
    public class KunKontKlassifizierungenDbConfiguration : IEntityTypeConfiguration<KunKontKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<KunKontKlassifizierungenDb> builder)
        {
            builder.ToTable("KUNKONTKLASSIFIZIERUNGEN"); 
            builder.HasKey(q => q.ID);

            // The key property ID is stored in column KunKontKlaID, and RadixNewIdValueGenerator
            // supplies its value when a new entity is added without one.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("KunKontKlaID");
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Folge).HasColumnName("KunKontKlaFolge");
            // EF Core puts the original UpdateCnt into the WHERE clause of updates and deletes, so
            // a row changed in the meantime matches nothing and the save fails with a concurrency
            // exception.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // WithMany() has no argument, so no collection navigation is required on the
            // classification side; KlaID carries the foreign key.
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
