/*
 * Maps the MitarbeiterZeitenDb entity onto the MITARBEITERZEITEN table for Entity Framework Core's
 * model building. Configure sets the primary key and its value generator, renames many properties
 * to columns with a MitArbZeit prefix, and fixes Char and Varchar2 column types and lengths for
 * identifier and text columns. It marks UpdateCnt as the concurrency token and wires seven
 * many-to-one relations, one of them back to this same table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Implements IEntityTypeConfiguration, so EF Core calls Configure once while it builds the model,
/// not per query or per entity instance.
/// </summary>
public class MitarbeiterZeitenDbConfiguration : IEntityTypeConfiguration<MitarbeiterZeitenDb>
{
    public void Configure(EntityTypeBuilder<MitarbeiterZeitenDb> builder)
    {
        // Without this call EF Core would derive the table name from the context's DbSet or the
        // class name instead of MITARBEITERZEITEN.
        builder.ToTable("MITARBEITERZEITEN");
        builder.HasKey(q => q.ID);
        // The key column is MitArbZeitID, stored as Char(14). EF Core runs
        // RadixNewIdValueGenerator when an entity is added while its ID still holds the CLR
        // default. An ID that is already set is kept as given.
        builder.Property(q => q.ID).HasColumnName("MitArbZeitID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // Properties with no HasColumnName, like this one, keep their property name as the column
        // name. FirmaID is the only identifier sized to 3 characters; the other identifiers here
        // use 14.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        // Datum, Dauer and Menge keep only a column rename, so their column types come from the
        // CLR property types and the provider's defaults.
        builder.Property(q => q.Datum).HasColumnName("MitArbZeitDatum");
        builder.Property(q => q.Dauer).HasColumnName("MitArbZeitDauer");
        builder.Property(q => q.Menge).HasColumnName("MitArbZeitMenge");
        builder.Property(q => q.ArbSchID).HasColumnType("Char").HasMaxLength(14);
        // Varchar2 is the Oracle type name, so this mapping assumes an Oracle provider. The remark
        // column is limited to 500 characters, the same size as the ten StrOption columns further
        // down.
        builder.Property(q => q.Bemerkung).HasColumnName("MitArbZeitBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // As a concurrency token, EF Core adds the original UpdateCnt value to the WHERE clause of
        // each UPDATE and DELETE. If no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. This mapping does not change the value itself.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.StartZeit).HasColumnName("MitArbZeitStartZeit");
        builder.Property(q => q.EndeZeit).HasColumnName("MitArbZeitEndeZeit");
        builder.Property(q => q.MitArbZeitVgID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.RscRepID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisHW).HasColumnName("MitArbZeitPreisHW");
        builder.Property(q => q.RscID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
        // TerminalStart and TerminalStop are the shortest text columns here, each sized to 20
        // characters.
        builder.Property(q => q.TerminalStart).HasColumnName("MitArbZeitTerminalStart").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.TerminalStop).HasColumnName("MitArbZeitTerminalStop").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.RscRepNummer).HasColumnName("MitArbZeitRscRepNummer");
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Fakturieren).HasColumnName("MitarbZeitFakturieren");
        // Four families of ten generic columns follow: Option, NumOption, StrOption and
        // DatumOption. Only the StrOption columns get an explicit type and length. The others are
        // mapped by name alone.
        builder.Property(q => q.Option1).HasColumnName("MitArbZeitOption1");
        builder.Property(q => q.Option2).HasColumnName("MitArbZeitOption2");
        builder.Property(q => q.Option3).HasColumnName("MitArbZeitOption3");
        builder.Property(q => q.Option4).HasColumnName("MitArbZeitOption4");
        builder.Property(q => q.Option5).HasColumnName("MitArbZeitOption5");
        builder.Property(q => q.Option6).HasColumnName("MitArbZeitOption6");
        builder.Property(q => q.Option7).HasColumnName("MitArbZeitOption7");
        builder.Property(q => q.Option8).HasColumnName("MitArbZeitOption8");
        builder.Property(q => q.Option9).HasColumnName("MitArbZeitOption9");
        builder.Property(q => q.Option10).HasColumnName("MitArbZeitOption10");
        builder.Property(q => q.NumOption1).HasColumnName("MitArbZeitNumOption1");
        builder.Property(q => q.NumOption2).HasColumnName("MitArbZeitNumOption2");
        builder.Property(q => q.NumOption3).HasColumnName("MitArbZeitNumOption3");
        builder.Property(q => q.NumOption4).HasColumnName("MitArbZeitNumOption4");
        builder.Property(q => q.NumOption5).HasColumnName("MitArbZeitNumOption5");
        builder.Property(q => q.NumOption6).HasColumnName("MitArbZeitNumOption6");
        builder.Property(q => q.NumOption7).HasColumnName("MitArbZeitNumOption7");
        builder.Property(q => q.NumOption8).HasColumnName("MitArbZeitNumOption8");
        builder.Property(q => q.NumOption9).HasColumnName("MitArbZeitNumOption9");
        builder.Property(q => q.NumOption10).HasColumnName("MitArbZeitNumOption10");
        builder.Property(q => q.StrOption1).HasColumnName("MitArbZeitStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption2).HasColumnName("MitArbZeitStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption3).HasColumnName("MitArbZeitStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption4).HasColumnName("MitArbZeitStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption5).HasColumnName("MitArbZeitStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption6).HasColumnName("MitArbZeitStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption7).HasColumnName("MitArbZeitStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption8).HasColumnName("MitArbZeitStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption9).HasColumnName("MitArbZeitStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption10).HasColumnName("MitArbZeitStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.DatumOption1).HasColumnName("MitArbZeitDatumOption1");
        builder.Property(q => q.DatumOption2).HasColumnName("MitArbZeitDatumOption2");
        builder.Property(q => q.DatumOption3).HasColumnName("MitArbZeitDatumOption3");
        builder.Property(q => q.DatumOption4).HasColumnName("MitArbZeitDatumOption4");
        builder.Property(q => q.DatumOption5).HasColumnName("MitArbZeitDatumOption5");
        builder.Property(q => q.DatumOption6).HasColumnName("MitArbZeitDatumOption6");
        builder.Property(q => q.DatumOption7).HasColumnName("MitArbZeitDatumOption7");
        builder.Property(q => q.DatumOption8).HasColumnName("MitArbZeitDatumOption8");
        builder.Property(q => q.DatumOption9).HasColumnName("MitArbZeitDatumOption9");
        builder.Property(q => q.DatumOption10).HasColumnName("MitArbZeitDatumOption10");
        // The four coordinate properties only receive column names. Their numeric type and
        // precision come from the entity's property types.
        builder.Property(q => q.StartLongitude).HasColumnName("MitArbZeitStartLongitude");
        builder.Property(q => q.StopLonitude).HasColumnName("MitArbZeitStopLonitude");
        builder.Property(q => q.StartLatitude).HasColumnName("MitArbZeitStartLatitude");
        builder.Property(q => q.StopLatitude).HasColumnName("MitArbZeitStopLatitude");
        // MitArbZeitIDMaster holds the ID of another row in this same table and uses the same
        // Char(14) shape as the key. The relation that uses it is declared last.
        builder.Property(q => q.MitArbZeitIDMaster).HasColumnType("Char").HasMaxLength(14);
        // Each HasOne/WithMany() pair declares a many-to-one relation that has no collection
        // navigation on the other entity. The foreign key is the Char(14) property configured
        // above, so its type matches the 14-character keys it points to.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne<MitarbeiterZeitenVorgaengeDb>(q => q.MitarbeiterZeitenVorgaenge).WithMany().HasForeignKey(q => q.MitArbZeitVgID);
        builder.HasOne<ProjekteDb>(q => q.Projekte).WithMany().HasForeignKey(q => q.PrjID);
        builder.HasOne<KontenDb>(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne<KostenartenDb>(q => q.Kostenarten).WithMany().HasForeignKey(q => q.KoaID);
        builder.HasOne<KostenebenenDb>(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
        // This relation references the same entity type, so one time entry can point to a master
        // entry in MITARBEITERZEITEN. Because WithMany() has no navigation, a master entry does
        // not list the entries that point to it.
        builder.HasOne<MitarbeiterZeitenDb>(q => q.MitarbeiterZeiten_MitArbZeitIDMaster).WithMany().HasForeignKey(q => q.MitArbZeitIDMaster);
    }
}
