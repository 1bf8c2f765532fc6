/*
 * Maps the LagerDb entity onto the LAGER table for Entity Framework Core by setting its key,
 * column names, fixed-length char column types and a concurrency token. EF Core runs Configure
 * while building the model, so these rules shape every query and save of LagerDb.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// Object Type : Table
    /// Target Name : LAGER
    /// </summary>
    public class LagerDbConfiguration : IEntityTypeConfiguration<LagerDb>
    {
        public void Configure(EntityTypeBuilder<LagerDb> builder)
        {
            builder.ToTable("LAGER");
            builder.HasKey(x => x.ID);

            // The key is stored in column LagerID as a 14-character char value, and EF Core fills
            // it from RadixNewIdValueGenerator when a new entity is added with an unset ID.
            builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("LagerID").HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties without HasColumnName keep their own name as the column name, so FirmaID
            // maps to FirmaID.
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.LagerRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("LagerBJahr");
            builder.Property(x => x.Nummer).HasColumnName("LagerNummer");
            builder.Property(x => x.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("LagerNummerZusatz");
            builder.Property(x => x.DokID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Automatisch).HasColumnName("LagerAutomatisch");
            builder.Property(x => x.Datum).HasColumnName("LagerDatum");
            builder.Property(x => x.KW).HasColumnName("LagerKW");
            builder.Property(x => x.KWJahr).HasColumnName("LagerKWJahr");
            // EF Core adds UpdateCnt's original value to the WHERE clause of updates and deletes,
            // and a miss makes SaveChanges throw DbUpdateConcurrencyException.
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Definitiv).HasColumnName("LagerDefinitiv");
            builder.Property(x => x.AufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VKLfsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BestID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokIDVonPackmittel).HasColumnType("Char").HasMaxLength(14);
        }
    }
}
