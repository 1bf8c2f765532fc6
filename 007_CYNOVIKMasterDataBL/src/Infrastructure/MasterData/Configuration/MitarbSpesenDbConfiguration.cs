/*
 * Maps the employee expense entity MitarbSpesenDb onto the MITARBSPESEN table for Entity Framework
 * Core. Most properties get a MaSp-prefixed column name and a fixed column type and length, and
 * three one-way foreign keys tie each row to a register, an employee and a home currency. EF Core
 * calls Configure while it builds the model, and these mappings then govern every query and save
 * of this entity.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using Ardalis.GuardClauses;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MitarbSpesenDbConfiguration : IEntityTypeConfiguration<MitarbSpesenDb>
    {
        public void Configure(EntityTypeBuilder<MitarbSpesenDb> builder)
        {
            builder.ToTable("MITARBSPESEN");
            builder.HasKey(q => q.ID);
            // When a new entity is added without an ID, EF Core fills the key on the client from
            // RadixNewIdValueGenerator, so the value must fit the fixed 14-character column.
            builder.Property(q => q.ID).HasColumnName("MaSpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties without HasColumnName keep their property name as the column name, so
            // FirmaID maps to column FirmaID with 3 characters.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.RegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BJahr).HasColumnName("MaSpBJahr").HasColumnType("Char").HasMaxLength(8);
            // Nummer, Datum and the amount columns set no column type, so the provider's default
            // type for their CLR type applies.
            builder.Property(q => q.Nummer).HasColumnName("MaSpNummer");
            builder.Property(q => q.NummerZusatz).HasColumnName("MaSpNummerZusatz").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Datum).HasColumnName("MaSpDatum");
            builder.Property(q => q.Text).HasColumnName("MaSpText").HasColumnType("Clob");
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchungID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.GesamtBetragHW).HasColumnName("MaSpGesamtBetragHW");
            builder.Property(q => q.RueckverguetungHW).HasColumnName("MaSpRueckverguetungHW");
            builder.Property(q => q.Bemerkung).HasColumnName("MaSpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // EF Core puts the loaded UpdateCnt into the WHERE clause of each UPDATE and DELETE.
            // If another writer changed the row first, nothing matches and SaveChanges throws
            // DbUpdateConcurrencyException, so the value must change on every save.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

            builder.Property(q => q.KmSatzHW).HasColumnName("MaSpKmSatzHW");
            builder.Property(q => q.GesamtAnzahlKm).HasColumnName("MaSpGesamtAnzahlKm");
            builder.Property(q => q.CIG).HasColumnName("MaSpCIG").HasColumnType("Varchar2").HasMaxLength(20);

            builder.Property(q => q.KWhSatzHW).HasColumnName("MaSpKWhSatzHW");
            builder.Property(q => q.GesamtAnzahlKWh).HasColumnName("MaSpGesamtAnzahlKWh");

            builder.Property(q => q.LegDocIDDoc).HasColumnName("MaSpLegDocIDDoc").HasColumnType("Varchar2").HasMaxLength(15);
            builder.Property(q => q.LegDocBenID).HasColumnName("MaSpLegDocBenID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LegDocArchDatum).HasColumnName("MaSpLegDocArchDatum");


            //Register
            builder.HasOne<RegisterDb>(q => q.Register).WithMany().HasForeignKey(q => q.RegID);
            //Mitarbeiter
            builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
            //Waehrungen
            builder.HasOne<WaehrungenDb>(q => q.Waehrungen_HauptWaehrID).WithMany().HasForeignKey(q => q.HauptWaehrID);

        }
    }
}
