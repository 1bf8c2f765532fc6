/*
 * Maps HerstellerDb onto the HERSTELLER table with column names, Oracle types and lengths. Like
 * the other master-data configurations, it uses client-side ID generation and an UpdateCnt
 * concurrency check. No relationships are declared, so TxtID is a plain column here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class HerstellerDbConfiguration : IEntityTypeConfiguration<HerstellerDb>
{
    public void Configure(EntityTypeBuilder<HerstellerDb> builder)
    {
        builder.ToTable("HERSTELLER");
        builder.HasKey(q => q.ID);

        builder.Property(q => q.ID).HasColumnName("HerstellID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Kode).HasColumnName("HerstellKode").HasColumnType("Char").HasMaxLength(20);
        builder.Property(q => q.Bezeichnung).HasColumnName("HerstellBezeichnung").HasColumnType("Varchar2").HasMaxLength(50);
        // The country value is two fixed characters, so a one-character value is stored
        // blank-padded to two.
        builder.Property(q => q.UrsprungsLand).HasColumnName("HerstellUrsprungsLand").HasColumnType("Char").HasMaxLength(2);
        builder.Property(q => q.Gesperrt).HasColumnName("HerstellGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("HerstellInAktiv");
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Url).HasColumnName("HerstellUrl").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
        // ITscopeManufacturerID has no HasColumnName, so its column is named after the property.
        builder.Property(q => q.ITscopeManufacturerID).HasColumnType("Varchar2").HasMaxLength(50);
        // HerstellCOPManID gets no type or length, which leaves both to the provider's default for
        // the property's CLR type.
        builder.Property(q => q.COPManID).HasColumnName("HerstellCOPManID");
    }
}
