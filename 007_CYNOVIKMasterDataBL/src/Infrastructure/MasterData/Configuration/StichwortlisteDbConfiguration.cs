/*
 * Maps StichwortlisteDb onto table STICHWORTLISTE with a generated 14-character key,
 * Stichwort-prefixed column names for Suchtext, Originaltext, Herkunft, Typ, Inaktiv and Anzahl,
 * and UpdateCnt as the concurrency token. Unlike the Steuergruppen mapping it declares no
 * relationships, so Sprid and the user columns are plain values.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class StichwortlisteDbConfiguration : IEntityTypeConfiguration<StichwortlisteDb>
{
    public void Configure(EntityTypeBuilder<StichwortlisteDb> builder)
    {
        builder.ToTable("STICHWORTLISTE");
        builder.HasKey(q => q.ID);
        // The key is handled as in the Steuergruppen mapping: it is generated on add when left
        // unset, and a Char(14) column pads shorter values with blanks.
        builder.Property(q => q.ID)
            .HasColumnType("Char")
            .HasColumnName("StichwortID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
        // Suchtext and Originaltext are separate 100-character Varchar2 columns, and this mapping
        // does not derive one from the other.
        builder.Property(q => q.Suchtext)
            .HasColumnType("Varchar2")
            .HasColumnName("StichwortSuchtext")
            .HasMaxLength(100);
        builder.Property(q => q.Originaltext)
            .HasColumnType("Varchar2")
            .HasColumnName("StichwortOriginaltext")
            .HasMaxLength(100);
        builder.Property(q => q.Herkunft)
            .HasColumnName("StichwortHerkunft");
        builder.Property(q => q.Typ)
            .HasColumnName("StichwortTyp");
        builder.Property(q => q.Sprid)
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder.Property(q => q.Inaktiv)
            .HasColumnName("StichwortInaktiv");
        builder.Property(q => q.Anzahl)
            .HasColumnName("StichwortAnzahl");
        // A save fails with DbUpdateConcurrencyException when the stored UpdateCnt no longer
        // equals the value the entity was read with.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
    }
}
