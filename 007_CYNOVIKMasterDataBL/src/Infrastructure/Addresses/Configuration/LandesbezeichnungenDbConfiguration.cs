/*
 * Maps the LandesbezeichnungenDb entity onto the LANDESBEZEICHNUNGEN table for Entity Framework
 * Core, setting column names, Oracle-style Char and Varchar2 types and their lengths. Most
 * properties get a Land-prefixed column name, while the rest keep their property name as column
 * name by convention. The key ID is stored in LandID, and EF Core fills it on insert through
 * RadixNewIdValueGenerator when no value is set. UpdateCnt is an optimistic concurrency token, so
 * updates and deletes check its original value and fail with a concurrency exception when no row
 * matches.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Addresses;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration
{
    public class LandesbezeichnungenDbConfiguration 
        : IEntityTypeConfiguration<LandesbezeichnungenDb>
    {
        /// <summary>
        /// Runs while EF Core builds the model, when this configuration is applied to it; it only
        /// records mapping metadata and reads or writes no data.
        /// </summary>
        public void Configure(EntityTypeBuilder<LandesbezeichnungenDb> builder)
        {
            // Tabellenname
            builder.ToTable("LANDESBEZEICHNUNGEN");

            // Primärschlüssel
            builder.HasKey(e => e.ID);

            // Spaltenkonfigurationen
            builder.Property(e => e.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("LandID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // With no HasColumnName here, the column is named FirmaID by convention; CreateUser,
            // UpdateUser, StGrpID and AdrVorlId follow the same rule.
            builder.Property(e => e.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(e => e.Kode)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("LandKode");

            builder.Property(e => e.Bezeichnung)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("LandBezeichnung");

            builder.Property(e => e.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("LandBezeichnung1");

            builder.Property(e => e.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("LandBezeichnung2");

            builder.Property(e => e.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("LandBezeichnung3");

            // Audit-Felder
            builder.Property(e => e.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(e => e.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Only the name is set, so the column type comes from the property's CLR type through
            // the provider's conventions, as for SteuerParadies, ExportFE and BehandlungDok.
            builder.Property(e => e.Herkunft)
                .HasColumnName("LandHerkunft");

            builder.Property(e => e.ExternKey)
                .HasColumnType("Varchar2")
                .HasMaxLength(25)
                .HasColumnName("LandExternKey");

            builder.Property(e => e.StGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.Kuerzel)
                .HasColumnType("Varchar2")
                .HasMaxLength(5)
                .HasColumnName("LandKuerzel");

            builder.Property(e => e.SteuerParadies)
                .HasColumnName("LandSteuerParadies");

            builder.Property(e => e.StaatKode)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("LandStaatKode");

            builder.Property(e => e.AdrVorlId)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.ExportFE)
                .HasColumnName("LandExportFE");

            builder.Property(e => e.BehandlungDok)
                .HasColumnName("LandBehandlungDok");
        }
    }
}
