/*
 * Maps the access-data entity onto the KUNDENZUGRIFFSDATEN table for Entity Framework Core.
 * Configure records the table name, the key, each property's column name, database type and
 * length, and one-way links to customers, serial numbers and access-data groups. Most columns take
 * a Kzd prefix, and properties without HasColumnName keep their own name as the column name. The
 * group link targets the table mapped in KundenZugriffsdatenGruppenDbConfiguration.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

//---------------------- KundenZugriffsdatenDbConfiguration ----------------------------------//
public class KundenZugriffsdatenDbConfiguration : IEntityTypeConfiguration<KundenZugriffsdatenDb> {
  /// <summary>
  /// The calls below only record model metadata and take effect when the model is built, so their
  /// order among themselves does not matter.
  /// </summary>
  public void Configure(EntityTypeBuilder<KundenZugriffsdatenDb> builder) {

    builder.ToTable("KUNDENZUGRIFFSDATEN");
    builder.HasKey(p => p.ID);

    // The key is a fixed-length CHAR(14) column named KzdID. RadixNewIdValueGenerator fills it
    // when an entity is added with ID still at its default value, so callers need not set ID
    // before SaveChanges. The foreign-key columns KunID, Snid and KzdGrpID below share this
    // 14-character width.
    builder.Property(p => p.ID).HasColumnName("KzdID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
    // Oracle blank-pads CHAR columns to their declared width, so a two-character FirmaID is stored
    // with one trailing blank.
    builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
    builder.Property(p => p.KunID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(p => p.Snid).HasColumnType("Char").HasMaxLength(14);
    // EF Core does not check HasMaxLength itself, so a User longer than 500 characters is rejected
    // only by the database during the INSERT or UPDATE.
    builder.Property(p => p.User).HasColumnName("KzdUser").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.Pwd).HasColumnName("KzdPwd").HasColumnType("Varchar2").HasMaxLength(400);
    builder.Property(p => p.Email).HasColumnName("KzdEmail").HasColumnType("Varchar2").HasMaxLength(100);
    builder.Property(p => p.Url).HasColumnName("KzdUrl").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.Bemerkung).HasColumnName("KzdBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
    builder.Property(p => p.Bemerkung2).HasColumnName("KzdBemerkung2").HasColumnType("Varchar2").HasMaxLength(4000);
    builder.Property(p => p.AenderungBenID).HasColumnName("KzdAenderungBenID").HasColumnType("Char").HasMaxLength(14);
    // No column type is given here, so the provider derives one from the property's CLR type. The
    // same applies to the flags, MFA settings and the numeric, date and unnumbered option columns
    // below.
    builder.Property(p => p.Aenderung).HasColumnName("KzdAenderung");
    builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
    // UpdateCnt is added to the WHERE clause of each UPDATE and DELETE using the value read
    // earlier. If another writer changed it in between, no row matches and SaveChanges throws
    // DbUpdateConcurrencyException. EF does not raise the counter itself.
    builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
    builder.Property(p => p.Zugriffslevel).HasColumnName("KzdZugriffslevel");
    builder.Property(p => p.KzdGrpID).HasColumnType("Char").HasMaxLength(14);
    builder.Property(p => p.KzdIDIC).HasColumnType("Char").HasMaxLength(14);
    builder.Property(p => p.Inaktiv).HasColumnName("KzdInAktiv");
    builder.Property(p => p.BemerkungZugLvl).HasColumnName("KzdBemerkungZugLvl").HasColumnType("Varchar2").HasMaxLength(4000);
    builder.Property(p => p.MFASecret).HasColumnName("KzdMFASecret").HasColumnType("Varchar2").HasMaxLength(4000);
    builder.Property(p => p.MFAAlgorithm).HasColumnName("KzdMFAAlgorithm");
    builder.Property(p => p.MFADigits).HasColumnName("KzdMFADigits");
    builder.Property(p => p.MFAPeriod).HasColumnName("KzdMFAPeriod");
    // There are ten columns in each option series, named Kzd plus the property name; only the
    // StrOption series gets an explicit Varchar2(500).
    builder.Property(p => p.Option1).HasColumnName("KzdOption1");
    builder.Property(p => p.Option2).HasColumnName("KzdOption2");
    builder.Property(p => p.Option3).HasColumnName("KzdOption3");
    builder.Property(p => p.Option4).HasColumnName("KzdOption4");
    builder.Property(p => p.Option5).HasColumnName("KzdOption5");
    builder.Property(p => p.Option6).HasColumnName("KzdOption6");
    builder.Property(p => p.Option7).HasColumnName("KzdOption7");
    builder.Property(p => p.Option8).HasColumnName("KzdOption8");
    builder.Property(p => p.Option9).HasColumnName("KzdOption9");
    builder.Property(p => p.Option10).HasColumnName("KzdOption10");
    builder.Property(p => p.NumOption1).HasColumnName("KzdNumOption1");
    builder.Property(p => p.NumOption2).HasColumnName("KzdNumOption2");
    builder.Property(p => p.NumOption3).HasColumnName("KzdNumOption3");
    builder.Property(p => p.NumOption4).HasColumnName("KzdNumOption4");
    builder.Property(p => p.NumOption5).HasColumnName("KzdNumOption5");
    builder.Property(p => p.NumOption6).HasColumnName("KzdNumOption6");
    builder.Property(p => p.NumOption7).HasColumnName("KzdNumOption7");
    builder.Property(p => p.NumOption8).HasColumnName("KzdNumOption8");
    builder.Property(p => p.NumOption9).HasColumnName("KzdNumOption9");
    builder.Property(p => p.NumOption10).HasColumnName("KzdNumOption10");
    builder.Property(p => p.StrOption1).HasColumnName("KzdStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption2).HasColumnName("KzdStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption3).HasColumnName("KzdStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption4).HasColumnName("KzdStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption5).HasColumnName("KzdStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption6).HasColumnName("KzdStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption7).HasColumnName("KzdStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption8).HasColumnName("KzdStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption9).HasColumnName("KzdStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.StrOption10).HasColumnName("KzdStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.DatumOption1).HasColumnName("KzdDatumOption1");
    builder.Property(p => p.DatumOption2).HasColumnName("KzdDatumOption2");
    builder.Property(p => p.DatumOption3).HasColumnName("KzdDatumOption3");
    builder.Property(p => p.DatumOption4).HasColumnName("KzdDatumOption4");
    builder.Property(p => p.DatumOption5).HasColumnName("KzdDatumOption5");
    builder.Property(p => p.DatumOption6).HasColumnName("KzdDatumOption6");
    builder.Property(p => p.DatumOption7).HasColumnName("KzdDatumOption7");
    builder.Property(p => p.DatumOption8).HasColumnName("KzdDatumOption8");
    builder.Property(p => p.DatumOption9).HasColumnName("KzdDatumOption9");
    builder.Property(p => p.DatumOption10).HasColumnName("KzdDatumOption10");
    builder.Property(p => p.VaultPwdVerschluesselt).HasColumnName("KzdVaultPwdVerschluesselt");
    builder.Property(p => p.LiefID).HasColumnType("Char").HasMaxLength(14);

    // WithMany() gives no collection navigation on the other side, so a customer, serial number or
    // group can own many access-data rows without exposing them. Whether each link is required
    // follows from the CLR nullability of its foreign-key property.
    builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
    builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
    builder.HasOne<KundenZugriffsdatenGruppenDb>(q => q.KundenZugriffsdatenGruppen).WithMany().HasForeignKey(q => q.KzdGrpID);
   }
}
