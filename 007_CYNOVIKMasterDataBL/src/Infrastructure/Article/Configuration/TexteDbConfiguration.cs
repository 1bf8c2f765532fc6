/*
 * Maps TexteDb to the Oracle table TEXTE, renaming several properties to Txt-prefixed columns and
 * fixing Oracle column types and lengths. Rows are identified by three columns together. UpdateCnt
 * makes an update or delete fail if the row changed after it was read.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class TexteDbConfiguration : IEntityTypeConfiguration<TexteDb>
    {
        public void Configure(EntityTypeBuilder<TexteDb> builder)
        {
            _ = builder.ToTable("TEXTE");
            // Key order is ID, Typ, SprID. One TxtID can recur across rows that differ in Typ or
            // SprID, so a lookup by key needs all three values.
            _ = builder.HasKey(c => new { c.ID, c.Typ, c.SprID });
            // EF Core calls the generator when an added entity's ID still holds its default value,
            // even though ID is only one part of the key.
            _ = builder.Property(x => x.ID)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("TxtID");
            _ = builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            _ = builder.Property(x => x.Typ)
                .HasColumnName("TxtTyp");
            _ = builder.Property(x => x.SprID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            _ = builder.Property(x => x.Text)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000)
                .HasColumnName("TxtText");
            _ = builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken();
            _ = builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14); ;
            _ = builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14); ;
            _ = builder.Property(x => x.Gewicht)
                .HasColumnName("TxtGewicht");
            // TextLang is an unbounded Clob, unlike Text, which is capped at 4000 in the mapping.
            _ = builder.Property(x => x.TextLang)
                .HasColumnType("Clob")
                .HasColumnName("TxtTextLang");



        }
    }
}
