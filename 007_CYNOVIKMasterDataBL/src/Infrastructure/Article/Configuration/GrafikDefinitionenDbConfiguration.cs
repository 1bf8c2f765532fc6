/*
 * Maps GrafikDefinitionenDb onto the GRAFIKDEFINITIONEN table. It follows the same pattern:
 * GrafDef-prefixed column names, a Char(14) ID filled by RadixNewIdValueGenerator when left at its
 * default, and UpdateCnt as the concurrency token checked on each update and delete. No
 * relationships are declared.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class GrafikDefinitionenDbConfiguration : IEntityTypeConfiguration<GrafikDefinitionenDb>
    {
        public void Configure(EntityTypeBuilder<GrafikDefinitionenDb> builder)
        {
            builder.ToTable("GRAFIKDEFINITIONEN");
            builder.Property(q => q.ID).HasColumnName("GrafDefID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // The single-member anonymous type gives a one-column primary key on GrafDefID.
            builder.HasKey(q => new { q.ID });
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // The code is a fixed-length Char(20) column, so values shorter than 20 characters are
            // blank-padded.
            builder.Property(q => q.Kode).HasColumnName("GrafDefKode").HasColumnType("Char").HasMaxLength(20);
            // Typ, Folge, Format, Hoehe, Breite and Farbe have no column type, so the provider
            // derives each one from the property's CLR type.
            builder.Property(q => q.Typ).HasColumnName("GrafDefTyp");
            builder.Property(q => q.Folge).HasColumnName("GrafDefFolge");
            // Bezeichnung1 to 3 are three parallel Varchar2(50) columns, each unpadded and limited
            // to 50 characters.
            builder.Property(q => q.Bezeichnung1).HasColumnName("GrafDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung2).HasColumnName("GrafDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung3).HasColumnName("GrafDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Format).HasColumnName("GrafDefFormat");
            builder.Property(q => q.Hoehe).HasColumnName("GrafDefHoehe");
            builder.Property(q => q.Breite).HasColumnName("GrafDefBreite");
            builder.Property(q => q.Farbe).HasColumnName("GrafDefFarbe");
            builder.Property(q => q.Gesperrt).HasColumnName("GrafDefGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("GrafDefInAktiv");
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // Ladentyp comes last and, like Typ, gets only a column name; its database type
            // follows its CLR type.
            builder.Property(q => q.Ladentyp).HasColumnName("GrafDefLadentyp");
        }
    }
}
