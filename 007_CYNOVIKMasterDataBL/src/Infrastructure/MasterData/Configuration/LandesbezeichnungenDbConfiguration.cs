/*
 * Maps the LandesbezeichnungenDb entity onto the LANDESBEZEICHNUNGEN table for Entity Framework
 * Core, setting column names, database types, lengths, the key, a concurrency token and one
 * foreign key. EF Core calls Configure while it builds the model.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Linq.Expressions;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LandesbezeichnungenDbConfiguration : IEntityTypeConfiguration<LandesbezeichnungenDb>
    {
        public void Configure(EntityTypeBuilder<LandesbezeichnungenDb> builder)
        {
            builder.ToTable("LANDESBEZEICHNUNGEN");

            // The anonymous-type form gives a key made of the single ID property.
            builder.HasKey(q => new { q.ID });

            // EF Core uses RadixNewIdValueGenerator to fill ID when an added entity still has the
            // default key value. ID is stored in the LandID column as 14 fixed characters.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("LandID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(3).HasColumnName("LandKode");
            builder.Property(q => q.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("LandBezeichnung");
            builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("LandBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("LandBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("LandBezeichnung3");
            // EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE.
            // If no row matches, SaveChanges throws DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // Only the column name is set here, so the database type comes from EF Core's default
            // mapping of the CLR type.
            builder.Property(q => q.Herkunft).HasColumnName("LandHerkunft");
            builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("LandExternKey");
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Kuerzel).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("LandKuerzel");
            builder.Property(q => q.SteuerParadies).HasColumnName("LandSteuerParadies");
            builder.Property(q => q.StaatKode).HasColumnType("Char").HasMaxLength(3).HasColumnName("LandStaatKode");
            builder.Property(q => q.AdrVorlId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ExportFE).HasColumnName("LandExportFE");
            builder.Property(q => q.BehandlungDok).HasColumnName("LandBehandlungDok");
                      
            // WithMany() is empty because Steuergruppen has no collection navigation back to these
            // rows.
            builder.HasOne(q => q.Steuergruppen).WithMany().HasForeignKey(q => q.StGrpID);
        }
    }
}
