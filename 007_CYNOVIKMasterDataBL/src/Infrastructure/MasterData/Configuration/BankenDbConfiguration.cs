/*
 * Maps bank records onto the BANKEN table for EF Core. Nearly every column carries a Bank prefix
 * that the property names drop, so most properties need HasColumnName. No relationship is
 * declared, so the entity stands alone in this configuration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class BankenDbConfiguration : IEntityTypeConfiguration<BankenDb>
{
    public void Configure(EntityTypeBuilder<BankenDb> builder)
    {
        builder.ToTable("BANKEN");
        builder.HasKey(q => q.ID);
        // BankID comes from RadixNewIdValueGenerator whenever a new bank is added with ID unset.
        // The keys in the other mappings here use the same generator and the same 14-character
        // Char width.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BankID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Char columns are fixed width, so a code shorter than 12 characters is blank-padded by
        // the database and may come back with trailing spaces. The Varchar2 columns keep the
        // length that was written.
        builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(12).HasColumnName("BankKode");
        builder.Property(q => q.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("BankBezeichnung");
        builder.Property(q => q.Zusatz).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("BankZusatz");
        builder.Property(q => q.Strasse).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("BankStrasse");
        builder.Property(q => q.Land).HasColumnType("Char").HasMaxLength(3).HasColumnName("BankLand");
        builder.Property(q => q.PLZ).HasColumnType("Char").HasMaxLength(8).HasColumnName("BankPLZ");
        builder.Property(q => q.Ort).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("BankOrt");
        builder.Property(q => q.Provinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("BankProvinz");
        builder.Property(q => q.ZusatzSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("BankZusatzSprID");
        // BezeichnungZS, ZusatzZS, StrasseZS and OrtZS mirror Bezeichnung, Zusatz, Strasse and Ort
        // with the same lengths of 60, 60, 40 and 40. HausnummerZS likewise mirrors Hausnummer at
        // 20, and ZusatzSprID is a 3-character column next to them.
        builder.Property(q => q.BezeichnungZS).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("BankBezeichnungZS");
        builder.Property(q => q.ZusatzZS).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("BankZusatzZS");
        builder.Property(q => q.StrasseZS).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("BankStrasseZS");
        builder.Property(q => q.OrtZS).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("BankOrtZS");
        builder.Property(q => q.ABI).HasColumnType("Char").HasMaxLength(5).HasColumnName("BankABI");
        builder.Property(q => q.CAB).HasColumnType("Char").HasMaxLength(5).HasColumnName("BankCAB");
        builder.Property(q => q.Update).HasColumnName("BankUpdate");
        builder.Property(q => q.Gesperrt).HasColumnName("BankGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("BankInAktiv");
        // UpdateCnt is a concurrency token. When a save's original UpdateCnt no longer matches the
        // row, the save affects no rows and EF Core raises DbUpdateConcurrencyException instead of
        // overwriting the other change.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SWIFT).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("BankSWIFT");
        builder.Property(q => q.BLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("BankBLZ");
        builder.Property(q => q.UpdateDatum).HasColumnName("BankUpdateDatum");
        builder.Property(q => q.Ausland).HasColumnName("BankAusland");
        builder.Property(q => q.LandUIC).HasColumnType("Char").HasMaxLength(3).HasColumnName("BankLandUIC");
        builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("BankExternKey");
        // ExportFormat, like Update, Gesperrt, Inaktiv and Ausland, only gets a column name. Its
        // database type is left to the provider's default for the property's CLR type.
        builder.Property(q => q.ExportFormat).HasColumnName("BankExportFormat");
        builder.Property(q => q.Hausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BankHausnummer");
        builder.Property(q => q.HausnummerZS).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BankHausnummerZS");
        builder.Property(q => q.Schatzamt).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("BankSchatzamt");
    }
}
