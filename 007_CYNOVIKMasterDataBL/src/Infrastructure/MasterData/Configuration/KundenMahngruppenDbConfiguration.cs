/*
 * Maps the KundenMahngruppenDb entity onto the KUNDENMAHNGRUPPEN table for Entity Framework Core.
 * Most properties get a column whose name carries the MahnGruppen prefix, while FirmaID,
 * UpdateCnt, the audit users and BriefID1 to BriefID5 keep their property names by convention.
 * This class configures no relationships.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KundenMahngruppenDbConfiguration : IEntityTypeConfiguration<KundenMahngruppenDb>
{
    public void Configure(EntityTypeBuilder<KundenMahngruppenDb> builder)
    {
        builder.ToTable("KUNDENMAHNGRUPPEN");
        builder.HasKey(x => new { x.ID });

        // The key column is MahnGruppenID rather than ID, and new keys come from the same
        // client-side generator as the other mappings.
        builder.Property(x => x.ID)
               .HasColumnName("MahnGruppenID")
               .HasColumnType("Char")
               .HasMaxLength(14)
               .HasValueGenerator<RadixNewIdValueGenerator>();

        // A Char column has a fixed width, so a shorter value comes back blank-padded to 3
        // characters, which matters when comparing it in memory.
        builder.Property(x => x.FirmaID)
               .HasColumnType("Char")
               .HasMaxLength(3);

        // Nothing in this mapping changes UpdateCnt, so code that saves must change its value for
        // later concurrent edits to be detected by the WHERE-clause check.
        builder.Property(x => x.UpdateCnt)
               .IsConcurrencyToken(true);

        builder.Property(x => x.CreateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.UpdateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // Varchar2(50) columns store only the characters given, unlike the blank-padded Char
        // columns. The length is part of the column definition, and EF Core does not truncate
        // longer strings.
        builder.Property(x => x.Bezeichnung1)
               .HasColumnName("MahnGruppenBezeichnung1")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        builder.Property(x => x.Bezeichnung2)
               .HasColumnName("MahnGruppenBezeichnung2")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        builder.Property(x => x.Bezeichnung3)
               .HasColumnName("MahnGruppenBezeichnung3")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        // Properties that set only a column name, such as Karenz, take the provider's default
        // store type for their CLR type.
        builder.Property(x => x.Karenz)
               .HasColumnName("MahnGruppenKarenz");

        builder.Property(x => x.KarenzZinsen)
               .HasColumnName("MahnGruppenKarenzZinsen");

        // BriefID1 to BriefID5 are plain Char(14) columns here; with no HasOne call for them, this
        // class creates no foreign keys.
        builder.Property(x => x.BriefID1)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.BriefID2)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.BriefID3)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.BriefID4)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.BriefID5)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.ZinsenBerechnen)
               .HasColumnName("MahnGruppenZinsenBerechnen");

        // Kode is fixed at 10 characters, narrower than the 14-character ID columns.
        builder.Property(x => x.Kode)
               .HasColumnName("MahnGruppenKode")
               .HasColumnType("Char")
               .HasMaxLength(10);

        builder.Property(x => x.FidoKontrolle)
               .HasColumnName("MahnGruppenFidoKontrolle");

        builder.Property(x => x.UfAbTage)
               .HasColumnName("MahnGruppenUfAbTage");

        // The Warn and Block properties come in matching sets with the same suffixes: AnzOP,
        // AnzTage, UfArt, UfProzent, UfBetragHW, Fido and Verkauf. Each pair maps to columns whose
        // names differ only in the Warn or Block part.
        builder.Property(x => x.WarnAnzOP)
               .HasColumnName("MahnGruppenWarnAnzOP");

        builder.Property(x => x.WarnAnzTage)
               .HasColumnName("MahnGruppenWarnAnzTage");

        builder.Property(x => x.WarnUfArt)
               .HasColumnName("MahnGruppenWarnUfArt");

        builder.Property(x => x.WarnUfProzent)
               .HasColumnName("MahnGruppenWarnUfProzent");

        builder.Property(x => x.WarnUfBetragHW)
               .HasColumnName("MahnGruppenWarnUfBetragHW");

        builder.Property(x => x.WarnFido)
               .HasColumnName("MahnGruppenWarnFido");

        builder.Property(x => x.BlockAnzOP)
               .HasColumnName("MahnGruppenBlockAnzOP");

        builder.Property(x => x.BlockAnzTage)
               .HasColumnName("MahnGruppenBlockAnzTage");

        builder.Property(x => x.BlockUfArt)
               .HasColumnName("MahnGruppenBlockUfArt");

        builder.Property(x => x.BlockUfProzent)
               .HasColumnName("MahnGruppenBlockUfProzent");

        builder.Property(x => x.BlockUfBetragHW)
               .HasColumnName("MahnGruppenBlockUfBetragHW");

        builder.Property(x => x.BlockFido)
               .HasColumnName("MahnGruppenBlockFido");

        builder.Property(x => x.WarnVerkauf)
               .HasColumnName("MahnGruppenWarnVerkauf");

        builder.Property(x => x.BlockVerkauf)
               .HasColumnName("MahnGruppenBlockVerkauf");
    }
}
