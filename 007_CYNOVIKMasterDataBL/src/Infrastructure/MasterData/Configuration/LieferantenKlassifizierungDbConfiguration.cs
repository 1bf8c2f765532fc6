/*
 * Maps LieferantenKlassifizierungDb onto the LIEFERANTENKLASSIFIZIERUNG table when EF Core builds
 * its model and calls Configure. Each row joins one LiefID to one KlaID through two one-way
 * relationships. It receives a generated 14-character key, and UpdateCnt guards it when saved.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Query;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LieferantenKlassifizierungDbConfiguration : IEntityTypeConfiguration<LieferantenKlassifizierungDb>
    {
        public void Configure(EntityTypeBuilder<LieferantenKlassifizierungDb> builder)
        {
            builder.ToTable("LIEFERANTENKLASSIFIZIERUNG");
            
            builder.HasKey(p => p.ID); 
    
            // The key lives in column LiefKlaID. When an entity is added with ID still at its
            // default value, RadixNewIdValueGenerator fills it, so callers need not assign it
            // before Add.
            builder.Property(p => p.ID).HasColumnName("LiefKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>(); 
            
            builder.HasOne(p => p.Lieferanten_LiefID)
                .WithMany() // No navigation property in Lieferanten back to LieferantenKlassifizierung
                .HasForeignKey(p => p.LiefID); 

            // LiefID is also the foreign key of the relationship above, so this Char(14) setting
            // shapes that relationship's column.
            builder.Property(p => p.LiefID).HasColumnType("Char").HasMaxLength(14); 
            
            builder.HasOne(p => p.Klassifizierungen) 
                .WithMany() // No navigation property in Klassifizierungen back to LieferantenKlassifizierung
                .HasForeignKey(p => p.KlaID); 
            
            builder.Property(p => p.KlaID).HasColumnType("Char").HasMaxLength(14);  

            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3); 

            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();  // Concurrency token

            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);  // String with max length
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);  // String with max length
        }
    }
}
