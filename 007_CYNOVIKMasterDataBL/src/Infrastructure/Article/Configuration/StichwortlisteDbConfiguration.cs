/*
 * Maps StichwortlisteDb onto STICHWORTLISTE for Entity Framework Core and gives each row a
 * generated Char(14) key, StichwortID. STICHWORTVERBINDUNG rows point to this key through their
 * own StichwortID foreign key. Both text columns are Varchar2(100), and the remaining properties
 * keep their CLR-derived types under Stichwort-prefixed column names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class StichwortlisteDbConfiguration : IEntityTypeConfiguration<StichwortlisteDb>
    {
        public void Configure(EntityTypeBuilder<StichwortlisteDb> builder)
        {
            builder.ToTable("STICHWORTLISTE");
            builder.HasKey(q => q.ID);

            builder.Property("ID").HasColumnType("Char").HasMaxLength(14).HasColumnName("StichwortID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);

            // Suchtext and Originaltext share the 100-character limit. HasMaxLength does not trim
            // values, so a 101-character string reaches the database and fails there on save.
            builder.Property("Suchtext").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StichwortSuchtext");
            builder.Property("Originaltext").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StichwortOriginaltext");

            builder.Property("Herkunft").HasColumnName("StichwortHerkunft");

            builder.Property("Typ").HasColumnName("StichwortTyp");

            builder.Property("Sprid").HasColumnType("Char").HasMaxLength(3);

            builder.Property("Inaktiv").HasColumnName("StichwortInaktiv");
            builder.Property("Anzahl").HasColumnName("StichwortAnzahl");

            builder.Property("UpdateCnt").IsConcurrencyToken();
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
        }
    }
}
