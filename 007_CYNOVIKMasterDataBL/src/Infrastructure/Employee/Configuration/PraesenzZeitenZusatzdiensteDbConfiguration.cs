/*
 * Maps PraesenzzeitenZusatzdiensteDb onto the PRAESENZZEITENZUSATZDIENSTE table. This is the
 * principal that PraesenzZeitenDb references through four foreign keys and
 * PraesenzZeitenZusatzVerguetDb through one. It declares no relationships of its own, only the
 * generated Char(14) key in column PzZusDiensteID, column names and sizes, and UpdateCnt as a
 * concurrency token.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration
{
    public class PraesenzzeitenZusatzdiensteDbConfiguration : IEntityTypeConfiguration<PraesenzzeitenZusatzdiensteDb>
    {
        public void Configure(EntityTypeBuilder<PraesenzzeitenZusatzdiensteDb> builder)
        {

            // Tabelle setzen
            builder.ToTable("PRAESENZZEITENZUSATZDIENSTE");


            // Key setzen
            builder.HasKey(x => new { x.ID });


            // ID
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("PzZusDiensteID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Kode is a fixed-width Char(10), so the database blank-pads shorter codes to ten
            // characters.
            builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("PzZusDiensteKode");

            // Three description columns of up to 100 characters each, kept separate from
            // Bemerkung, which allows up to 4000.
            builder.Property(x => x.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(100)
                .HasColumnName("PzZusDiensteBezeichnung1");

            builder.Property(x => x.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(100)
                .HasColumnName("PzZusDiensteBezeichnung2");

            builder.Property(x => x.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(100)
                .HasColumnName("PzZusDiensteBezeichnung3");

            builder.Property(x => x.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000)
                .HasColumnName("PzZusDiensteBemerkung");

            builder.Property(x => x.Gesperrt)
               .HasColumnName("PzZusDiensteGesperrt");

            // The column name writes InAktiv with a capital A, while the property is Inaktiv.
            builder.Property(x => x.Inaktiv)
               .HasColumnName("PzZusDiensteInAktiv");

            // UpdateCnt
            builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken(true);

            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Typ and Einzelbetrag are only renamed, so their SQL types follow the CLR property
            // types.
            builder.Property(x => x.Typ)
                .HasColumnName("PzZusDiensteTyp");

            builder.Property(x => x.Einzelbetrag)
                .HasColumnName("PzZusDiensteEinzelbetrag");

            // KodexLohnbuero is variable length up to 10, unlike the fixed-width Kode of the same
            // size.
            builder.Property(x => x.KodexLohnbuero)
                .HasColumnType("Varchar2")
                .HasMaxLength(10)
                .HasColumnName("PzZusDiensteKodexLohnbuero");

        }
    }
}
