/*
 * Maps StichwortVerbindungDb onto table STICHWORTVERBINDUNG for EF Core. It sets up fixed-length
 * Char key columns, an optimistic concurrency token and a link from StichwortID to
 * StichwortlisteDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class StichwortVerbindungDbConfiguration : IEntityTypeConfiguration<StichwortVerbindungDb>
  {
    public void Configure(EntityTypeBuilder<StichwortVerbindungDb> builder)
    {
      builder.ToTable("STICHWORTVERBINDUNG");
      // The key is stored in column StichwortVerbID. Entities added without an ID get one from
      // RadixNewIdValueGenerator, which has to fit the 14-character column.
      builder.HasKey(
        e => e.ID);

      //Primärschlussel
      builder.Property(x => x.ID)
        .HasColumnType("Char")
        .HasColumnName("StichwortVerbID")
        .HasMaxLength(14)
        .HasValueGenerator<RadixNewIdValueGenerator>();
      builder.Property(x => x.FirmaID)
        .HasColumnType("Char")
        .HasMaxLength(3);
      builder.Property(x => x.FkID)
        .HasColumnType("Char")
        .HasMaxLength(14);
      builder.Property(x => x.StichwortID)
        .HasColumnType("Char")
        .HasMaxLength(14);

      // UpdateCnt's original value is checked on every UPDATE or DELETE, so a row changed
      // elsewhere makes SaveChanges throw a concurrency exception.
      builder.Property(e => e.UpdateCnt)
        .IsConcurrencyToken();
      builder.Property(x => x.CreateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);
      builder.Property(x => x.UpdateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

      // StichwortlisteDb gets no collection navigation back to these rows.
      builder
        .HasOne<StichwortlisteDb>(q => q.Stichwortliste)
        .WithMany()
        .HasForeignKey(q => q.StichwortID);

    }
  }
