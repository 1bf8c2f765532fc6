/*
 * Maps the NotizenDb entity onto the NOTIZEN table for Entity Framework Core. It fixes each
 * property's column name, database type and length, and wires three many-to-one references to
 * NotizenGruppenDb, MitarbeiterDb and KontakteDb. EF Core runs Configure once while it builds the
 * model, so a change here affects every query and any schema EF generates. Most columns get a
 * Notiz prefix. Properties left without HasColumnName keep their property name as the column name,
 * by EF convention.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class NotizenDbConfiguration : IEntityTypeConfiguration<NotizenDb>
{
    public void Configure(EntityTypeBuilder<NotizenDb> builder)
    {
        builder.ToTable("NOTIZEN");
        // ID is the single-column primary key; below it is mapped to the NotizID column.
        builder.HasKey(entity => entity.ID);

        // The key is a fixed-width Char(14) column. EF Core calls RadixNewIdValueGenerator to fill
        // it when a new NotizenDb is added while ID still holds its default value, so callers do
        // not need to set it.
        builder.Property(entity => entity.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("NotizID")
            .HasValueGenerator(typeof(RadixNewIdValueGenerator));
        // FirmaID is 3 characters wide and keeps its property name as the column name. The same
        // convention covers FkID, the other ID columns and the audit user fields.
        builder.Property(entity => entity.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
        // FkID is mapped only as a column; no relationship is configured for it in this method.
        builder.Property(entity => entity.FkID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Ntzgrpid keeps its own name as the column name and has the same Char(14) width as the
        // NOTIZENGRUPPEN key. It is the foreign key of the first relationship at the end of this
        // method.
        builder.Property(entity => entity.Ntzgrpid)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.MitArbID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.KontaktID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Datum, Termin, OK and ErledigtAm are given no column type, so the provider derives it
        // from each property's CLR type; only their column names are fixed.
        builder.Property(entity => entity.Datum)
            .HasColumnName("NotizDatum");
        builder.Property(entity => entity.Termin)
            .HasColumnName("NotizTermin");
        builder.Property(entity => entity.OK)
            .HasColumnName("NotizOK");
        builder.Property(entity => entity.Betreff)
            .HasColumnType("Varchar2")
            .HasMaxLength(100)
            .HasColumnName("NotizBetreff");
        // The note body is a Clob, so no HasMaxLength limits it the way Betreff is limited to 100
        // characters.
        builder.Property(entity => entity.Text)
            .HasColumnType("Clob")
            .HasColumnName("NotizText");
        builder.Property(entity => entity.ErledigtAm)
            .HasColumnName("NotizErledigtAm");
        // UpdateCnt is a concurrency token. EF Core puts the value it loaded into the WHERE clause
        // of each UPDATE and DELETE. If no row matches, SaveChanges throws
        // DbUpdateConcurrencyException instead of overwriting a row that has changed since, so
        // saving code must work from the UpdateCnt it loaded.
        builder.Property(entity => entity.UpdateCnt)
            .IsConcurrencyToken();
        // CreateUser and UpdateUser use the same Char(14) width as the ID columns.
        builder.Property(entity => entity.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.Typ)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("NotizTyp");

        // Ten generic Option slots follow. Each gets only a Notiz-prefixed column name, and its
        // database type comes from the CLR property type.
        builder.Property(entity => entity.Option1)
            .HasColumnName("NotizOption1");
        builder.Property(entity => entity.Option2)
            .HasColumnName("NotizOption2");
        builder.Property(entity => entity.Option3)
            .HasColumnName("NotizOption3");
        builder.Property(entity => entity.Option4)
            .HasColumnName("NotizOption4");
        builder.Property(entity => entity.Option5)
            .HasColumnName("NotizOption5");
        builder.Property(entity => entity.Option6)
            .HasColumnName("NotizOption6");
        builder.Property(entity => entity.Option7)
            .HasColumnName("NotizOption7");
        builder.Property(entity => entity.Option8)
            .HasColumnName("NotizOption8");
        builder.Property(entity => entity.Option9)
            .HasColumnName("NotizOption9");
        builder.Property(entity => entity.Option10)
            .HasColumnName("NotizOption10");

        // NumOption1 to NumOption10 likewise map only their column names.
        builder.Property(entity => entity.NumOption1)
            .HasColumnName("NotizNumOption1");
        builder.Property(entity => entity.NumOption2)
            .HasColumnName("NotizNumOption2");
        builder.Property(entity => entity.NumOption3)
            .HasColumnName("NotizNumOption3");
        builder.Property(entity => entity.NumOption4)
            .HasColumnName("NotizNumOption4");
        builder.Property(entity => entity.NumOption5)
            .HasColumnName("NotizNumOption5");
        builder.Property(entity => entity.NumOption6)
            .HasColumnName("NotizNumOption6");
        builder.Property(entity => entity.NumOption7)
            .HasColumnName("NotizNumOption7");
        builder.Property(entity => entity.NumOption8)
            .HasColumnName("NotizNumOption8");
        builder.Property(entity => entity.NumOption9)
            .HasColumnName("NotizNumOption9");
        builder.Property(entity => entity.NumOption10)
            .HasColumnName("NotizNumOption10");

        // The ten StrOption slots are each Varchar2(500). EF Core does not check HasMaxLength when
        // saving, so a longer string reaches the database and is rejected there.
        builder.Property(entity => entity.StrOption1)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption1");
        builder.Property(entity => entity.StrOption2)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption2");
        builder.Property(entity => entity.StrOption3)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption3");
        builder.Property(entity => entity.StrOption4)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption4");
        builder.Property(entity => entity.StrOption5)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption5");
        builder.Property(entity => entity.StrOption6)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption6");
        builder.Property(entity => entity.StrOption7)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption7");
        builder.Property(entity => entity.StrOption8)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption8");
        builder.Property(entity => entity.StrOption9)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption9");
        builder.Property(entity => entity.StrOption10)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NotizStrOption10");

        // DatumOption1 to DatumOption10 complete the four groups of ten optional slots and also
        // map only their column names.
        builder.Property(entity => entity.DatumOption1)
            .HasColumnName("NotizDatumOption1");
        builder.Property(entity => entity.DatumOption2)
            .HasColumnName("NotizDatumOption2");
        builder.Property(entity => entity.DatumOption3)
            .HasColumnName("NotizDatumOption3");
        builder.Property(entity => entity.DatumOption4)
            .HasColumnName("NotizDatumOption4");
        builder.Property(entity => entity.DatumOption5)
            .HasColumnName("NotizDatumOption5");
        builder.Property(entity => entity.DatumOption6)
            .HasColumnName("NotizDatumOption6");
        builder.Property(entity => entity.DatumOption7)
            .HasColumnName("NotizDatumOption7");
        builder.Property(entity => entity.DatumOption8)
            .HasColumnName("NotizDatumOption8");
        builder.Property(entity => entity.DatumOption9)
            .HasColumnName("NotizDatumOption9");
        builder.Property(entity => entity.DatumOption10)
            .HasColumnName("NotizDatumOption10");

        // Each reference is one-way: WithMany() names no collection on the target type.
        // HasForeignKey points EF Core at the existing ID property, so it does not add a shadow
        // key. Whether a note needs a group, employee record or contact follows from whether that
        // foreign-key property is nullable.
        builder.HasOne<NotizenGruppenDb>(q => q.NotizenGruppen).WithMany().HasForeignKey(q => q.Ntzgrpid);
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne<KontakteDb>(q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
    }
}
