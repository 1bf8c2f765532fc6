/*
 * Maps JobExecParameterDb onto the JOBEXECPARAMETER table, where each row holds a call name,
 * status, run count, result text and up to five code/value pairs. Columns without a JobPrm prefix
 * keep the property name: FirmaID, KunID, LiefID, UpdateCnt, the user columns and ReportID.
 * References to KundenDb and LieferantenDb are configured at the end.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class JobExecParameterDbConfiguration : IEntityTypeConfiguration<JobExecParameterDb>
{
    public void Configure(EntityTypeBuilder<JobExecParameterDb> builder)
    {
        builder.ToTable("JOBEXECPARAMETER");
        builder.HasKey("ID");
        // As in the other tables, the Char(14) key is filled by RadixNewIdValueGenerator when the
        // entity is added.
        builder.Property("ID").HasMaxLength(14).HasColumnType("Char").HasColumnName("JobPrmID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property("FirmaID").HasMaxLength(3).HasColumnType("Char");
        builder.Property("AufRuf").HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("JobPrmAufRuf");
        builder.Property("Status").HasColumnName("JobPrmStatus");
        builder.Property("ExecCount").HasColumnName("JobPrmExecCount");
        builder.Property("ResultText").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmResultText");
        builder.Property("Ende").HasColumnName("JobPrmEnde");
        builder.Property("Info").HasMaxLength(500).HasColumnType("Varchar2").HasColumnName("JobPrmInfo");
        builder.Property("KunID").HasMaxLength(14).HasColumnType("Char");
        builder.Property("LiefID").HasMaxLength(14).HasColumnType("Char");
        // The five parameter slots are fixed columns, with codes limited to 30 characters and
        // values to 4000. A job cannot carry a sixth pair without a schema change.
        builder.Property("Kode1").HasMaxLength(30).HasColumnType("Varchar2").HasColumnName("JobPrmKode1");
        builder.Property("Wert1").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmWert1");
        builder.Property("Kode2").HasMaxLength(30).HasColumnType("Varchar2").HasColumnName("JobPrmKode2");
        builder.Property("Wert2").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmWert2");
        builder.Property("Kode3").HasMaxLength(30).HasColumnType("Varchar2").HasColumnName("JobPrmKode3");
        builder.Property("Wert3").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmWert3");
        builder.Property("Kode4").HasMaxLength(30).HasColumnType("Varchar2").HasColumnName("JobPrmKode4");
        builder.Property("Wert4").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmWert4");
        builder.Property("Kode5").HasMaxLength(30).HasColumnType("Varchar2").HasColumnName("JobPrmKode5");
        builder.Property("Wert5").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("JobPrmWert5");
        // SaveChanges throws DbUpdateConcurrencyException when the stored UpdateCnt no longer
        // matches the one that was loaded.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        builder.Property("UpdateUser").HasMaxLength(14).HasColumnType("Char");
        builder.Property("CreateUser").HasMaxLength(14).HasColumnType("Char");
        // ReportID is a plain Char(14) column here. No navigation or foreign key is configured for
        // it in this model.
        builder.Property("ReportID").HasMaxLength(14).HasColumnType("Char");
        // KunID links to KundenDb through the Kunden navigation, and LiefID links to LieferantenDb
        // through Lieferanten_LiefID. Neither target gets a collection back to the job parameters.
        builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
    }
}
