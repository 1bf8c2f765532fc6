/*
 * Maps the KolloNummernDb entity onto the KOLLONUMMERN table for Entity Framework Core. It sets
 * the table name, the primary key and its generated value, column names, Oracle column types and
 * widths, a concurrency token, and one-way one-to-many relationships to the entities the row
 * refers to. All of this happens in Configure, which EF Core runs while building the model once
 * this configuration is applied. Changes here therefore alter the model and anything derived from
 * it, such as queries and generated schema. Properties that are not renamed keep their property
 * name as the column name by EF Core convention, while most descriptive values get a KolloNr
 * prefix.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Konfiguration für Kollonummern.
    /// </summary>
    public class KolloNummernDbConfiguration : IEntityTypeConfiguration<KolloNummernDb>
    {
        /// <summary>
        /// Entity Konfigurieren.
        /// </summary>
        /// <param name="builder">Entity Builder.</param>
        public void Configure(EntityTypeBuilder<KolloNummernDb> builder)
        {
            // Table
            builder.ToTable("KOLLONUMMERN");

            // Primary Key
            builder.HasKey(q => q.ID);

            // The primary key set just above is stored in a 14-character Char column named
            // KolloNrID. For a newly added entity whose ID is still unset, EF Core asks
            // RadixNewIdValueGenerator for a value before the insert, so callers need not assign
            // one. Because Char is fixed-width, a shorter value is stored blank-padded to 14
            // characters.
            builder.Property(q => q.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("KolloNrID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID is the only Char column with width 3 rather than 14, and no relationship is
            // declared for it in this configuration.
            builder.Property(q => q.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // HasMaxLength only shapes the model and schema. EF Core does not check it on
            // SaveChanges, so a KolloNr of 31 characters passes the mapping and is rejected by the
            // database when the row is written.
            builder.Property(q => q.KolloNr)
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            // This and the following 14-character Char keys hold identifiers of other rows.
            // Whether each one becomes a foreign key is decided by the HasOne calls at the end,
            // which use VKLfsID, VKLfsBewID, VKRecID and VKRecBewID but not KassID or KassBewID.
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

            builder.Property(q => q.Snid)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Menge is renamed to KolloNrMenge but given no column type, so its database type
            // comes from the provider's default for the property's CLR type. The same holds for
            // every other renamed property without HasColumnType.
            builder.Property(q => q.Menge)
                .HasColumnName("KolloNrMenge");

            builder.Property(q => q.MitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // DatumZeit, Eingangsdatum, Verladedatum and VerladeZeit are only renamed; this
            // mapping sets no default value for them.
            builder.Property(q => q.DatumZeit)
                .HasColumnName("KolloNrDatumZeit");

            builder.Property(q => q.EingabeTyp)
                .HasColumnName("KolloNrEingabeTyp");

            builder.Property(q => q.SammelEtikette)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("KolloNrSammelEtikette");

            // As a concurrency token, the UpdateCnt value read with the entity is added to the
            // WHERE clause of each UPDATE and DELETE that EF Core issues for this row. If another
            // writer has changed it in the meantime, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. This mapping neither sets nor increments the value.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            // CreateUser and UpdateUser are plain 14-character columns here. Unlike MitArbID,
            // KolloNrVerladeUser and the two MitarbID packaging fields, they get no relationship
            // to Mitarbeiter.
            builder.Property(q => q.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Gedruckt)
                .HasColumnName("KolloNrGedruckt");

            // VKLfsStuID is tied to VKLieferscheineStuecklisten below, whereas VKRecStuID and
            // KassStuID stay plain columns.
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

            // DepotID and StplID, like PalettenID further down, carry no relationship in this
            // configuration.
            builder.Property(q => q.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.StplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Eingangsdatum)
                .HasColumnName("KolloNrEingangsdatum");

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

            // Laenge, Breite, Hoehe and Gewicht, like Volumen and TaraGewicht further down, map to
            // prefixed columns with provider-default types. The mapping enforces no relation
            // between these values.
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

            // Bemerkung and BeschreibungVpk allow up to 500 characters, while KolloNr,
            // SammelEtikette and Innenverpackung are capped at 30.
            builder.Property(q => q.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrBemerkung");

            builder.Property(q => q.PalettenID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.Innenverpackung)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("KolloNrInnenverpackung");

            // VpkID is the one packaging key linked to Verpackungen below. Innenverpackung,
            // InnenVpkGedruckt and BeschreibungVpk are plain columns.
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

            // KolloNrVerladeUser already carries the prefix, so it keeps its property name as the
            // column name. It is linked to Mitarbeiter below.
            builder.Property(q => q.KolloNrVerladeUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.InnenVpkGedruckt)
                .HasColumnName("KolloNrInnenVpkGedruckt");

            builder.Property(q => q.BeschreibungVpk)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrBeschreibungVpk");

            builder.Property(q => q.Preis)
                .HasColumnName("KolloNrPreis");

            builder.Property(q => q.MitarbIDInnenVpk)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.MitarbIDAussenVpk)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.SNIDPackmittel)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.GebTypID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.PackStIDTypPalette)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // PalettenLGID, PalettendeckelLGID, LadungstraegerLGID, LadungstraegerDeckelLGID and
            // BlisterLGID, like GebTypID, are columns only. Each matching ArtID field gets its own
            // relationship to Artikel below.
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

            // The optional columns come in four groups of ten: Datum, Num, Str and untyped Option1
            // to Option10, each mapped to a KolloNr-prefixed column. The listing order (1, 10, 2,
            // …) has no effect on the model.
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

            builder.Property(q => q.Option10)
                .HasColumnName("KolloNrOption10");

            builder.Property(q => q.Option8)
                .HasColumnName("KolloNrOption8");

            builder.Property(q => q.Option9)
                .HasColumnName("KolloNrOption9");

            // Only the Str options get an explicit Varchar2(500) type; the Datum, Num and untyped
            // options rely on provider defaults.
            builder.Property(q => q.StrOption1)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption1");

            builder.Property(q => q.StrOption10)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption10");

            builder.Property(q => q.StrOption2)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption2");

            builder.Property(q => q.StrOption3)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption3");

            builder.Property(q => q.StrOption4)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption4");

            builder.Property(q => q.StrOption5)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption5");

            builder.Property(q => q.StrOption6)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption6");

            builder.Property(q => q.StrOption7)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption7");

            builder.Property(q => q.StrOption8)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption8");

            builder.Property(q => q.StrOption9)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("KolloNrStrOption9");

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

            builder.Property(q => q.Status)
                .HasColumnName("KollonrStatus");



            // Each HasOne(...).WithMany() without an argument declares a one-to-many link with the
            // navigation on this side only. Many Kollo rows may reference one principal, the
            // principal has no collection pointing back, and the foreign key targets the
            // principal's primary key. Whether a link is required follows from the nullability of
            // the key property, which this mapping leaves to convention.
            builder.HasOne(q => q.VKLieferscheine)
                .WithMany()
                .HasForeignKey(q => q.VKLfsID);

            builder.HasOne(q => q.VKLieferscheineBewegungen)
                .WithMany()
                .HasForeignKey(q => q.VKLfsBewID);

            builder.HasOne(q => q.VKRechnungen)
                .WithMany()
                .HasForeignKey(q => q.VKRecID);

            builder.HasOne(q => q.VKRechnungenBewegungen)
                .WithMany()
                .HasForeignKey(q => q.VKRecBewID);

            // Seriennummern is referenced through four keys: Snid, VaterSNID, SNIDPackmittel and
            // SnIDUnterverpackung. When several navigations target the same type, EF Core cannot
            // tell by convention which key belongs to which navigation, so each call names its
            // foreign key explicitly.
            builder.HasOne(q => q.Seriennummern)
                .WithMany()
                .HasForeignKey(q => q.Snid);

            // Mitarbeiter likewise appears four times, through MitArbID, KolloNrVerladeUser,
            // MitarbIDInnenVpk and MitarbIDAussenVpk.
            builder.HasOne(q => q.Mitarbeiter)
                .WithMany()
                .HasForeignKey(q => q.MitArbID);

            builder.HasOne(q => q.VKLieferscheineStuecklisten)
                .WithMany()
                .HasForeignKey(q => q.VKLfsStuID);

            // Artikel is reached through six keys: ArtID here and, further down, PalettenArtID,
            // PalettendeckelArtID, LadungstraegerArtID, LadungstraegerDeckelArtidc and
            // BlisterArtID.
            builder.HasOne(q => q.Artikel)
                .WithMany()
                .HasForeignKey(q => q.ArtID);

            builder.HasOne(q => q.Seriennummern_VaterSNID)
                .WithMany()
                .HasForeignKey(q => q.VaterSNID);

            // AufID, AufBewID and AufStuID each link to a different entity (Auftraege,
            // AuftraegeBewegungen, AuftraegeStuecklisten). No link ties them to each other, so the
            // model does not require the three to be consistent.
            builder.HasOne(q => q.Auftraege)
                .WithMany()
                .HasForeignKey(q => q.AufID);

            builder.HasOne(q => q.AuftraegeBewegungen)
                .WithMany()
                .HasForeignKey(q => q.AufBewID);

            builder.HasOne(q => q.AuftraegeStuecklisten)
                .WithMany()
                .HasForeignKey(q => q.AufStuID);

            builder.HasOne(q => q.Verpackungen)
                .WithMany()
                .HasForeignKey(q => q.VpkID);

            builder.HasOne(q => q.Mitarbeiter_KolloNrVerladeUser)
                .WithMany()
                .HasForeignKey(q => q.KolloNrVerladeUser);

            builder.HasOne(q => q.Mitarbeiter_MitarbIDInnenVpk)
                .WithMany()
                .HasForeignKey(q => q.MitarbIDInnenVpk);

            builder.HasOne(q => q.Mitarbeiter_MitarbIDAussenVpk)
                .WithMany()
                .HasForeignKey(q => q.MitarbIDAussenVpk);

            builder.HasOne(q => q.Seriennummern_SNIDPackmittel)
                .WithMany()
                .HasForeignKey(q => q.SNIDPackmittel);

            // PackStueckTypen is referenced twice, through PackStIDTypPalette here and PackStIDTyp
            // further down.
            builder.HasOne(q => q.PackStueckTypen_PackStIDTypPalette)
                .WithMany()
                .HasForeignKey(q => q.PackStIDTypPalette);

            builder.HasOne(q => q.Artikel_PalettenArtID)
                .WithMany()
                .HasForeignKey(q => q.PalettenArtID);

            builder.HasOne(q => q.Artikel_PalettendeckelArtID)
                .WithMany()
                .HasForeignKey(q => q.PalettendeckelArtID);

            builder.HasOne(q => q.Artikel_LadungstraegerArtID)
                .WithMany()
                .HasForeignKey(q => q.LadungstraegerArtID);

            builder.HasOne(q => q.Artikel_LadungstraegerDeckelArtidc)
                .WithMany()
                .HasForeignKey(q => q.LadungstraegerDeckelArtidc);

            builder.HasOne(q => q.Artikel_BlisterArtID)
                .WithMany()
                .HasForeignKey(q => q.BlisterArtID);

            builder.HasOne(q => q.PackStueckTypen_PackStIDTyp)
                .WithMany()
                .HasForeignKey(q => q.PackStIDTyp);

            // The last link completes the four Seriennummern relationships. Delete behaviour for
            // all links is left to EF Core's defaults, which depend on whether each foreign key is
            // required.
            builder.HasOne(q => q.Seriennummern_SnIDUnterverpackung)
                .WithMany()
                .HasForeignKey(q => q.SnIDUnterverpackung);
        }
    }
}
