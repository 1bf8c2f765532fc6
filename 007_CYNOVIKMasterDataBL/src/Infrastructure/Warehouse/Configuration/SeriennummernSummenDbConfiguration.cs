/*
 * Maps SeriennummernSummenDb to the SERIENNUMMERNSUMMEN table through the EF Core fluent API.
 * Configure sets the key and its value generator, fixes store types and lengths for the identifier
 * columns, and gives each quantity property an SNSum-prefixed column name. It also marks UpdateCnt
 * for optimistic concurrency and links each row to one SeriennummernDb through Snid and one
 * DepotsDb through DepotID. The method only describes the model and reads or writes no data
 * itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
    public class SeriennummernSummenDbConfiguration : IEntityTypeConfiguration<SeriennummernSummenDb>
    {
        public void Configure(EntityTypeBuilder<SeriennummernSummenDb> builder)
        {
            builder.ToTable("SERIENNUMMERNSUMMEN");
            builder.HasKey(e => e.ID);
            // The key is stored in column SNSumID. RadixNewIdValueGenerator fills it when an
            // entity is added with the key still at its default (null for a string), so an ID
            // assigned beforehand is kept.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("SNSumID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(e => e.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Stellplatz is plain Varchar2(20) text here, and no relationship to the STELLPLAETZE
            // table is configured for it.
            builder.Property(e => e.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("SNSumStellplatz");
            // The quantity columns get only a new name; the store type of each comes from its
            // property's CLR type and the provider's default mapping.
            builder.Property(e => e.AusgangMenge).HasColumnName("SNSumAusgangMenge");
            builder.Property(e => e.EingangMenge).HasColumnName("SNSumEingangMenge");
            builder.Property(e => e.AnsLiefEinMenge).HasColumnName("SNSumAnsLiefEinMenge");
            builder.Property(e => e.AnsLiefAusMenge).HasColumnName("SNSumAnsLiefAusMenge");
            builder.Property(e => e.AnsKunEinMenge).HasColumnName("SNSumAnsKunEinMenge");
            builder.Property(e => e.AnsKunAusMenge).HasColumnName("SNSumAnsKunAusMenge");
            builder.Property(e => e.AnsKunLiefEinMenge).HasColumnName("SNSumAnsKunLiefEinMenge");
            builder.Property(e => e.AnsKunLiefAusMenge).HasColumnName("SNSumAnsKunLiefAusMenge");
            builder.Property(e => e.BearbLiefEinMenge).HasColumnName("SNSumBearbLiefEinMenge");
            builder.Property(e => e.BearbLiefAusMenge).HasColumnName("SNSumBearbLiefAusMenge");
            builder.Property(e => e.BearbKunEinMenge).HasColumnName("SNSumBearbKunEinMenge");
            builder.Property(e => e.BearbKunAusMenge).HasColumnName("SNSumBearbKunAusMenge");
            builder.Property(e => e.ReparLiefEinMenge).HasColumnName("SNSumReparLiefEinMenge");
            builder.Property(e => e.ReparLiefAusMenge).HasColumnName("SNSumReparLiefAusMenge");
            builder.Property(e => e.ReparKunEinMenge).HasColumnName("SNSumReparKunEinMenge");
            builder.Property(e => e.ReparKunAusMenge).HasColumnName("SNSumReparKunAusMenge");
            builder.Property(e => e.ReparLagerEinMenge).HasColumnName("SNSumReparLagerEinMenge");
            builder.Property(e => e.ReparLagerAusMenge).HasColumnName("SNSumReparLagerAusMenge");
            builder.Property(e => e.KonsLiefEinMenge).HasColumnName("SNSumKonsLiefEinMenge");
            builder.Property(e => e.KonsLiefAusMenge).HasColumnName("SNSumKonsLiefAusMenge");
            builder.Property(e => e.KonsKunEinMenge).HasColumnName("SNSumKonsKunEinMenge");
            builder.Property(e => e.KonsKunAusMenge).HasColumnName("SNSumKonsKunAusMenge");
            builder.Property(e => e.LeiheKunEinMenge).HasColumnName("SNSumLeiheKunEinMenge");
            builder.Property(e => e.LeiheKunAusMenge).HasColumnName("SNSumLeiheKunAusMenge");
            builder.Property(e => e.LeiheMenge).HasColumnName("SNSumLeiheMenge");
            // EF Core adds the loaded UpdateCnt to the WHERE clause of updates and deletes. If
            // another writer changed the value in the meantime, no row matches and SaveChanges
            // throws DbUpdateConcurrencyException, so each write has to change this value for the
            // check to catch later writers.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // WithMany() without an argument gives SeriennummernDb no collection pointing back to
            // these rows; only this side can navigate the link.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern)
                .WithMany()
                .HasForeignKey(q => q.Snid);

            builder.HasOne<DepotsDb>(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);
        }
    }
}
