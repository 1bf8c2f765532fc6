/*
 * Maps the PrioritaetenDb entity onto the PRIORITAETEN table for Entity Framework Core, which
 * calls Configure while it builds its model. Most properties get a Prior-prefixed column name and
 * Oracle column types. FirmaID, UpdateCnt and the audit user columns have no explicit name, so
 * they keep their property names by convention.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class PrioritaetenDbConfiguration : IEntityTypeConfiguration<PrioritaetenDb>
    {
        public void Configure(EntityTypeBuilder<PrioritaetenDb> builder)
        {
            builder.ToTable("PRIORITAETEN");
            builder.HasKey(k => new { k.ID });
            builder.Property(p => p.ID).HasColumnName("PriorID").HasMaxLength(14).HasColumnType("Char");
            // RadixNewIdValueGenerator fills the key on the client when an entity is added without
            // an ID. The generated value has to fit the 14-character Char column configured on the
            // line above.
            builder.Property(p => p.ID).HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(p => p.FirmaID).HasMaxLength(3).HasColumnType("Char");


            builder.Property(p => p.Kode).HasColumnName("PriorKode").HasMaxLength(10).HasColumnType("Char");
            builder.Property(p => p.Bezeichnung1).HasColumnName("PriorBezeichnung1").HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(p => p.Bezeichnung2).HasColumnName("PriorBezeichnung2").HasMaxLength(50).HasColumnType("Varchar2");
            builder.Property(p => p.Bezeichnung3).HasColumnName("PriorBezeichnung3").HasMaxLength(50).HasColumnType("Varchar2");

            builder.Property(p => p.Folge).HasColumnName("PriorFolge");
            builder.Property(p => p.Farbe).HasColumnName("PriorFarbe");
            builder.Property(p => p.Bemerkung).HasColumnName("PriorBemerkung").HasMaxLength(500).HasColumnType("Varchar2");
            builder.Property(p => p.Gesperrt).HasColumnName("PriorGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("PriorInAktiv");

            // EF Core puts the originally loaded UpdateCnt value into the WHERE clause of updates
            // and deletes. If another writer has changed the row in the meantime, SaveChanges
            // fails with a concurrency exception.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.UpdateUser).HasMaxLength(14).HasColumnType("Char");

            builder.Property(p => p.Outlook).HasColumnName("PriorOutlook");
            builder.Property(p => p.Icon).HasColumnName("PriorIcon").HasColumnType("Blob");
        }
    }
}
