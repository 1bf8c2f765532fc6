/*
 * Maps ZusatzFelderDefDb to ZUSATZFELDERDEF, giving most properties ZusFeldDef-prefixed column
 * names and Oracle Char, Varchar2 or Clob types with length limits. Properties not configured
 * here, such as ZusFeldEingabeServiceApp and the three audit dates, map by EF Core convention to
 * columns named after the property.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.AppSync;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ZusatzFelderDefDbConfiguration : IEntityTypeConfiguration<ZusatzFelderDefDb>
{
    public void Configure(EntityTypeBuilder<ZusatzFelderDefDb> builder)
    {
        builder.ToTable("ZUSATZFELDERDEF");
        builder.HasKey(m => new { m.ID });
        // RadixNewIdValueGenerator fills the 14-character Char key column ZusFeldDefID on the
        // client for newly added entities.
        builder.Property(m => m.ID).HasColumnType("Char").HasColumnName("ZusFeldDefID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(m => m.Bezeichnung1).HasColumnName("ZusFeldDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(m => m.Bezeichnung2).HasColumnName("ZusFeldDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(m => m.Bezeichnung3).HasColumnName("ZusFeldDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(m => m.Folge).HasColumnName("ZusFeldDefFolge");
        builder.Property(m => m.Typ).HasColumnName("ZusFeldDefTyp");
        builder.Property(m => m.FeldTyp).HasColumnName("ZusFeldDefFeldTyp");
        builder.Property(m => m.FeldLaenge).HasColumnName("ZusFeldDefFeldLaenge");
        builder.Property(m => m.FeldDezimal).HasColumnName("ZusFeldDefFeldDezimal");
        builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // As a concurrency token, UpdateCnt's loaded value goes into the WHERE clause of updates
        // and deletes. If the row no longer matches, the save fails with
        // DbUpdateConcurrencyException.
        builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
        builder.Property(m => m.FeldFieldspec).HasColumnName("ZusFeldDefFeldFieldspec").HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(m => m.Inaktiv).HasColumnName("ZusFeldDefInAktiv");
        builder.Property(m => m.Farbe).HasColumnName("ZusFeldDefFarbe");
        // Kode is a fixed-width Char(30), so in Oracle a shorter value, such as a 5-character
        // code, is stored blank-padded to 30 characters.
        builder.Property(m => m.Kode).HasColumnName("ZusFeldDefKode").HasColumnType("Char").HasMaxLength(30);
        builder.Property(m => m.GruppZusam).HasColumnName("ZusFeldDefGruppZusam");
        // No column name is set, so these two map to columns named after the properties.
        builder.Property(m => m.ZusFeldGruppIDGrupp).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.ZusFeldGruppIDTab).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.Kopieren).HasColumnName("ZusfelddefKopieren");
        builder.Property(m => m.UebernahmeInFolgeDok).HasColumnName("ZusFeldDefUebernahmeInFolgeDok");
        builder.Property(m => m.ZusFeldLaenge).HasColumnName("ZusFeldDefZusFeldLaenge");
        // Each note allows up to 4000 characters, the largest Varchar2 length used here.
        builder.Property(m => m.Note1).HasColumnName("ZusFeldDefNote1").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(m => m.Note2).HasColumnName("ZusFeldDefNote2").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(m => m.Note3).HasColumnName("ZusFeldDefNote3").HasColumnType("Varchar2").HasMaxLength(4000);
        // The Clob gets no HasMaxLength, so the filter text has no 4000-character limit, unlike
        // the Where column.
        builder.Property(m => m.FeldFieldspecFilter).HasColumnName("ZusFeldDefFeldFieldspecFilter").HasColumnType("Clob");
        builder.Property(m => m.FeldFieldspecWhere).HasColumnName("ZusfeldDefFeldFieldspecWhere").HasColumnType("Varchar2").HasMaxLength(4000);
    }
}
