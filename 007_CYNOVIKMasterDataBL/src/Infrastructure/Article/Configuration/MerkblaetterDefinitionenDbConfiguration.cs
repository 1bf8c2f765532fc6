/*
 * Maps MerkblaetterDefinitionenDb onto the MERKBLAETTERDEFINITIONEN table for Entity Framework
 * Core. Configure follows the same pattern as the other configurations shown: a generated Char(14)
 * key, prefixed column names, string types with lengths and a concurrency token. Unlike them, it
 * declares no relationship.
 */
#region Usings

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DBO = CYNOVIK.MasterData.BL.Infrastructure.Article;

#endregion

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class MerkblaetterDefinitionenDbConfiguration
        : IEntityTypeConfiguration<DBO.MerkblaetterDefinitionenDb>
    {
        public void Configure(EntityTypeBuilder<DBO.MerkblaetterDefinitionenDb> builder)
        {
            builder.ToTable("MERKBLAETTERDEFINITIONEN");
            // The key is the single member ID, stored as Char(14) in column MerkBlDefID and filled
            // by the Radix generator for new entities.
            builder.HasKey(l => new { l.ID });
            // Radix Database-Mapping
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("MerkBlDefID")
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Kode is 20 characters wide here, twice the width used for Kode in the MASSEINHEITEN
            // and PREISAKTIONEN mappings.
            builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(20)
                .HasColumnName("MerkBlDefKode");
            // Folge gets only a column name, so its database type follows the CLR type by
            // convention.
            builder.Property(x => x.Folge)
                .HasColumnName("MerkBlDefFolge");
            builder.Property(x => x.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MerkBlDefBezeichnung1");
            builder.Property(x => x.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MerkBlDefBezeichnung2");
            builder.Property(x => x.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MerkBlDefBezeichnung3");
            // Bemerkung allows 500 characters, ten times the 50 allowed for the labels.
            builder.Property(x => x.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("MerkBlDefBemerkung");
            builder.Property(x => x.Gesperrt)
                .HasColumnName("MerkBlDefGesperrt");
            builder.Property(x => x.Inaktiv)
                .HasColumnName("MerkBlDefInAktiv");

            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // The original UpdateCnt value is checked on every UPDATE and DELETE; a mismatch
            // raises DbUpdateConcurrencyException.
            builder.Property(l => l.UpdateCnt)
                .IsConcurrencyToken();
        }
    }
}
