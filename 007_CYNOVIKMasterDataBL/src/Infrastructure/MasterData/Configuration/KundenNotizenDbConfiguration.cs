/*
 * Maps the KundenNotizenDb entity onto the KUNDENNOTIZEN table for Entity Framework Core, giving
 * the note fields KunNotiz-prefixed column names and storing the two text bodies as CLOBs. Four
 * foreign keys, KunID, MitArbID, Ntzgrpid and KontaktID, each point to one related entity through
 * a navigation property, with no collection configured on the other side.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KundenNotizenDbConfiguration : IEntityTypeConfiguration<KundenNotizenDb>
{
    public void Configure(EntityTypeBuilder<KundenNotizenDb> builder)
    {
        builder.ToTable("KUNDENNOTIZEN");
        builder.HasKey(x => new { x.ID });

        // The key column is KunNotizID, and the ID is filled on the client by the generator when
        // an added entity has none.
        builder.Property(x => x.ID)
               .HasColumnName("KunNotizID")
               .HasColumnType("Char")
               .HasMaxLength(14)
               .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(x => x.FirmaID)
               .HasColumnType("Char")
               .HasMaxLength(3);

        builder.Property(x => x.KunID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.MitArbID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.Datum)
               .HasColumnName("KunNotizDatum");

        builder.Property(x => x.Termin)
               .HasColumnName("KunNotizTermin");

        builder.Property(x => x.OK)
               .HasColumnName("KunNotizOK");

        builder.Property(x => x.Betreff)
               .HasColumnName("KunNotizBetreff")
               .HasColumnType("Varchar2")
               .HasMaxLength(100);

        // No maximum length is set for the CLOB, so the mapping places no bound on the text.
        builder.Property(x => x.Text)
               .HasColumnName("KunNotizText")
               .HasColumnType("Clob");

        builder.Property(x => x.UpdateCnt)
               .IsConcurrencyToken(true);

        builder.Property(x => x.CreateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.UpdateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        // Ntzgrpid keeps its lower-case property name as the column name, because no HasColumnName
        // is given.
        builder.Property(x => x.Ntzgrpid)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.KontaktID)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(x => x.ErledigtAm)
               .HasColumnName("KunNotizErledigtAm");

        builder.Property(x => x.TextNoRTF)
               .HasColumnName("KunNotizTextNoRTF")
               .HasColumnType("Clob");

        // +[Relationships]

        builder.HasOne(q => q.Kunden)
               .WithMany()
               .HasForeignKey(q => q.KunID);

        // WithMany() with no argument means the Mitarbeiter side has no inverse collection.
        // Whether each of these links is required follows EF Core's conventions for the
        // foreign-key property's type.
        builder.HasOne(q => q.Mitarbeiter)
               .WithMany()
               .HasForeignKey(q => q.MitArbID);

        builder.HasOne(q => q.NotizenGruppen)
               .WithMany()
               .HasForeignKey(q => q.Ntzgrpid);

        builder.HasOne(q => q.Kontakte)
               .WithMany()
               .HasForeignKey(q => q.KontaktID);

    }
}
