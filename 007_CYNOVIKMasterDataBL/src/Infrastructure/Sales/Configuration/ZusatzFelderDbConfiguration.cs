/*
 * Maps the ZusatzFelderDb entity onto the ZUSATZFELDER table for EF Core. When the model is built,
 * Configure receives the entity's builder and sets up, in order, the table, the key, each column's
 * type, length and name, and then links to other entities through foreign keys. A row holds typed
 * value slots: text, number, date and flag, each in a base column plus ten numbered extras. It
 * also holds many 14-character ID columns, and only some of them get a navigation relationship. On
 * insert the key is filled by RadixNewIdValueGenerator, and UpdateCnt protects updates against
 * concurrent changes.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    using JalraRo.Core.BL.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    /// <summary>
    /// Konfiguration der EntityFramework - ZusatzFelder - "Basis-Tabelle"
    /// </summary>
    public class ZusatzFelderDbConfiguration : IEntityTypeConfiguration<ZusatzFelderDb>
    {

        /// <summary>
        /// Konfiguration der EntityFramework - "Basis-Tabelle"
        /// </summary>
        /// <param name="builder">Entity builder.</param>
        public void Configure(EntityTypeBuilder<ZusatzFelderDb> builder)
        {
            // Tabelle
            builder.ToTable("ZUSATZFELDER");

            // Primärschlüssel
            builder.HasKey(q => new { q.ID });

            // Spalten - Eigenschaften
            builder.Property(q => q.ID).HasColumnType("Char").HasColumnName("ZusFeldID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // ZusFeldDefID has no HasColumnName, so by EF convention its column is named after the
            // property. The same holds for every ID below that lacks HasColumnName, so renaming
            // such a property also renames the column EF expects. Char with length 14 matches the
            // ZusFeldID key column.
            builder.Property(q => q.ZusFeldDefID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID is the only ID here limited to 3 characters instead of 14, so values longer
            // than three characters exceed the declared maximum.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // KunID is the foreign key of the Kunden relationship configured further down. LiefID
            // on the next line has no HasOne entry and stays a plain value without navigation.
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            // Position, Zahl, Datum and Logisch get no explicit column type, so the provider
            // derives the store type from each property's CLR type. Only the column names are
            // fixed here, each with the ZusFeld prefix.
            builder.Property(q => q.Position).HasColumnName("ZusFeldPosition");
            // Zeichen is the base text slot, up to 4000 characters. The Varchar2, Char and Clob
            // type names used throughout tie this mapping to an Oracle-style database.
            builder.Property(q => q.Zeichen).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichen").HasMaxLength(4000);
            builder.Property(q => q.Zahl).HasColumnName("ZusFeldZahl");
            builder.Property(q => q.Datum).HasColumnName("ZusFeldDatum");
            builder.Property(q => q.Logisch).HasColumnName("ZusFeldLogisch");
            // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of
            // every UPDATE and DELETE EF issues for this entity. If no row matches, SaveChanges
            // throws DbUpdateConcurrencyException. Only the check is set up here; the mapping
            // gives UpdateCnt no generated value.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // The user columns use the same Char(14) format as the ID columns.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DokID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KmpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RscID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            // Snid keeps its lowercase spelling as both property name and column name. It is the
            // key of the Seriennummern relationship.
            builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LgID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LGBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LgbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WdbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtKalkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AnlID).HasColumnType("Char").HasMaxLength(14);
            // FKID is one of the few ID properties with its own ZusFeld column name. No
            // relationship is configured for it below, so EF treats it as an ordinary column.
            builder.Property(q => q.FKID).HasColumnType("Char").HasColumnName("ZusFeldFKID").HasMaxLength(14);
            // The numbered extra slots follow one rule: property XZusN maps to column
            // ZusFeldXZusN. Numbers 1 and 2 appear here and 3 to 10 further down. Adding a slot
            // needs both the property on ZusatzFelderDb and a matching line here.
            builder.Property(q => q.ZeichenZus1).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus1").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus2).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus2").HasMaxLength(4000);
            // Number, date and flag extras repeat the pattern of their base slots: an explicit
            // column name and a store type left to the provider.
            builder.Property(q => q.ZahlZus1).HasColumnName("ZusFeldZahlZus1");
            builder.Property(q => q.ZahlZus2).HasColumnName("ZusFeldZahlZus2");
            builder.Property(q => q.DatumZus1).HasColumnName("ZusFeldDatumZus1");
            builder.Property(q => q.DatumZus2).HasColumnName("ZusFeldDatumZus2");
            builder.Property(q => q.LogischZus1).HasColumnName("ZusFeldLogischZus1");
            builder.Property(q => q.LogischZus2).HasColumnName("ZusFeldLogischZus2");
            // ZeichenGross is mapped to Clob with no maximum length, which makes it the one text
            // slot not capped at 4000 characters.
            builder.Property(q => q.ZeichenGross).HasColumnType("Clob").HasColumnName("ZusFeldZeichenGross");
            // From here on, the ID columns mix keys that have a relationship below (KontoID,
            // KoeID, AngBewID and others) with keys that have none (QkID, BuchungID, StuID and
            // others). Only the former can be loaded through a navigation.
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.QkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchungID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AngBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KassBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RAufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RBestID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KmpAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BnkKtoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersmittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArbschrittID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            // TemreportdatKode is the only non-ID text column in this block, a Varchar2 code of up
            // to 30 characters rather than a Char(14) key.
            builder.Property(q => q.TemreportdatKode).HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrKunPrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PspVersID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MaSpBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EkTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AbschlagzID).HasColumnType("Char").HasMaxLength(14);
            // Text extras 3 to 10, each Varchar2 with the same 4000-character cap as Zeichen.
            builder.Property(q => q.ZeichenZus3).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus3").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus4).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus4").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus5).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus5").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus6).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus6").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus7).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus7").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus8).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus8").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus9).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus9").HasMaxLength(4000);
            builder.Property(q => q.ZeichenZus10).HasColumnType("Varchar2").HasColumnName("ZusFeldZeichenZus10").HasMaxLength(4000);
            // Number extras 3 to 10, named like ZahlZus1 and ZahlZus2.
            builder.Property(q => q.ZahlZus3).HasColumnName("ZusFeldZahlZus3");
            builder.Property(q => q.ZahlZus4).HasColumnName("ZusFeldZahlZus4");
            builder.Property(q => q.ZahlZus5).HasColumnName("ZusFeldZahlZus5");
            builder.Property(q => q.ZahlZus6).HasColumnName("ZusFeldZahlZus6");
            builder.Property(q => q.ZahlZus7).HasColumnName("ZusFeldZahlZus7");
            builder.Property(q => q.ZahlZus8).HasColumnName("ZusFeldZahlZus8");
            builder.Property(q => q.ZahlZus9).HasColumnName("ZusFeldZahlZus9");
            builder.Property(q => q.ZahlZus10).HasColumnName("ZusFeldZahlZus10");
            // Date extras 3 to 10, named like DatumZus1 and DatumZus2.
            builder.Property(q => q.DatumZus3).HasColumnName("ZusFeldDatumZus3");
            builder.Property(q => q.DatumZus4).HasColumnName("ZusFeldDatumZus4");
            builder.Property(q => q.DatumZus5).HasColumnName("ZusFeldDatumZus5");
            builder.Property(q => q.DatumZus6).HasColumnName("ZusFeldDatumZus6");
            builder.Property(q => q.DatumZus7).HasColumnName("ZusFeldDatumZus7");
            builder.Property(q => q.DatumZus8).HasColumnName("ZusFeldDatumZus8");
            builder.Property(q => q.DatumZus9).HasColumnName("ZusFeldDatumZus9");
            builder.Property(q => q.DatumZus10).HasColumnName("ZusFeldDatumZus10");
            // Flag extras 3 to 10, named like LogischZus1 and LogischZus2.
            builder.Property(q => q.LogischZus3).HasColumnName("ZusFeldLogischZus3");
            builder.Property(q => q.LogischZus4).HasColumnName("ZusFeldLogischZus4");
            builder.Property(q => q.LogischZus5).HasColumnName("ZusFeldLogischZus5");
            builder.Property(q => q.LogischZus6).HasColumnName("ZusFeldLogischZus6");
            builder.Property(q => q.LogischZus7).HasColumnName("ZusFeldLogischZus7");
            builder.Property(q => q.LogischZus8).HasColumnName("ZusFeldLogischZus8");
            builder.Property(q => q.LogischZus9).HasColumnName("ZusFeldLogischZus9");
            builder.Property(q => q.LogischZus10).HasColumnName("ZusFeldLogischZus10");
            builder.Property(q => q.KlaDefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AnfBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKRecBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKChnID).HasColumnType("Char").HasMaxLength(14);
            // Vpkid and, further down, Fakschabid are the foreign keys of the navigations whose
            // names carry the same suffix.
            builder.Property(q => q.Vpkid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TourID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Smfakartid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Fakschabid).HasColumnType("Char").HasMaxLength(14);
            // DokZustandID is the key of the DokumenteZustaende relationship. SMZustandID on the
            // next line has no relationship.
            builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.OutTID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AngStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKLfsStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKRecStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KassStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMerkWertID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.JobID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PrjArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerID).HasColumnType("Char").HasMaxLength(14);
            // MassID closes the column list and is the key of the Masseinheiten relationship, the
            // last one configured below.
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);

            // Fremdschlüsselbeziehungen
            builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
            // Each relationship is one-to-many: many ZusatzFelder rows point to one principal row.
            // WithMany() is called without a collection, so the principal type gets no back
            // navigation. The foreign key targets the principal's primary key, because no
            // HasPrincipalKey is given.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // DokID doubles as column and foreign key, so setting Dokumente on a tracked entity
            // makes EF write that document's key into DokID.
            builder.HasOne(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);
            builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
            builder.HasOne(q => q.KundenZusatzAdressen).WithMany().HasForeignKey(q => q.KzusAdrID);
            builder.HasOne(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
            // The foreign key property is named Snid, matching its lowercase column mapping above.
            builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
            builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
            // The movement relationships for quotes, orders, delivery notes and invoices each use
            // their own ID column, so one row can point to several of them at once.
            builder.HasOne(q => q.AngeboteBewegungen).WithMany().HasForeignKey(q => q.AngBewID);
            builder.HasOne(q => q.AuftraegeBewegungen).WithMany().HasForeignKey(q => q.AufBewID);
            builder.HasOne(q => q.VKLieferscheineBewegungen).WithMany().HasForeignKey(q => q.VKLfsBewID);
            builder.HasOne(q => q.VKRechnungenBewegungen).WithMany().HasForeignKey(q => q.VKRecBewID);
            builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
            builder.HasOne(q => q.Zahlungsarten).WithMany().HasForeignKey(q => q.ZartID);
            builder.HasOne(q => q.VKTransportgruende).WithMany().HasForeignKey(q => q.VKTransportID);
            builder.HasOne(q => q.Register).WithMany().HasForeignKey(q => q.RegID);
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            // Navigations with a property suffix, such as Verpackungen_Vpkid, are wired to that
            // exact foreign key. Renaming either side means changing this line too.
            builder.HasOne(q => q.Verpackungen_Vpkid).WithMany().HasForeignKey(q => q.Vpkid);
            builder.HasOne(q => q.FakturierSchablonen_Fakschabid).WithMany().HasForeignKey(q => q.Fakschabid);
            builder.HasOne(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
            // The parts-list relationships mirror the movement relationships above and use the
            // ...StuID columns. KassStuID has no relationship.
            builder.HasOne(q => q.AngeboteStuecklisten).WithMany().HasForeignKey(q => q.AngStuID);
            builder.HasOne(q => q.AuftraegeStuecklisten).WithMany().HasForeignKey(q => q.AufStuID);
            builder.HasOne(q => q.VKLieferscheineStuecklisten).WithMany().HasForeignKey(q => q.VKLfsStuID);
            // Any ID column from the list above that is not named in a HasForeignKey call remains
            // a plain value; adding a navigation for it needs a new line here.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        }
    }
}
