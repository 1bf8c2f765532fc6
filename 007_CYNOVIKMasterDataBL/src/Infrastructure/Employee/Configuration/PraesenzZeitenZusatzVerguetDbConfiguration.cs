/*
 * Maps PraesenzZeitenZusatzVerguetDb onto the PRAESENZZEITENZUSATZVERGUET table. Each row ties a
 * quantity and amounts to one PraesenzZeitenDb record through Pzid, one
 * PraesenzzeitenZusatzdiensteDb record through PzZusDiensteID, and one MitarbSpesenBewegungen
 * record through MaSpBewID. As in the other configurations, the Char(14) key in column PZZusVergID
 * is generated on insert and UpdateCnt acts as an optimistic concurrency token.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration
{
    public class PraesenzZeitenZusatzVerguetDbConfiguration : IEntityTypeConfiguration<PraesenzZeitenZusatzVerguetDb>
    {
        public void Configure(EntityTypeBuilder<PraesenzZeitenZusatzVerguetDb> builder)
        {

            // Tabelle setzen
            builder.ToTable("PRAESENZZEITENZUSATZVERGUET");


            // Key setzen
            builder.HasKey(x => new { x.ID });


            // ID
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("PZZusVergID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Pzid here is the foreign key property holding the 14-character key of
            // PraesenzZeitenDb, whose key column carries the same name.
            builder.Property(x => x.Pzid)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.PzZusDiensteID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.MaSpBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Menge, Betrag and BetragGesamt only receive column names; their SQL types follow the
            // CLR property types, and nothing in this mapping ties BetragGesamt to the other two.
            builder.Property(x => x.Menge)
                .HasColumnName("PZZusVergMenge");

            builder.Property(x => x.Betrag)
                .HasColumnName("PZZusVergBetrag");

            builder.Property(x => x.BetragGesamt)
                .HasColumnName("PZZusVergBetragGesamt");

            // UpdateCnt
            builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken(true);


            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Relationene Setzen
            builder.HasOne(q => q.PraesenzZeiten)
                .WithMany()
                .HasForeignKey(q => q.Pzid);

            builder.HasOne(q => q.PraesenzzeitenZusatzdienste)
                .WithMany()
                .HasForeignKey(q => q.PzZusDiensteID);

            // As with the two relationships above, WithMany() takes no argument, so the link is
            // navigable only from this entity's side.
            builder.HasOne(q => q.MitarbSpesenBewegungen)
                .WithMany()
                .HasForeignKey(q => q.MaSpBewID);
        }
    }
}
