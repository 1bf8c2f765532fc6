/*
 * Maps StichwortVerbindungDb onto STICHWORTVERBINDUNG for Entity Framework Core. Each row has its
 * own generated Char(14) key, StichwortVerbID, and ties a FkID value to one Stichwortliste entry
 * through StichwortID. UpdateCnt serves as the concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class StichwortVerbindungDbConfiguration : IEntityTypeConfiguration<StichwortVerbindungDb>
    {
        public void Configure(EntityTypeBuilder<StichwortVerbindungDb> builder)
        {
            builder.ToTable("STICHWORTVERBINDUNG");
            builder.HasKey(q => q.ID);

            builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("StichwortVerbID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);

            // FkID is configured only as a column. No relationship is set up for it here, so the
            // model has no navigation or foreign key behind it.
            builder.Property("FkID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("StichwortID").HasColumnType("Char").HasMaxLength(14);

            builder.HasOne(q => q.Stichwortliste)
                .WithMany()
                .HasForeignKey(q => q.StichwortID);

            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        }
    }
}
