/*
 * Maps SeriennummernSummenDb onto the SERIENNUMMERNSUMMEN table for Entity Framework Core, which
 * calls Configure while it builds the model. The Char(14) key column SNSumID gets its value from
 * RadixNewIdValueGenerator. Snid and DepotID double as the foreign keys behind the Seriennummern
 * and Depots navigations. The quantity properties map to columns with an SNSum prefix, and
 * UpdateCnt guards updates as a concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class SeriennummernSummenDbConfiguration : IEntityTypeConfiguration<SeriennummernSummenDb>
    {
        public void Configure(EntityTypeBuilder<SeriennummernSummenDb> builder)
        {
            builder.ToTable("SERIENNUMMERNSUMMEN");
            // The key is chosen by lambda, while the column settings below use the string name
            // "ID". Both refer to the same property, so renaming the property needs both places
            // changed.
            builder.HasKey(q => q.ID);

            // When a new entity is added with ID still at its default value, EF Core asks this
            // generator for a key, so callers need not set one themselves.
            builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("SNSumID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
            builder.Property("Snid").HasColumnType("Char").HasMaxLength(14);

            // WithMany() without an argument makes this one-to-many with no collection on the
            // Seriennummern side. HasForeignKey reuses the Snid column configured above instead of
            // adding a separate key column.
            builder.HasOne(q => q.Seriennummern)
                .WithMany()
                .HasForeignKey(q => q.Snid);

            builder.Property("DepotID").HasColumnType("Char").HasMaxLength(14);

            builder.HasOne(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);

            builder.Property("Stellplatz").HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("SNSumStellplatz");
            // Each quantity property keeps the column type EF Core derives from its CLR type and
            // only gets a renamed column; for example, AusgangMenge is read from and written to
            // SNSumAusgangMenge.
            builder.Property("AusgangMenge").HasColumnName("SNSumAusgangMenge");
            builder.Property("EingangMenge").HasColumnName("SNSumEingangMenge");
            builder.Property("AnsLiefEinMenge").HasColumnName("SNSumAnsLiefEinMenge");
            builder.Property("AnsLiefAusMenge").HasColumnName("SNSumAnsLiefAusMenge");
            builder.Property("AnsKunEinMenge").HasColumnName("SNSumAnsKunEinMenge");
            builder.Property("AnsKunAusMenge").HasColumnName("SNSumAnsKunAusMenge");
            builder.Property("AnsKunLiefEinMenge").HasColumnName("SNSumAnsKunLiefEinMenge");
            builder.Property("AnsKunLiefAusMenge").HasColumnName("SNSumAnsKunLiefAusMenge");
            builder.Property("BearbLiefEinMenge").HasColumnName("SNSumBearbLiefEinMenge");
            builder.Property("BearbLiefAusMenge").HasColumnName("SNSumBearbLiefAusMenge");
            builder.Property("BearbKunEinMenge").HasColumnName("SNSumBearbKunEinMenge");
            builder.Property("BearbKunAusMenge").HasColumnName("SNSumBearbKunAusMenge");
            builder.Property("ReparLiefEinMenge").HasColumnName("SNSumReparLiefEinMenge");
            builder.Property("ReparLiefAusMenge").HasColumnName("SNSumReparLiefAusMenge");
            builder.Property("ReparKunEinMenge").HasColumnName("SNSumReparKunEinMenge");
            builder.Property("ReparKunAusMenge").HasColumnName("SNSumReparKunAusMenge");
            builder.Property("ReparLagerEinMenge").HasColumnName("SNSumReparLagerEinMenge");
            builder.Property("ReparLagerAusMenge").HasColumnName("SNSumReparLagerAusMenge");
            builder.Property("KonsLiefEinMenge").HasColumnName("SNSumKonsLiefEinMenge");
            builder.Property("KonsLiefAusMenge").HasColumnName("SNSumKonsLiefAusMenge");
            builder.Property("KonsKunEinMenge").HasColumnName("SNSumKonsKunEinMenge");
            builder.Property("KonsKunAusMenge").HasColumnName("SNSumKonsKunAusMenge");
            builder.Property("LeiheKunEinMenge").HasColumnName("SNSumLeiheKunEinMenge");
            builder.Property("LeiheKunAusMenge").HasColumnName("SNSumLeiheKunAusMenge");
            builder.Property("LeiheMenge").HasColumnName("SNSumLeiheMenge");

            // EF Core puts the original UpdateCnt value into the WHERE clause of each UPDATE and
            // DELETE. If another writer changed the row first, no row matches and SaveChanges
            // throws DbUpdateConcurrencyException.
            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        }
    }
}
