/*
 * Maps the ZusatzFelderDefDb entity onto the Oracle table ZUSATZFELDERDEF for Entity Framework
 * Core, which calls Configure once while building its model. The table name, key, column names,
 * store types and lengths set here decide the SQL that EF Core emits for queries and saves. A
 * property given no column name keeps its property name as the column name, and a property given
 * no type takes the provider's default for its CLR type. The ID is filled by a value generator,
 * and UpdateCnt guards updates against concurrent writers.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class ZusatzFelderDefDbConfiguration : IEntityTypeConfiguration<ZusatzFelderDefDb>
    {
        public void Configure(EntityTypeBuilder<ZusatzFelderDefDb> builder)
        {
            builder.ToTable("ZUSATZFELDERDEF");
            builder.HasKey(e => new { e.ID});
            // The key is a fixed-width CHAR(14). When a new entity is added with its ID still at
            // the default value, EF Core asks RadixNewIdValueGenerator for a value, so callers
            // need not set it before saving.
            builder.Property(e => e.ID).HasColumnName("ZusFeldDefID").HasColumnType("Char").HasMaxLength(14)
                    .HasValueGenerator<RadixNewIdValueGenerator>();
               
            // No HasColumnName is set, so the column is named FirmaID by convention; Oracle CHAR
            // pads values shorter than three characters with blanks.
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(e => e.Bezeichnung1).HasColumnName("ZusFeldDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(40);
            builder.Property(e => e.Bezeichnung2).HasColumnName("ZusFeldDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(40);
            builder.Property(e => e.Bezeichnung3).HasColumnName("ZusFeldDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(40);
            builder.Property(e => e.Folge).HasColumnName("ZusFeldDefFolge");
            builder.Property(e => e.Typ).HasColumnName("ZusFeldDefTyp");
            builder.Property(e => e.FeldTyp).HasColumnName("ZusFeldDefFeldTyp");
            builder.Property(e => e.FeldLaenge).HasColumnName("ZusFeldDefFeldLaenge");
            builder.Property(e => e.FeldDezimal).HasColumnName("ZusFeldDefFeldDezimal");
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // EF Core puts the loaded UpdateCnt into the WHERE clause of each UPDATE and DELETE;
            // if no row matches, SaveChanges throws DbUpdateConcurrencyException rather than
            // overwriting.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.FeldFieldspec).HasColumnName("ZusFeldDefFeldFieldspec").HasColumnType("Varchar2").HasMaxLength(40);
            builder.Property(e => e.Inaktiv).HasColumnName("ZusFeldDefInAktiv");
            builder.Property(e => e.Farbe).HasColumnName("ZusFeldDefFarbe");
            builder.Property(e => e.Kode).HasColumnName("ZusFeldDefKode").HasColumnType("Char").HasMaxLength(30);
            builder.Property(e => e.GruppZusam).HasColumnName("ZusFeldDefGruppZusam");
            builder.Property(e => e.ZusFeldGruppIDGrupp).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ZusFeldGruppIDTab).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Kopieren).HasColumnName("ZusfelddefKopieren");
            builder.Property(e => e.UebernahmeInFolgeDok).HasColumnName("ZusFeldDefUebernahmeInFolgeDok");
            builder.Property(e => e.ZusFeldLaenge).HasColumnName("ZusFeldDefZusFeldLaenge");

            builder.Property(e => e.Note1).HasColumnName("ZusFeldDefNote1").HasColumnType("Varchar2").HasMaxLength(4000); ;

            builder.Property(e => e.Note2).HasColumnName("ZusFeldDefNote2").HasColumnType("Varchar2").HasMaxLength(4000);

            builder.Property(e => e.Note3).HasColumnName("ZusFeldDefNote3").HasColumnType("Varchar2").HasMaxLength(4000);
            // CLOB has no 4000-byte cap, unlike the VARCHAR2 where-column below, so filter text
            // longer than that limit still fits here.
            builder.Property(e => e.FeldFieldspecFilter).HasColumnName("ZusFeldDefFeldFieldspecFilter").HasColumnType("Clob");
            builder.Property(e => e.FeldFieldspecWhere).HasColumnName("ZusfeldDefFeldFieldspecWhere").HasColumnType("Varchar2").HasMaxLength(4000);

        }
    }
}
