/*
 * Maps the MitarbeiterZeitenDb entity onto the MITARBEITERZEITEN table for Entity Framework Core.
 * Configure sets the table, the primary key, column names, types and lengths, a concurrency token
 * and three relationships. Properties given no explicit column name keep EF Core's default, which
 * is the property name. For example, Datum maps to MitArbZeitDatum, while FirmaID maps to a column
 * named FirmaID. Nothing in the class holds state, so the same model results each time the
 * configuration is applied.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

/// <summary>
/// EF Core uses this only if it is registered with the model builder. It then runs it while the
/// model is being built, not on each query.
/// </summary>
public class MitarbeiterZeitenDbConfiguration : IEntityTypeConfiguration<MitarbeiterZeitenDb>
{
    public void Configure(EntityTypeBuilder<MitarbeiterZeitenDb> builder)
    {
        // The table name is given explicitly, so renaming the entity class or the DbSet does not
        // change the mapped table.
        builder.ToTable("MITARBEITERZEITEN");
        // ID is the only key, so the row identity is the single MitArbZeitID column.
        builder.HasKey(q => q.ID);
        // For an added entity whose ID is still unset (null), EF Core asks
        // RadixNewIdValueGenerator for the key before insert. The 14-character Char width matches
        // the other ID columns in this mapping.
        builder.Property(q => q.ID).HasColumnName("MitArbZeitID")
            .HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is 3 characters wide, unlike the 14-character reference columns around it.
        // Values longer than 3 will not fit the column.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        // Columns named with the MitArbZeit prefix need explicit mapping because the property
        // names drop that prefix.
        builder.Property(q => q.Datum).HasColumnName("MitArbZeitDatum");
        builder.Property(q => q.Dauer).HasColumnName("MitArbZeitDauer");
        builder.Property(q => q.Menge).HasColumnName("MitArbZeitMenge");
        builder.Property(q => q.ArbSchID).HasColumnType("Char").HasMaxLength(14);
        // Varchar2 with length 500 is passed to the provider as the column type. Bemerkung is
        // variable-length, unlike the fixed-width Char ID columns.
        builder.Property(q => q.Bemerkung).HasColumnName("MitArbZeitBemerkung")
            .HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // EF Core adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE.
        // If no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing here changes
        // the counter itself.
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
        // TerminalStart and TerminalStop are limited to 20 characters, much shorter than the
        // 500-character text columns.
        builder.Property(q => q.TerminalStart).HasColumnName("MitArbZeitTerminalStart")
            .HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.TerminalStop).HasColumnName("MitArbZeitTerminalStop")
            .HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.RscRepNummer).HasColumnName("MitArbZeitRscRepNummer");
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
        // This column name uses the prefix spelled MitarbZeit, with a lowercase b, and is mapped
        // exactly as written.
        builder.Property(q => q.Fakturieren).HasColumnName("MitarbZeitFakturieren");
        // The ten Option, NumOption, StrOption and DatumOption groups each map OptionN to
        // MitArbZeitOptionN. Only the StrOption group also sets a type and a length.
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
        // Each StrOption column is Varchar2 with at most 500 characters, the same as Bemerkung.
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
        builder.Property(q => q.StartLongitude).HasColumnName("MitArbZeitStartLongitude");
        // The property StopLonitude and its column MitArbZeitStopLonitude share the same spelling,
        // so both must change together if either is renamed.
        builder.Property(q => q.StopLonitude).HasColumnName("MitArbZeitStopLonitude");
        builder.Property(q => q.StartLatitude).HasColumnName("MitArbZeitStartLatitude");
        builder.Property(q => q.StopLatitude).HasColumnName("MitArbZeitStopLatitude");
        // MitArbZeitIDMaster holds another row's MitArbZeitID in this same table. It is used as
        // the foreign key of the self-relationship below.
        builder.Property(q => q.MitArbZeitIDMaster).HasColumnType("Char").HasMaxLength(14);

        #region Relationships

        // WithMany() is given no collection, so MitarbeiterDb has no navigation back to its time
        // rows. MitArbID is the foreign key, which replaces EF Core's name-based foreign key
        // discovery.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        // This links to MitarbeiterZeitenVorgaengeDb through MitArbZeitVgID, again with no inverse
        // collection.
        builder.HasOne<MitarbeiterZeitenVorgaengeDb>(q => q.MitarbeiterZeitenVorgaenge).WithMany().HasForeignKey(q => q.MitArbZeitVgID);
        // This self-reference lets a row point to a master row of the same type through
        // MitArbZeitIDMaster. The master row has no navigation listing the rows that point to it.
        builder.HasOne<MitarbeiterZeitenDb>(q => q.MitarbeiterZeiten_MitArbZeitIDMaster).WithMany().HasForeignKey(q => q.MitArbZeitIDMaster);

        #endregion
    }
}
