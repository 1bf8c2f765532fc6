/*
 * Maps LieferantenNotizenDb onto the LIEFERANTENNOTIZEN table. Datum, Termin, OK, Betreff, Text,
 * ErledigtAm and TextNoRTF get LiefNotiz-prefixed column names, while the ID and audit properties
 * are given no explicit column name here. The row points to four other entities through Char(14)
 * foreign keys, and UpdateCnt guards concurrent saves.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Query;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LieferantenNotizenDbConfiguration : IEntityTypeConfiguration<LieferantenNotizenDb>
    {
        public void Configure(EntityTypeBuilder<LieferantenNotizenDb> builder)
        {
            builder.ToTable("LIEFERANTENNOTIZEN");
            builder.HasKey(p => p.ID);
            // Column LiefNotizID; RadixNewIdValueGenerator assigns the key on Add when ID is still
            // at its default value.
            builder.Property(q => q.ID).HasColumnName("LiefNotizID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Datum).HasColumnName("LiefNotizDatum");
            builder.Property(q => q.Termin).HasColumnName("LiefNotizTermin");
            builder.Property(q => q.OK).HasColumnName("LiefNotizOK");
            builder.Property(q => q.Betreff).HasColumnName("LiefNotizBetreff").HasColumnType("Varchar2").HasMaxLength(100);
            // Text and TextNoRTF are Clob columns with no length limit set, unlike Betreff, which
            // is capped at 100.
            builder.Property(q => q.Text).HasColumnName("LiefNotizText").HasColumnType("Clob");
            // EF adds the loaded UpdateCnt to the WHERE clause of updates and deletes. If a row
            // was read with 5 and another save changed it to 6, zero rows match and SaveChanges
            // throws DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Ntzgrpid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ErledigtAm).HasColumnName("LiefNotizErledigtAm");
            builder.Property(q => q.TextNoRTF).HasColumnName("LiefNotizTextNoRTF").HasColumnType("Clob");
            builder.HasOne(p => p.Lieferanten_LiefID).WithMany().HasForeignKey(p => p.LiefID);
            builder.HasOne(p => p.Mitarbeiter).WithMany().HasForeignKey(p => p.MitArbID);
            builder.HasOne(p => p.NotizenGruppen).WithMany().HasForeignKey(p => p.Ntzgrpid);
            builder.HasOne(p => p.Kontakte).WithMany().HasForeignKey(p => p.KontaktID);
        }
    }
}
