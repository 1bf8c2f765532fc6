/*
 * Maps AngeboteNotizenDb onto ANGEBOTENOTIZEN. The key is stored as AngNotizID and is generated on
 * insert, and the note fields use AngNotiz-prefixed column names. The entity has one-way
 * relationships to Mitarbeiter, NotizenGruppen and Kontakte. AngID is stored as a 14-character
 * column, but no relationship is configured for it here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class AngeboteNotizenDbConfiguration : IEntityTypeConfiguration<AngeboteNotizenDb>
    {
        public void Configure(EntityTypeBuilder<AngeboteNotizenDb> builder)
        {
            // Table
            builder.ToTable("ANGEBOTENOTIZEN");

            // Keys
            builder.HasKey(t => new { t.ID });

            // Columns
            builder.Property(t => t.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnName("AngNotizID");
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.AngID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.MitArbID).HasColumnType("Char").HasMaxLength(14);
            // Datum, Termin, OK and ErledigtAm only get column names, so their store types come
            // from the entity's CLR types.
            builder.Property(t => t.Datum).HasColumnName("AngNotizDatum");
            builder.Property(t => t.Termin).HasColumnName("AngNotizTermin");
            builder.Property(t => t.OK).HasColumnName("AngNotizOK");
            // Betreff is a Varchar2 of at most 100 characters, while Text below is a Clob with no
            // length limit set.
            builder.Property(t => t.Betreff).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AngNotizBetreff");
            builder.Property(t => t.Text).HasColumnType("Clob").HasColumnName("AngNotizText");
            // UpdateCnt is sent with its original value on update and delete. If the row was
            // changed in the meantime, SaveChanges fails with a concurrency exception.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // Ntzgrpid has no HasColumnName, so it keeps its property name as the column name. It
            // is the foreign key used by the NotizenGruppen relationship below.
            builder.Property(t => t.Ntzgrpid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ErledigtAm).HasColumnName("AngNotizErledigtAm");
            builder.Property(t => t.KontaktID).HasColumnType("Char").HasMaxLength(14);

            // Navigations
            builder.HasOne(q => q.Mitarbeiter).WithMany()
                .HasForeignKey(q => q.MitArbID);

            // NotizenGruppen and Kontakte use WithMany() with no argument, so the parent types
            // expose no collection of notes.
            builder.HasOne(q => q.NotizenGruppen).WithMany()
                .HasForeignKey(q => q.Ntzgrpid);

            builder.HasOne(q => q.Kontakte).WithMany()
                .HasForeignKey(q => q.KontaktID);
        }
    }
}
