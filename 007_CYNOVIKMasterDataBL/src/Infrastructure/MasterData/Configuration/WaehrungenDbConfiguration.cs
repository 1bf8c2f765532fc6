/*
 * Maps WaehrungenDb to the WAEHRUNGEN table with no relationships. It sets up a generated
 * 14-character key, short Char codes, three Varchar2 descriptions of up to 30 characters, several
 * flags and numeric settings, and UpdateCnt as the concurrency token. Every property except
 * FirmaID, UpdateCnt, CreateUser and UpdateUser maps to a column with the Waehr prefix.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class WaehrungenDbConfiguration : IEntityTypeConfiguration<WaehrungenDb>
    {
        public void Configure(EntityTypeBuilder<WaehrungenDb> builder)
        {
            builder.ToTable("WAEHRUNGEN");
            builder.HasKey(q => q.ID);
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("WaehrID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(3).HasColumnName("WaehrKode");
            builder.Property(q => q.Kennung).HasColumnType("Char").HasMaxLength(3).HasColumnName("WaehrKennung");
            // Symbol holds one character. EF Core neither trims nor rejects a longer string on
            // save, so the database decides what happens.
            builder.Property(q => q.Symbol).HasColumnType("Char").HasMaxLength(1).HasColumnName("WaehrSymbol");
            builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("WaehrBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("WaehrBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("WaehrBezeichnung3");
            builder.Property(q => q.BasisWaehrung).HasColumnName("WaehrBasisWaehrung");
            builder.Property(q => q.HauptWaehrung).HasColumnName("WaehrHauptWaehrung");
            builder.Property(q => q.Typ).HasColumnName("WaehrTyp");
            // Kurs and BuchKurs get no precision or column type here, so the provider's default
            // mapping for their CLR type applies.
            builder.Property(q => q.Kurs).HasColumnName("WaehrKurs");
            builder.Property(q => q.BuchKurs).HasColumnName("WaehrBuchKurs");
            builder.Property(q => q.Dezimalstellen).HasColumnName("WaehrDezimalstellen");
            builder.Property(q => q.DezimalEinzelEK).HasColumnName("WaehrDezimalEinzelEK");
            builder.Property(q => q.DezimalEinzelVK).HasColumnName("WaehrDezimalEinzelVK");
            builder.Property(q => q.Gesperrt).HasColumnName("WaehrGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("WaehrInAktiv");
            // A stale UpdateCnt makes SaveChanges throw DbUpdateConcurrencyException instead of
            // overwriting a row that was changed in the meantime.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("WaehrExternKey");
        }
    }
}
