/*
 * Maps the entity that links a service contract to a classification onto table
 * SMVERTRAEGEKLASSIFIZIERUNGEN. It gives the entity a generated 14-character key, an order column
 * and a foreign key to each side. EF Core calls Configure once, while it builds the model.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class SMVertraegeKlassifizierungenDbConfiguration : IEntityTypeConfiguration<SMVertraegeKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<SMVertraegeKlassifizierungenDb> builder)
        {
            builder.ToTable("SMVERTRAEGEKLASSIFIZIERUNGEN"); 
            builder.HasKey(t => new {t.ID });
            // The key is stored as SMVertrKlaID. When an entity is added without a key value,
            // RadixNewIdValueGenerator supplies one.
            builder.Property(t => t.ID).HasColumnName("SMVertrKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(t => t.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.Folge).HasColumnName("SMVertrKlaFolge");
            // UpdateCnt is added to the WHERE clause of updates and deletes. If the row was
            // changed elsewhere after it was loaded, no row matches and SaveChanges throws a
            // concurrency exception.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // WithMany() has no argument, so the contract and the classification types get no
            // collection back to these links; only this entity navigates.
            builder.HasOne(p => p.SMVertraege).WithMany().HasForeignKey(p => p.SMVertrID);
            builder.HasOne(p => p.Klassifizierungen).WithMany().HasForeignKey(p => p.KlaID);
        }
    }
}
