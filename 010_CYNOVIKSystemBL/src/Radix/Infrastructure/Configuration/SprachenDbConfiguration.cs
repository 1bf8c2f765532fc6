/*
 * Maps SprachenDb onto the SPRACHEN table for EF Core. The key combines SprID and FirmaID, so the
 * same three-character SprID can exist once per FirmaID. Neither key part has a value generator,
 * so both must be set before a row is added. Most remaining columns carry an Spr prefix, and
 * UpdateCnt serves as the concurrency token.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
    public class SprachenDbConfiguration : IEntityTypeConfiguration<SprachenDb>
    {
        public void Configure(EntityTypeBuilder<SprachenDb> builder)
        {
            builder.ToTable("SPRACHEN");

            // Primärschlüssel setzen. HasKey() erfordert mindestens einen der public Getter 
            builder.HasKey(c => new
            {
                SprID = c.SprID,
                FirmaID = c.FirmaID,
            });
            // SprID and FirmaID keep their property names as column names; as Char columns, Oracle
            // blank-pads any value shorter than the declared length.
            builder.Property(c => c.SprID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
            builder.Property(c => c.Kuerzel).HasColumnType("Char").HasMaxLength(5).HasColumnName("SprKuerzel");
            builder.Property(c => c.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SprBezeichnung");
            builder.Property(c => c.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SprBezeichnung1");
            builder.Property(c => c.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SprBezeichnung2");
            builder.Property(c => c.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SprBezeichnung3");
            builder.Property(c => c.Kuerzel1).HasColumnType("Char").HasMaxLength(5).HasColumnName("SprKuerzel1");
            builder.Property(c => c.Kuerzel2).HasColumnType("Char").HasMaxLength(5).HasColumnName("SprKuerzel2");
            builder.Property(c => c.Kuerzel3).HasColumnType("Char").HasMaxLength(5).HasColumnName("SprKuerzel3");
            // Reihenfolge is two-character text, not a number, so any comparison on it compares
            // characters; for example, '10' comes before '9 '.
            builder.Property(c => c.Reihenfolge).HasColumnType("Char").HasMaxLength(2).HasColumnName("SprReihenfolge");
            builder.Property(c => c.Pflichteingabe).HasColumnName("SprPflichteingabe");
            builder.Property(c => c.DialogSprache).HasColumnName("SprDialogSprache");
            builder.Property(c => c.Benutzt).HasColumnName("SprBenutzt"); 
            // AlternativeSprID has the same Char(3) shape as SprID, so it can hold any SprID
            // value; the mapping declares no relation between the two.
            builder.Property(c => c.AlternativeSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("SprAlternativeSprID");
            // As in JOBS, EF Core checks the loaded UpdateCnt on UPDATE and DELETE and throws
            // DbUpdateConcurrencyException when no row matches.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
            builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
            // Unlike the other Kuerzel columns, TransKuerzel has no type or length set here, so
            // its column type follows from its CLR type.
            builder.Property(c => c.TransKuerzel).HasColumnName("SprTransKuerzel");
        }
    }
}
