/*
 * Maps the KolloNummernDb entity onto the KOLLONUMMERN table for Entity Framework Core, using
 * Oracle store types (Char and Varchar2). EF Core calls Configure once while it builds the model
 * for a context that applies this configuration. The method sets the key and how new keys are
 * generated, names the columns that do not match their property names, fixes types and lengths,
 * and marks the concurrency token. It ends by wiring six reference navigations to serial-number,
 * depot and storage-place entities through the foreign-key properties declared earlier.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets a context pick this mapping up through
    /// ApplyConfiguration or an assembly scan, instead of through attributes on the entity.
    /// </summary>
    public class KolloNummernDbConfiguration : IEntityTypeConfiguration<KolloNummernDb>
    {
        /// <summary>
        /// The calls only record metadata on the builder, so their order does not change the
        /// resulting model; only the final settings per property count.
        /// </summary>
        public void Configure(EntityTypeBuilder<KolloNummernDb> builder)
        {
            // Without this call EF would name the table after the DbSet or entity type, so the
            // explicit upper-case name ties the entity to the existing table.
            builder.ToTable("KOLLONUMMERN");          

            // ID is the only key; EF uses it for identity tracking, so two tracked instances with
            // the same ID in one context cause an error.
            builder.HasKey(q => q.ID);

            // The property ID lives in the column KolloNrID as a 14-character fixed-length string.
            // When an entity is added with no key set, EF asks RadixNewIdValueGenerator for the
            // value, so callers do not need to assign one before SaveChanges.
            builder.Property(q => q.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("KolloNrID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // Oracle CHAR columns are blank-padded to their full length, so a value shorter than
            // the declared size reads back with trailing spaces; for example a 2-character value
            // in this 3-character column returns with one trailing blank.
            builder.Property(q => q.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Varchar2 stores strings without padding; 30 is the largest length this mapping
            // declares for the package number.
            builder.Property(q => q.KolloNr)
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            // Like most ID references below, this uses the same Char(14) shape as the table's own
            // key, so values from related keys fit without truncation.
            builder.Property(q => q.VKLfsID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VKLfsBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VKRecID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VKRecBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.KassID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.KassBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Snid is also the foreign key of the Seriennummern navigation set up at the end of
            // Configure; changing its type or length here must stay compatible with the referenced
            // key.
            builder.Property(q => q.Snid)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Only the column name is set; the store type comes from the provider's default
            // mapping for the property's CLR type.
            builder.Property(q => q.Menge)
                .HasColumnName("KolloNrMenge");

            builder.Property(q => q.MitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.DatumZeit)
                .HasColumnName("KolloNrDatumZeit");

            builder.Property(q => q.EingabeTyp)
                .HasColumnName("KolloNrEingabeTyp");

            // Column name, type and length are all given, because the column carries the KolloNr
            // prefix and needs a Varchar2 store type.
            builder.Property(q => q.SammelEtikette)
                .HasColumnName("KolloNrSammelEtikette")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            // EF adds the original UpdateCnt value to the WHERE clause of every UPDATE and DELETE
            // for this entity. If no row matches, because another writer changed the count,
            // SaveChanges throws DbUpdateConcurrencyException. The check only catches conflicting
            // writes if the stored value differs after each save.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            // The audit user columns use the same Char(14) width as the other IDs, so the same
            // blank-padding applies when they are read back.
            builder.Property(q => q.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Gedruckt)
                .HasColumnName("KolloNrGedruckt");

            builder.Property(q => q.VKLfsStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VKRecStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.KassStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.ArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.StplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Eingangsdatum)
                .HasColumnName("KolloNrEingangsdatum");

            // VaterSNID is the foreign key of the Seriennummern_VaterSNID navigation below.
            builder.Property(q => q.VaterSNID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.AufID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.AufBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.AufStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Laenge)
                .HasColumnName("KolloNrLaenge");

            builder.Property(q => q.Breite)
                .HasColumnName("KolloNrBreite");

            builder.Property(q => q.Hoehe)
                .HasColumnName("KolloNrHoehe");

            builder.Property(q => q.Gewicht)
                .HasColumnName("KolloNrGewicht");

            builder.Property(q => q.Abruf)
                .HasColumnName("KolloNrAbruf");

            // The free-text remark allows up to 500 characters, the largest width in this mapping,
            // which it shares with BeschreibungVpk and the StrOption columns.
            builder.Property(q => q.Bemerkung)
                .HasColumnName("KolloNrBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.PalettenID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Innenverpackung)
                .HasColumnName("KolloNrInnenverpackung")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            builder.Property(q => q.VpkID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Volumen)
                .HasColumnName("KolloNrVolumen");

            builder.Property(q => q.TaraGewicht)
                .HasColumnName("KolloNrTaraGewicht");

            builder.Property(q => q.Verladedatum)
                .HasColumnName("KolloNrVerladedatum");

            builder.Property(q => q.VerladeZeit)
                .HasColumnName("KolloNrVerladeZeit");

            builder.Property(q => q.KolloNrVerladeUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.InnenVpkGedruckt)
                .HasColumnName("KolloNrInnenVpkGedruckt");

            builder.Property(q => q.BeschreibungVpk)
                .HasColumnName("KolloNrBeschreibungVpk")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.Preis)
                .HasColumnName("KolloNrPreis");

            builder.Property(q => q.MitarbIDInnenVpk)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.MitarbIDAussenVpk)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // SNIDPackmittel and SnIDUnterverpackung, mapped further down, are both foreign keys
            // to SeriennummernDb in the relationships at the end.
            builder.Property(q => q.SNIDPackmittel)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.GebTypID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PackStIDTypPalette)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PalettenLGID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PalettenArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PalettendeckelLGID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PalettendeckelArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LadungstraegerLGID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LadungstraegerArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LadungstraegerDeckelLGID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LadungstraegerDeckelArtidc)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.BlisterLGID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.BlisterArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PackStIDTyp)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.SnIDUnterverpackung)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The ten date options are listed 1, 10, 2, …, 9; the order has no effect, because
            // each call maps exactly one named property.
            builder.Property(q => q.DatumOption1)
                .HasColumnName("KolloNrDatumOption1");

            builder.Property(q => q.DatumOption10)
                .HasColumnName("KolloNrDatumOption10");

            builder.Property(q => q.DatumOption2)
                .HasColumnName("KolloNrDatumOption2");

            builder.Property(q => q.DatumOption3)
                .HasColumnName("KolloNrDatumOption3");

            builder.Property(q => q.DatumOption4)
                .HasColumnName("KolloNrDatumOption4");

            builder.Property(q => q.DatumOption5)
                .HasColumnName("KolloNrDatumOption5");

            builder.Property(q => q.DatumOption6)
                .HasColumnName("KolloNrDatumOption6");

            builder.Property(q => q.DatumOption7)
                .HasColumnName("KolloNrDatumOption7");

            builder.Property(q => q.DatumOption8)
                .HasColumnName("KolloNrDatumOption8");

            builder.Property(q => q.DatumOption9)
                .HasColumnName("KolloNrDatumOption9");

            // The numeric options follow the same pattern: only the prefixed column name is set,
            // and the numeric store type comes from the CLR type.
            builder.Property(q => q.NumOption1)
                .HasColumnName("KolloNrNumOption1");

            builder.Property(q => q.NumOption10)
                .HasColumnName("KolloNrNumOption10");

            builder.Property(q => q.NumOption2)
                .HasColumnName("KolloNrNumOption2");

            builder.Property(q => q.NumOption3)
                .HasColumnName("KolloNrNumOption3");

            builder.Property(q => q.NumOption4)
                .HasColumnName("KolloNrNumOption4");

            builder.Property(q => q.NumOption5)
                .HasColumnName("KolloNrNumOption5");

            builder.Property(q => q.NumOption6)
                .HasColumnName("KolloNrNumOption6");

            builder.Property(q => q.NumOption7)
                .HasColumnName("KolloNrNumOption7");

            builder.Property(q => q.NumOption8)
                .HasColumnName("KolloNrNumOption8");

            builder.Property(q => q.NumOption9)
                .HasColumnName("KolloNrNumOption9");

            // Option8 to Option10 come before Option1 to Option7; the split placement changes
            // nothing in the model.
            builder.Property(q => q.Option10)
                .HasColumnName("KolloNrOption10");

            builder.Property(q => q.Option8)
                .HasColumnName("KolloNrOption8");

            builder.Property(q => q.Option9)
                .HasColumnName("KolloNrOption9");

            // Each string option repeats the Varchar2(500) shape, so all ten free-text slots hold
            // values of the same length.
            builder.Property(q => q.StrOption1)
                .HasColumnName("KolloNrStrOption1")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption10)
                .HasColumnName("KolloNrStrOption10")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption2)
                .HasColumnName("KolloNrStrOption2")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption3)
                .HasColumnName("KolloNrStrOption3")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption4)
                .HasColumnName("KolloNrStrOption4")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption5)
                .HasColumnName("KolloNrStrOption5")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption6)
                .HasColumnName("KolloNrStrOption6")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption7)
                .HasColumnName("KolloNrStrOption7")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption8)
                .HasColumnName("KolloNrStrOption8")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.StrOption9)
                .HasColumnName("KolloNrStrOption9")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            builder.Property(q => q.Option1)
                .HasColumnName("KolloNrOption1");

            builder.Property(q => q.Option2)
                .HasColumnName("KolloNrOption2");

            builder.Property(q => q.Option3)
                .HasColumnName("KolloNrOption3");

            builder.Property(q => q.Option4)
                .HasColumnName("KolloNrOption4");

            builder.Property(q => q.Option5)
                .HasColumnName("KolloNrOption5");

            builder.Property(q => q.Option6)
                .HasColumnName("KolloNrOption6");

            builder.Property(q => q.Option7)
                .HasColumnName("KolloNrOption7");

            // The name is used exactly as written, including the lower-case n, which differs from
            // the KolloNr prefix of the other columns.
            builder.Property(q => q.Status)
                .HasColumnName("KollonrStatus");

            // WithMany() with no argument sets up a one-to-many relationship whose inverse has no
            // collection navigation, so SeriennummernDb needs no property pointing back at
            // packages.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern)
                .WithMany()
                .HasForeignKey(q => q.Snid);

            // DepotID links each package to at most one depot; EF can load it with Include(q =>
            // q.Depots).
            builder.HasOne<DepotsDb>(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);

            // StplID works the same way for the storage place; the navigation stays null until it
            // is loaded or the entity is attached with it.
            builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze)
                .WithMany()
                .HasForeignKey(q => q.StplID);

            // SeriennummernDb is the target of four relationships in all. Each one needs its own
            // navigation and foreign key, because EF cannot tell apart several relationships
            // between the same two types without them.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern_VaterSNID)
                .WithMany()
                .HasForeignKey(q => q.VaterSNID);

            // For this relationship and the next one, the foreign keys are the Char(14) columns
            // mapped earlier, so the key values must match the referenced keys exactly, including
            // any blank padding.
            builder.HasOne<SeriennummernDb>(q => q.Seriennummern_SNIDPackmittel)
                .WithMany()
                .HasForeignKey(q => q.SNIDPackmittel);

            builder.HasOne<SeriennummernDb>(q => q.Seriennummern_SnIDUnterverpackung)
                .WithMany()
                .HasForeignKey(q => q.SnIDUnterverpackung);
        }
    }
}
