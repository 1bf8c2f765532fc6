/*
 * Maps KorrAdressenKlassifizierungDb, a row holding KorrAdrID and KlaID, onto the
 * KORRADRESSENKLASSIFIZIERUNG table. Rows get a generated 14-character key and an UpdateCnt
 * concurrency check, and KlaID is tied to the entity reached through Klassifizierungen.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Classification;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration;
public class KorrAdressenKlassifizierungDbConfiguration : IEntityTypeConfiguration<KorrAdressenKlassifizierungDb>
{
    public void Configure(EntityTypeBuilder<KorrAdressenKlassifizierungDb> builder)
    {
        builder.ToTable("KORRADRESSENKLASSIFIZIERUNG");
        builder.HasKey(p => p.ID);
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KorrAdrKlaID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(p => p.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KlaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // KlaID is the foreign key behind the Klassifizierungen reference. WithMany() with no
        // argument gives the other side no collection navigation, so the link can only be
        // navigated from this entity.
        builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
    }
}
