/*
 * Maps MeldungenDb onto the MELDUNGEN table for EF Core. Rows are identified by the triple ID,
 * MeldBefehl and MeldZiel. ID is stored in a column named BenID and is generated when left unset,
 * while the other properties keep their own names as column names.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
    public class MeldungenDbConfiguration : IEntityTypeConfiguration<MeldungenDb>
    {
        public void Configure(EntityTypeBuilder<MeldungenDb> builder)
        {
            builder.ToTable("MELDUNGEN");

            // Primärschlüssel setzen. HasKey() erfordert mindestens einen der public Getter 
            builder.HasKey(c => new
            {
                ID = c.ID,
                MeldBefehl = c.MeldBefehl,
                MeldZiel = c.MeldZiel,
            });
            // Because the key is composite, one BenID may appear in several rows as long as
            // MeldBefehl or MeldZiel differs. The generator fills ID only while it still has its
            // default value, so a further row for an existing ID must have ID set before it is
            // added.
            builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("BenID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(c => c.MeldBefehl).HasColumnType("Char").HasMaxLength(30);
            builder.Property(c => c.MeldZiel).HasColumnType("Char").HasMaxLength(30);
            builder.Property(c => c.MeldText).HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(c => c.BenIDSender).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
            builder.Property(c => c.MeldMacro).HasColumnType("Varchar2").HasMaxLength(4000);
            // MeldTextHTML and MeldIcon use Oracle LOB types, Clob for text and Blob for bytes, so
            // no length limit is set for them.
            builder.Property(c => c.MeldTextHTML).HasColumnType("Clob");
            builder.Property(c => c.MeldIcon).HasColumnType("Blob");
            builder.Property(c => c.MeldWhereSichtbar).HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
        }
    }
}
