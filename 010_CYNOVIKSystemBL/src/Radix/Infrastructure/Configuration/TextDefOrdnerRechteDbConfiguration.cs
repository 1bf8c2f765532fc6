/*
 * Maps TextDefOrdnerRechteDb onto the TEXTDEFORDNERRECHTE table. Each row links a TextDefOrdnerDb
 * row and a BenutzerDb row through foreign keys, and also holds BenGrpID, FirmaID, TXDefKode and a
 * Stufe value. UpdateCnt works as the optimistic concurrency token, as it does in the other
 * mappings here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextDefOrdnerRechteDbConfiguration : IEntityTypeConfiguration<TextDefOrdnerRechteDb>
{
    public void Configure(EntityTypeBuilder<TextDefOrdnerRechteDb> builder)
    {
        builder.ToTable("TEXTDEFORDNERRECHTE");
        builder.HasKey(x => x.ID);
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("TXDefOrdRechtID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
        builder.Property(x => x.TXDefKode).HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(x => x.BenGrpID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.BenID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.Stufe).HasColumnName("TXDefOrdRechtStufe");
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        // This column is sized like the Char key of TextDefOrdnerDb, which it references through
        // the relationship declared below.
        builder.Property(x => x.TXDefOrdID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        // Both relationships use WithMany() with no argument, so BenutzerDb and TextDefOrdnerDb
        // get no collection back to these rows, and the links can only be followed from this
        // entity. BenGrpID is a plain column with no relationship configured.
        builder.HasOne<BenutzerDb>(q => q.Benutzer).WithMany().HasForeignKey(q => q.BenID);
        builder.HasOne<TextDefOrdnerDb>(q => q.TextDefOrdner).WithMany().HasForeignKey(q => q.TXDefOrdID);
    }
}
