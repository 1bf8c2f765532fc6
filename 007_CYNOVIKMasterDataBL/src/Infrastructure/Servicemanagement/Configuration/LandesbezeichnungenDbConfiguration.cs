/*
 * Maps the LandesbezeichnungenDb entity onto the LANDESBEZEICHNUNGEN table for Entity Framework
 * Core when a context builds its model with this configuration applied. Each property gets a
 * column name, a provider column type and a length. The key comes from a value generator, and
 * UpdateCnt guards saves against concurrent changes.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class LandesbezeichnungenDbConfiguration : IEntityTypeConfiguration<LandesbezeichnungenDb>
    {
        public void Configure(EntityTypeBuilder<LandesbezeichnungenDb> builder)
        {
            builder.ToTable("LANDESBEZEICHNUNGEN");
            // The anonymous type has one member, so LandID alone is the primary key; adding
            // members would make it composite.
            builder.HasKey(q => new {q.ID});
            // EF asks RadixNewIdValueGenerator for LandID when an entity is added with the key
            // still at its default value, so callers need not set it; the value must fit the
            // 14-character Char column.
            builder.Property(q => q.ID)
                .HasColumnName("LandID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // Without HasColumnName the column keeps the property's name, as also for CreateUser,
            // UpdateUser, StGrpID and AdrVorlId.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode)
                .HasColumnName("LandKode")
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(q => q.Bezeichnung)
                .HasColumnName("LandBezeichnung")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);
            builder.Property(q => q.Bezeichnung1)
                .HasColumnName("LandBezeichnung1")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);
            builder.Property(q => q.Bezeichnung2)
                .HasColumnName("LandBezeichnung2")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);
            builder.Property(q => q.Bezeichnung3)
                .HasColumnName("LandBezeichnung3")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);
            // The UpdateCnt value read with the row goes into the WHERE clause of each UPDATE and
            // DELETE; if another writer changed it first, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // Only a column name is set here, so the provider picks the column type from the
            // property's CLR type.
            builder.Property(q => q.Herkunft)
                .HasColumnName("LandHerkunft");
            builder.Property(q => q.ExternKey)
                .HasColumnName("LandExternKey")
                .HasColumnType("Varchar2")
                .HasMaxLength(25);
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Kuerzel)
                .HasColumnName("LandKuerzel")
                .HasColumnType("Varchar2")
                .HasMaxLength(5);
            builder.Property(q => q.SteuerParadies)
                .HasColumnName("LandSteuerParadies");
            builder.Property(q => q.StaatKode)
                .HasColumnName("LandStaatKode")
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(q => q.AdrVorlId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ExportFE)
                .HasColumnName("LandExportFE");
            builder.Property(q => q.BehandlungDok)
                .HasColumnName("LandBehandlungDok");
        }
    }
}
