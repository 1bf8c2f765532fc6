/*
 * Maps the KontenNummernDb entity to the KONTENNUMMERN table for Entity Framework Core. It fixes
 * char column types and lengths, renames several properties to KontoNum-prefixed columns,
 * generates keys with RadixNewIdValueGenerator, and uses UpdateCnt for optimistic concurrency.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
// ReSharper disable ConvertToLambdaExpression

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;
public class KontenNummernDbConfiguration
    : IEntityTypeConfiguration<KontenNummernDb>
{
    public void Configure(EntityTypeBuilder<KontenNummernDb> builder)
    {
        builder
        .ToTable("KONTENNUMMERN");
        builder.HasKey(q => q.ID);               
        // The key is stored as Char(14) in column KontoNumID. A new key comes from
        // RadixNewIdValueGenerator when an entity is added with ID left null.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KontoNumID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.BJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("KontoNumBJahr");
        builder.Property(q => q.Nummer).HasColumnType("Char").HasMaxLength(15).HasColumnName("KontoNumNummer");
        builder.Property(q => q.AnzVater).HasColumnName("KontoNumAnzVater");
        builder.Property(q => q.AnzKinder).HasColumnName("KontoNumAnzKinder");
        // EF puts the loaded UpdateCnt value into the WHERE clause of updates and deletes. If no
        // row matches, SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    }
}
