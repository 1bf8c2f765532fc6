/*
 * Maps ZugriffslevelDb onto the ZUGRIFFSLEVEL table for Entity Framework Core. Configure only
 * records metadata when the model is built: the key and its generator, fixed-width Char key
 * columns, a concurrency token, and four families of ten numbered option columns (plain, Num, Str
 * and Datum). It ends with six references whose foreign keys are the Char columns mapped above it.
 * Each row holds these key columns and option slots, and EF reads and writes them under the column
 * names given here. Any rename must also be made in the existing table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class ZugriffslevelDbConfiguration : IEntityTypeConfiguration<ZugriffslevelDb>
{
    public void Configure(EntityTypeBuilder<ZugriffslevelDb> builder)
    {
        builder
            .ToTable("ZUGRIFFSLEVEL");

        builder
            .HasKey(x => x.ID);

        // The key is stored in ZugriffslevelID, up to 14 characters wide. EF fills it from
        // RadixNewIdValueGenerator when an entity is added with ID still null.
        builder
            .Property(x => x.ID)
            .HasValueGenerator<RadixNewIdValueGenerator>()
            .HasColumnType("Char")
            .HasColumnName("ZugriffslevelID")
            .HasMaxLength(14);

        // The company key is 3 characters wide, while every other key column in this mapping is
        // 14.
        builder
            .Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // TeamID, MitarbID, KlaID and KunID are foreign keys for the references at the end of
        // Configure. Their 14-character width matches the key format used above.
        builder
            .Property(x => x.TeamID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.MitarbID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.KlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // UpdateCnt is sent with its original value in the WHERE clause of updates and deletes. If
        // no row matches, SaveChanges fails with DbUpdateConcurrencyException. EF does not change
        // the value itself here.
        builder
            .Property(x => x.UpdateCnt)
            .IsConcurrencyToken();

        builder
            .Property(x => x.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Properties with short names get column names that start with Zugriffslevel. Properties
        // that are not renamed here keep their own names as column names.
        builder
            .Property(x => x.Art)
            .HasColumnName("ZugriffslevelArt");

        // BenID, BenGrpID and LiefID get a width here, but this method declares no relationship
        // for them. They are stored as plain key columns.
        builder
            .Property(x => x.BenID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder
            .Property(x => x.BenGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // KzdgrpID is the foreign key for the KundenZugriffsdatenGruppen_KzdgrpID reference
        // declared near the end.
        builder
            .Property(x => x.KzdgrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Option1 to Option10 only get column names. Their store types come from the property
        // types by EF's default convention.
        builder
            .Property(x => x.Option1)
            .HasColumnName("ZugriffslevelOption1");

        builder
            .Property(x => x.Option2)
            .HasColumnName("ZugriffslevelOption2");

        builder
            .Property(x => x.Option3)
            .HasColumnName("ZugriffslevelOption3");

        builder
            .Property(x => x.Option4)
            .HasColumnName("ZugriffslevelOption4");

        builder
            .Property(x => x.Option5)
            .HasColumnName("ZugriffslevelOption5");

        builder
            .Property(x => x.Option6)
            .HasColumnName("ZugriffslevelOption6");

        builder
            .Property(x => x.Option7)
            .HasColumnName("ZugriffslevelOption7");

        builder
            .Property(x => x.Option8)
            .HasColumnName("ZugriffslevelOption8");

        builder
            .Property(x => x.Option9)
            .HasColumnName("ZugriffslevelOption9");

        builder
            .Property(x => x.Option10)
            .HasColumnName("ZugriffslevelOption10");

        // NumOption1 to NumOption10 follow the same pattern: renamed only, so the type is set by
        // the property.
        builder
            .Property(x => x.NumOption1)
            .HasColumnName("ZugriffslevelNumOption1");

        builder
            .Property(x => x.NumOption2)
            .HasColumnName("ZugriffslevelNumOption2");

        builder
            .Property(x => x.NumOption3)
            .HasColumnName("ZugriffslevelNumOption3");

        builder
            .Property(x => x.NumOption4)
            .HasColumnName("ZugriffslevelNumOption4");

        builder
            .Property(x => x.NumOption5)
            .HasColumnName("ZugriffslevelNumOption5");

        builder
            .Property(x => x.NumOption6)
            .HasColumnName("ZugriffslevelNumOption6");

        builder
            .Property(x => x.NumOption7)
            .HasColumnName("ZugriffslevelNumOption7");

        builder
            .Property(x => x.NumOption8)
            .HasColumnName("ZugriffslevelNumOption8");

        builder
            .Property(x => x.NumOption9)
            .HasColumnName("ZugriffslevelNumOption9");

        builder
            .Property(x => x.NumOption10)
            .HasColumnName("ZugriffslevelNumOption10");

        // StrOption1 to StrOption10 each become a Varchar2 column of up to 500 characters. This
        // keeps the same limit for all ten free-text slots.
        builder
            .Property(x => x.StrOption1)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption1")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption2)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption2")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption3)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption3")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption4)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption4")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption5)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption5")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption6)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption6")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption7)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption7")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption8)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption8")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption9)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption9")
            .HasMaxLength(500);

        builder
            .Property(x => x.StrOption10)
            .HasColumnType("Varchar2")
            .HasColumnName("ZugriffslevelStrOption10")
            .HasMaxLength(500);

        // DatumOption1 to DatumOption10 are renamed only, like the plain and numeric options.
        builder
            .Property(x => x.DatumOption1)
            .HasColumnName("ZugriffslevelDatumOption1");

        builder
            .Property(x => x.DatumOption2)
            .HasColumnName("ZugriffslevelDatumOption2");

        builder
            .Property(x => x.DatumOption3)
            .HasColumnName("ZugriffslevelDatumOption3");

        builder
            .Property(x => x.DatumOption4)
            .HasColumnName("ZugriffslevelDatumOption4");

        builder
            .Property(x => x.DatumOption5)
            .HasColumnName("ZugriffslevelDatumOption5");

        builder
            .Property(x => x.DatumOption6)
            .HasColumnName("ZugriffslevelDatumOption6");

        builder
            .Property(x => x.DatumOption7)
            .HasColumnName("ZugriffslevelDatumOption7");

        builder
            .Property(x => x.DatumOption8)
            .HasColumnName("ZugriffslevelDatumOption8");

        builder
            .Property(x => x.DatumOption9)
            .HasColumnName("ZugriffslevelDatumOption9");

        builder
            .Property(x => x.DatumOption10)
            .HasColumnName("ZugriffslevelDatumOption10");

        builder
            .Property(x => x.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // KlaIDLieferant is a second classification key next to KlaID. Both get their own
        // reference below.
        builder
            .Property(x => x.KlaIDLieferant)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Each HasOne/WithMany pair declares a reference with no collection on the target side.
        // The foreign key is the column named in HasForeignKey.
        builder
            .HasOne(q => q.Teams)
            .WithMany()
            .HasForeignKey(q => q.TeamID);

        builder
            .HasOne(q => q.Mitarbeiter_MitarbID)
            .WithMany()
            .HasForeignKey(q => q.MitarbID);

        builder
            .HasOne(q => q.Klassifizierungen)
            .WithMany()
            .HasForeignKey(q => q.KlaID);

        builder
            .HasOne(q => q.Kunden)
            .WithMany()
            .HasForeignKey(q => q.KunID);

        builder.
            HasOne(q => q.KundenZugriffsdatenGruppen_KzdgrpID)
            .WithMany()
            .HasForeignKey(q => q.KzdgrpID);

        builder
            .HasOne(q => q.Klassifizierungen_KlaIDLieferant)
            .WithMany()
            .HasForeignKey(q => q.KlaIDLieferant);
    }
}
