/*
 * Maps MitarbSpesenArtenDb onto the MITARBSPESENARTEN table so Entity Framework Core knows each
 * column's name, store type and length. EF Core calls Configure while it builds the model for a
 * context that applies this configuration, and the settings then shape generated SQL, parameters
 * and migrations. The key is a 14-character ID filled by RadixNewIdValueGenerator, UpdateCnt
 * guards writes as a concurrency token, and PzZusDiensteID links each row to a
 * PraesenzzeitenZusatzdiensteDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class MitarbSpesenArtenDbConfiguration : IEntityTypeConfiguration<MitarbSpesenArtenDb>
{
    public void Configure(EntityTypeBuilder<MitarbSpesenArtenDb> builder)
    {
        builder.ToTable("MITARBSPESENARTEN");

        // The anonymous type has one member, so this is a plain single-column key on ID, not a
        // composite key.
        builder.HasKey(e => new { e.ID });

        // EF Core runs the generator when an entity whose ID still holds its default value is
        // added, so callers need not assign one; its output must fit the 14-character Char column.
        builder.Property(e => e.ID)
            .HasColumnName("MaSpArtID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName keep EF's convention of a column named like the
        // property, here FirmaID.
        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(e => e.Kode)
            .HasColumnName("MaSpArtKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(e => e.Bezeichnung1)
            .HasColumnName("MaSpArtBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung2)
            .HasColumnName("MaSpArtBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung3)
            .HasColumnName("MaSpArtBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Typ)
            .HasColumnName("MaSpArtTyp");

        builder.Property(e => e.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.ZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.VtsID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Bemerkung)
            .HasColumnName("MaSpArtBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(e => e.Gesperrt)
            .HasColumnName("MaSpArtGesperrt");

        builder.Property(e => e.Inaktiv)
            .HasColumnName("MaSpArtInaktiv");

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // EF puts the original UpdateCnt into the WHERE clause of UPDATE and DELETE; if the stored
        // value differs, no row matches and SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.PzZusDiensteID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.InfoBoxPflicht)
            .HasColumnName("MaSpArtInfoBoxPflicht");

        // WithMany() without an argument gives a many-to-one link with no collection navigation on
        // PraesenzzeitenZusatzdiensteDb.
        builder.HasOne<PraesenzzeitenZusatzdiensteDb>(q => q.PraesenzzeitenZusatzdienste)
            .WithMany()
            .HasForeignKey(q => q.PzZusDiensteID);
    }
}
