/*
 * Maps TextdokDateienDb onto the TEXTDOKDATEIEN table. It keeps file content in a Blob column,
 * together with name, extension, date, length, flag columns, an external file ID and e-mail header
 * fields. The only relationship declared links each row to TextdokumenteDb through TXDokID, with
 * no collection on the TextdokumenteDb side. TXDAbID and FirmaID are plain Char columns in this
 * mapping.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextdokDateienDbConfiguration : IEntityTypeConfiguration<TextdokDateienDb>
{
    public void Configure(EntityTypeBuilder<TextdokDateienDb> builder)
    {
        builder.ToTable("TEXTDOKDATEIEN");
        builder.HasKey(x => x.ID);
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("TXDDatID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(x => x.TXDokID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
        builder.Property(x => x.TXDAbID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.Dateiname).HasColumnType("Varchar2").HasMaxLength(255).HasColumnName("TXDDatDateiname");
        // This mapping sets no size limit on Datei. EF Core loads the whole Blob whenever the
        // entity is queried without a projection that leaves it out.
        builder.Property(x => x.Datei).HasColumnType("Blob").HasColumnName("TXDDatDatei");
        // Extension is a fixed-length Char(8) column, so Oracle pads shorter values with blanks,
        // and a value read back may carry trailing spaces.
        builder.Property(x => x.Extension).HasColumnType("Char").HasMaxLength(8).HasColumnName("TXDDatExtension");
        builder.Property(x => x.Datum).HasColumnName("TXDDatDatum");
        builder.Property(x => x.Laenge).HasColumnName("TXDDatLaenge");
        builder.Property(x => x.Extern).HasColumnName("TXDDatExtern");
        builder.Property(x => x.Komprimiert).HasColumnName("TXDDatKomprimiert");
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.ExtFileID).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("TXDDatExtFileID");
        // The e-mail columns use 4000, the standard Oracle Varchar2 ceiling. EF Core does not
        // shorten longer strings, so the database rejects them on save.
        builder.Property(x => x.EmailVon).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TxdDatEmailVon");
        builder.Property(x => x.EmailAn).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TxdDatEmailAn");
        builder.Property(x => x.EmailDate).HasColumnName("TxdDatEmailDate");
        builder.Property(x => x.EmailBetreff).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TxdDatEmailBetreff");
        builder.HasOne<TextdokumenteDb>(q => q.Textdokumente).WithMany().HasForeignKey(q => q.TXDokID);
    }
}
