/*
 * Maps order notes onto the AUFTRAEGENOTIZEN table for EF Core and links each note to an employee,
 * a note group and a contact. AufID is mapped only as a 14-character column. This configuration
 * declares no relationship for it, so it gives no navigation from a note to its order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class AuftraegeNotizenDbConfiguration : IEntityTypeConfiguration<AuftraegeNotizenDb>
{
    public void Configure(EntityTypeBuilder<AuftraegeNotizenDb> builder)
    {
        builder.ToTable("AUFTRAEGENOTIZEN");
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AufNotizID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Datum).HasColumnName("AufNotizDatum");
        builder.Property(q => q.Termin).HasColumnName("AufNotizTermin");
        builder.Property(q => q.OK).HasColumnName("AufNotizOK");
        builder.Property(q => q.Betreff).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AufNotizBetreff");
        // Clob has no max length in this mapping, unlike the 100-character Betreff, so long note
        // bodies are not capped here.
        builder.Property(q => q.Text).HasColumnType("Clob").HasColumnName("AufNotizText");
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Ntzgrpid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ErledigtAm).HasColumnName("AufNotizErledigtAm");
        builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
        // Each HasOne/WithMany pair makes the note the dependent side. Many notes can share one
        // employee, note group or contact, and none of those entities gets a notes collection from
        // this mapping.
        builder.HasOne<MitarbeiterDb>(q2 => q2.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne<NotizenGruppenDb>(q2 => q2.NotizenGruppen).WithMany().HasForeignKey(q => q.Ntzgrpid);
        builder.HasOne<KontakteDb>(q2 => q2.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
    }
}
