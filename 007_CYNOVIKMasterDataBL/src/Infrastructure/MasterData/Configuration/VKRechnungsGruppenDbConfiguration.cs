/*
 * Maps VKRechnungsGruppenDb to the VKRECHNUNGSGRUPPEN table. Short property names are bound to
 * columns carrying the VKRecGruppe prefix, text fields get fixed or variable widths, and UpdateCnt
 * guards against concurrent updates. No relationships are declared.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class VKRechnungsGruppenDbConfiguration : IEntityTypeConfiguration<VKRechnungsGruppenDb>
    {
        public void Configure(EntityTypeBuilder<VKRechnungsGruppenDb> builder)
        {
            builder.ToTable("VKRECHNUNGSGRUPPEN");
            builder.HasKey(q => q.ID);
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VKRecGruppeID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("VKRecGruppeKode");
            builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("VKRecGruppeBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("VKRecGruppeBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("VKRecGruppeBezeichnung3");
            // Columns without HasColumnType, such as this flag, take the provider's default
            // mapping for the property's CLR type.
            builder.Property(q => q.LfsGruppieren).HasColumnName("VKRecGruppeLfsGruppieren");
            builder.Property(q => q.Gesperrt).HasColumnName("VKRecGruppeGesperrt");
            // Property Inaktiv maps to column VKRecGruppeInAktiv with a capital A. The string
            // here, not the property name, decides the column.
            builder.Property(q => q.Inaktiv).HasColumnName("VKRecGruppeInAktiv");
            // EF Core puts UpdateCnt's original value into the WHERE clause of UPDATE and DELETE.
            // If another writer changed it, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. Nothing here increments it.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        }
    }
}
