/*
 * EF Core mapping of ZusatzFelderDefDb onto the Oracle table ZUSATZFELDERDEF. It sets the key and
 * its value generator, and gives most properties a ZusFeldDef-prefixed column name. It fixes Char,
 * Varchar2 and Clob types and lengths for the text columns and marks UpdateCnt as the concurrency
 * token. Properties without HasColumnName, such as FirmaID, UpdateUser and ZusFeldGruppIDGrupp,
 * map to columns with the property's own name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync.Configuration
{
    public class ZusatzFelderDefDbConfiguration : IEntityTypeConfiguration<ZusatzFelderDefDb>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<ZusatzFelderDefDb> builder)
        {
            builder.ToTable("ZUSATZFELDERDEF");
            builder.HasKey(o => new { o.ID });
            // ID is stored as ZusFeldDefID in a fixed-length Char(14). HasValueGenerator makes EF
            // call RadixNewIdValueGenerator when an entity is added while ID is still null, so
            // callers need not set it.
            builder.Property(o => o.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ZusFeldDefID").HasValueGenerator<RadixNewIdValueGenerator>();

            // Oracle blank-pads Char columns, so a shorter value reads back with trailing spaces;
            // for example, a two-character FirmaID comes back as three characters.
            builder.Property(o => o.FirmaID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(o => o.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("ZusFeldDefBezeichnung1");

            builder.Property(o => o.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("ZusFeldDefBezeichnung2");

            builder.Property(o => o.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("ZusFeldDefBezeichnung3");

            builder.Property(o => o.Folge).HasColumnName("ZusFeldDefFolge");

            builder.Property(o => o.Typ).HasColumnName("ZusFeldDefTyp");

            builder.Property(o => o.FeldTyp).HasColumnName("ZusFeldDefFeldTyp");

            builder.Property(o => o.FeldLaenge).HasColumnName("ZusFeldDefFeldLaenge");

            builder.Property(o => o.FeldDezimal).HasColumnName("ZusFeldDefFeldDezimal");

            builder.Property(o => o.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(o => o.CreateUser).HasColumnType("Char").HasMaxLength(14);

            // EF puts the original UpdateCnt into the WHERE clause of each UPDATE and DELETE. If
            // another writer changed it, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(o => o.UpdateCnt).IsConcurrencyToken();

            builder.Property(o => o.FeldFieldspec).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("ZusFeldDefFeldFieldspec");

            builder.Property(o => o.Inaktiv).HasColumnName("ZusFeldDefInAktiv");

            builder.Property(o => o.Farbe).HasColumnName("ZusFeldDefFarbe");

            builder.Property(o => o.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ZusFeldDefKode");

            builder.Property(o => o.GruppZusam).HasColumnName("ZusFeldDefGruppZusam");

            builder.Property(o => o.ZusFeldGruppIDGrupp).HasColumnType("Char").HasMaxLength(14);

            builder.Property(o => o.ZusFeldGruppIDTab).HasColumnType("Char").HasMaxLength(14);

            builder.Property(o => o.Kopieren).HasColumnName("ZusfelddefKopieren");

            builder.Property(o => o.UebernahmeInFolgeDok).HasColumnName("ZusFeldDefUebernahmeInFolgeDok");

            builder.Property(o => o.ZusFeldLaenge).HasColumnName("ZusFeldDefZusFeldLaenge");

            builder.Property(o => o.Note1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldDefNote1");

            builder.Property(o => o.Note2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldDefNote2");

            builder.Property(o => o.Note3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldDefNote3");

            // FeldFieldspecFilter is the only Clob column and has no length limit, while the other
            // long texts are capped at Varchar2(4000).
            builder.Property(o => o.FeldFieldspecFilter).HasColumnType("Clob").HasColumnName("ZusFeldDefFeldFieldspecFilter");

            builder.Property(o => o.FeldFieldspecWhere).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusfeldDefFeldFieldspecWhere");
        }
    }
}
