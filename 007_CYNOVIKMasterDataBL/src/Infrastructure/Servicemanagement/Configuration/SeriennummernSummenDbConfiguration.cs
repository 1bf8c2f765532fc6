/*
 * Maps SeriennummernSummenDb onto the SERIENNUMMERNSUMMEN table for Entity Framework Core, and EF
 * Core runs Configure while it builds the model. It uses the same pattern as the detail
 * configuration: a generated Char(14) key, Char key columns and SNSum-prefixed names for the
 * quantity columns. It also adds an UpdateCnt concurrency check and links to SeriennummernDb and
 * DepotsDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{

    public class SeriennummernSummenDbConfiguration : IEntityTypeConfiguration<SeriennummernSummenDb>
    {

        public void Configure(EntityTypeBuilder<SeriennummernSummenDb> builder)
        {
            builder.ToTable("SERIENNUMMERNSUMMEN");

            builder.HasKey(t => new { t.ID });

            // EF Core fills ID from RadixNewIdValueGenerator on add when the property still holds
            // its default, and stores it in SNSumID.
            builder.Property(t => t.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("SNSumID");
            // This second call on the same ID property adds the Char(14) type, matching the width
            // of Snid and DepotID.
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Stellplatz is a free-text column limited to 20 characters.
            builder.Property(t => t.Stellplatz).HasColumnName("SNSumStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
            // Each quantity column, from here through LeiheMenge, gets only a renamed column. Its
            // database type comes from the CLR type and provider defaults.
            builder.Property(t => t.AusgangMenge).HasColumnName("SNSumAusgangMenge");
            builder.Property(t => t.EingangMenge).HasColumnName("SNSumEingangMenge");
            builder.Property(t => t.AnsLiefEinMenge).HasColumnName("SNSumAnsLiefEinMenge");
            builder.Property(t => t.AnsLiefAusMenge).HasColumnName("SNSumAnsLiefAusMenge");
            builder.Property(t => t.AnsKunEinMenge).HasColumnName("SNSumAnsKunEinMenge");
            builder.Property(t => t.AnsKunAusMenge).HasColumnName("SNSumAnsKunAusMenge");
            builder.Property(t => t.AnsKunLiefEinMenge).HasColumnName("SNSumAnsKunLiefEinMenge");
            builder.Property(t => t.AnsKunLiefAusMenge).HasColumnName("SNSumAnsKunLiefAusMenge");
            builder.Property(t => t.BearbLiefEinMenge).HasColumnName("SNSumBearbLiefEinMenge");
            builder.Property(t => t.BearbLiefAusMenge).HasColumnName("SNSumBearbLiefAusMenge");
            builder.Property(t => t.BearbKunEinMenge).HasColumnName("SNSumBearbKunEinMenge");
            builder.Property(t => t.BearbKunAusMenge).HasColumnName("SNSumBearbKunAusMenge");
            builder.Property(t => t.ReparLiefEinMenge).HasColumnName("SNSumReparLiefEinMenge");
            builder.Property(t => t.ReparLiefAusMenge).HasColumnName("SNSumReparLiefAusMenge");
            builder.Property(t => t.ReparKunEinMenge).HasColumnName("SNSumReparKunEinMenge");
            builder.Property(t => t.ReparKunAusMenge).HasColumnName("SNSumReparKunAusMenge");
            builder.Property(t => t.ReparLagerEinMenge).HasColumnName("SNSumReparLagerEinMenge");
            builder.Property(t => t.ReparLagerAusMenge).HasColumnName("SNSumReparLagerAusMenge");
            builder.Property(t => t.KonsLiefEinMenge).HasColumnName("SNSumKonsLiefEinMenge");
            builder.Property(t => t.KonsLiefAusMenge).HasColumnName("SNSumKonsLiefAusMenge");
            builder.Property(t => t.KonsKunEinMenge).HasColumnName("SNSumKonsKunEinMenge");
            builder.Property(t => t.KonsKunAusMenge).HasColumnName("SNSumKonsKunAusMenge");
            builder.Property(t => t.LeiheKunEinMenge).HasColumnName("SNSumLeiheKunEinMenge");
            builder.Property(t => t.LeiheKunAusMenge).HasColumnName("SNSumLeiheKunAusMenge");
            builder.Property(t => t.LeiheMenge).HasColumnName("SNSumLeiheMenge");
            // The original UpdateCnt goes into the WHERE clause of each UPDATE and DELETE. If no
            // row matches because the value changed meanwhile, SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // Both links are one-to-many with no collection on SeriennummernDb or DepotsDb. No
            // index or alternate key on Snid and DepotID is declared here, so this configuration
            // alone does not limit how many rows share one pair.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne<DepotsDb>(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
        }
    }
}
