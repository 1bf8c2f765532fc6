/*
 * Maps the ArtikelDepotStellplatzdatenDb entity onto the ARTIKELDEPOTSTELLPLATZDATEN table for
 * Entity Framework Core, which calls Configure once while it builds the model. Key and reference
 * columns are fixed-length Char fields. The two stock limits get ArtDepStpl-prefixed column names.
 * Three many-to-one links tie each row to its depot data, article and depot records.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelDepotStellplatzdatenDbConfiguration : IEntityTypeConfiguration<ArtikelDepotStellplatzdatenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelDepotStellplatzdatenDb> builder)
        {
            builder.ToTable("ARTIKELDEPOTSTELLPLATZDATEN");

            builder.HasKey(x => x.ID);

            // EF Core runs RadixNewIdValueGenerator only when an added entity still holds the
            // default key, so callers may leave ID unset, and an ID they set explicitly is kept.
            builder.Property(x => x.ID).HasColumnName("ArtDepStplID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.ArtDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MindestBestand).HasColumnName("ArtDepStplMindestBestand");
            builder.Property(x => x.MaximalBestand).HasColumnName("ArtDepStplMaximalBestand");
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);

            // Each HasOne/WithMany gives the principal no collection, so only this entity
            // navigates; StplID is stored but gets no navigation here.
            builder.HasOne(q => q.ArtikelDepotdaten).WithMany().HasForeignKey(c => c.ArtDepotID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(c => c.ArtID);
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(c => c.DepotID);
        }
    }
}
