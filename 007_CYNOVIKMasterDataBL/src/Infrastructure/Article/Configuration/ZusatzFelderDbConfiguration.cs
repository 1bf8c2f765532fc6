/*
 * Maps the ZusatzFelderDb entity onto the ZUSATZFELDER table for Entity Framework Core. It sets
 * the single-column key and how that key is generated. It sets column names and Oracle column
 * types (Char, Varchar2, Clob) for the ID-like and value properties, and marks the concurrency
 * token. It ends by declaring 13 optional-to-many references to other entities. Configure is
 * called with the entity's builder when this configuration is applied to a model builder. Any
 * entity property not listed here keeps EF Core's convention mapping.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// Stateless configuration class: it holds no fields, and all of its work happens inside
    /// Configure, so one instance can be applied to any number of model builders.
    /// </summary>
    public class ZusatzFelderDbConfiguration
        : IEntityTypeConfiguration<ZusatzFelderDb>
    { 

        /// <summary>
        /// Works in this order: table name, then key, then per-property column settings, then
        /// relationships. All settings are fluent calls on the same builder, so the calls could be
        /// reordered without changing the resulting model.
        /// </summary>
        public void Configure(EntityTypeBuilder<ZusatzFelderDb> builder)
        {
            // Sets the table name explicitly. Without this, EF Core would derive the name from the
            // DbSet or class name, which would not match this table.
            builder.ToTable("ZUSATZFELDER");


            // ID is the sole primary key; every relationship below points from this table's
            // foreign-key columns to other entities, never to this key.
            builder.HasKey(q => q.ID);



            // The key lives in column ZusFeldID as 14 fixed characters. EF Core runs
            // RadixNewIdValueGenerator when an entity is added with ID still at its default value;
            // an ID that is already set is kept as given.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ZusFeldID")
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties without HasColumnName get their column name from the property name by
            // convention, so renaming such a property also renames the column it maps to. The
            // 14-character Char type matches the key column above.
            builder.Property(q => q.ZusFeldDefID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID is the only Char column here shorter than 14. HasMaxLength does not make EF
            // Core validate on save, so a longer value reaches the database unchecked.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            // Only the column name is fixed here; the column type comes from the provider's
            // default for the property's CLR type. Because the name is pinned, renaming the
            // property does not move the column.
            builder.Property(q => q.Position).HasColumnName("ZusFeldPosition");
            // Zeichen is the first of 11 text slots: Zeichen plus ZeichenZus1 to ZeichenZus10,
            // each Varchar2 limited to 4000. Text that needs more room has ZeichenGross, which is
            // mapped to a Clob below.
            builder.Property(q => q.Zeichen).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichen");
            builder.Property(q => q.Zahl).HasColumnName("ZusFeldZahl");
            builder.Property(q => q.Datum).HasColumnName("ZusFeldDatum");
            builder.Property(q => q.Logisch).HasColumnName("ZusFeldLogisch");
            // EF Core adds the original UpdateCnt to the WHERE clause of every UPDATE and DELETE
            // it sends. The token is not configured as generated, so application code must change
            // it on each write, or conflicts go unnoticed. For example, two contexts both read 5,
            // and the first saves 6. The second then sends WHERE UpdateCnt = 5, matches zero rows,
            // and gets a DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // The audit user columns share the 14-character Char format of the IDs.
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
            builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LgID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LGBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LgbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WdbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtKalkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AnlID).HasColumnType("Char").HasMaxLength(14);
            // FKID is stored under the ZusFeld prefix, like the value slots, while the other ID
            // columns keep their property names.
            builder.Property(q => q.FKID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ZusFeldFKID");
            // The numbered slots follow a fixed pattern: the column name is ZusFeld plus the
            // property name. Text, number, date and logical values each get the base slot plus
            // Zus1 to Zus10, which makes 11 slots per kind.
            builder.Property(q => q.ZeichenZus1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus1");
            builder.Property(q => q.ZeichenZus2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus2");
            builder.Property(q => q.ZahlZus1).HasColumnName("ZusFeldZahlZus1");
            builder.Property(q => q.ZahlZus2).HasColumnName("ZusFeldZahlZus2");
            builder.Property(q => q.DatumZus1).HasColumnName("ZusFeldDatumZus1");
            builder.Property(q => q.DatumZus2).HasColumnName("ZusFeldDatumZus2");
            builder.Property(q => q.LogischZus1).HasColumnName("ZusFeldLogischZus1");
            builder.Property(q => q.LogischZus2).HasColumnName("ZusFeldLogischZus2");
            // ZeichenGross is a Clob with no max length, so it is the only text slot not limited
            // to 4000.
            builder.Property(q => q.ZeichenGross).HasColumnType("Clob").HasColumnName("ZusFeldZeichenGross");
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
            // TemreportdatKode is a variable-length Varchar2 of 30, so, unlike the fixed-width
            // Char ID columns, it is not blank-padded to its full length.
            builder.Property(q => q.TemreportdatKode).HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrKunPrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PspVersID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MaSpBewID).HasColumnType("Char").HasMaxLength(14);

            // These ID columns are mapped as plain Char columns only. AdrID gets a navigation
            // further down; the others have no relationship in this model.
            builder.Property(q => q.RegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EkTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AbschlagzID).HasColumnType("Char").HasMaxLength(14);
            // ZeichenZus3 to ZeichenZus10 continue the numbering of ZeichenZus1 and ZeichenZus2
            // with the same type, limit and ZusFeld prefix. The number, date and logical slots
            // that follow repeat this scheme.
            builder.Property(q => q.ZeichenZus3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus3");
            builder.Property(q => q.ZeichenZus4).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus4");
            builder.Property(q => q.ZeichenZus5).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus5");
            builder.Property(q => q.ZeichenZus6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus6");
            builder.Property(q => q.ZeichenZus7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus7");
            builder.Property(q => q.ZeichenZus8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus8");
            builder.Property(q => q.ZeichenZus9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus9");
            builder.Property(q => q.ZeichenZus10).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ZusFeldZeichenZus10");
            builder.Property(q => q.ZahlZus3).HasColumnName("ZusFeldZahlZus3");
            builder.Property(q => q.ZahlZus4).HasColumnName("ZusFeldZahlZus4");
            builder.Property(q => q.ZahlZus5).HasColumnName("ZusFeldZahlZus5");
            builder.Property(q => q.ZahlZus6).HasColumnName("ZusFeldZahlZus6");
            builder.Property(q => q.ZahlZus7).HasColumnName("ZusFeldZahlZus7");
            builder.Property(q => q.ZahlZus8).HasColumnName("ZusFeldZahlZus8");
            builder.Property(q => q.ZahlZus9).HasColumnName("ZusFeldZahlZus9");
            builder.Property(q => q.ZahlZus10).HasColumnName("ZusFeldZahlZus10");
            builder.Property(q => q.DatumZus3).HasColumnName("ZusFeldDatumZus3");
            builder.Property(q => q.DatumZus4).HasColumnName("ZusFeldDatumZus4");
            builder.Property(q => q.DatumZus5).HasColumnName("ZusFeldDatumZus5");
            builder.Property(q => q.DatumZus6).HasColumnName("ZusFeldDatumZus6");
            builder.Property(q => q.DatumZus7).HasColumnName("ZusFeldDatumZus7");
            builder.Property(q => q.DatumZus8).HasColumnName("ZusFeldDatumZus8");
            builder.Property(q => q.DatumZus9).HasColumnName("ZusFeldDatumZus9");
            builder.Property(q => q.DatumZus10).HasColumnName("ZusFeldDatumZus10");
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
            builder.Property(q => q.Vpkid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TourID).HasColumnType("Char").HasMaxLength(14);

            // The lowercase property names are used as they stand. With no HasColumnName, their
            // column names follow the property names exactly, so changing their casing changes the
            // mapped column.
            builder.Property(q => q.Smfakartid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Fakschabid).HasColumnType("Char").HasMaxLength(14);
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
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);

            // Each relationship uses WithMany() with no argument, so the referenced entity exposes
            // no collection back to these rows. Only the 13 ID columns named here become foreign
            // keys. No OnDelete is set, so EF Core's convention delete behaviour applies, and it
            // depends on whether the foreign-key property is required.
            builder.HasOne(q => q.ZusatzFelderDef).WithMany().HasForeignKey(q => q.ZusFeldDefID);
            // The navigation name differs from its entity-style siblings. Its key is LiefID,
            // configured above as 14 Char.
            builder.HasOne(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            // StuID references Stuecklisten. The similarly named AngStuID, AufStuID and other
            // ...StuID columns stay plain columns without navigations.
            builder.HasOne(q => q.Stuecklisten).WithMany().HasForeignKey(q => q.StuID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
            builder.HasOne(q => q.Hersteller).WithMany().HasForeignKey(q => q.HerstellID);
            // AdrID is the only address column given a navigation. KzusAdrID, LZusAdrID, KorrAdrID
            // and KmpAdrID remain unlinked columns.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            builder.HasOne(q => q.KlassifizierungsDef).WithMany().HasForeignKey(q => q.KlaDefID);
            // LagerBewID and LagerID, the next line, each get their own navigation. So one row can
            // reference both a stock movement and a store.
            builder.HasOne(q => q.LagerBewegungen).WithMany().HasForeignKey(q => q.LagerBewID);
            builder.HasOne(q => q.Lager).WithMany().HasForeignKey(q => q.LagerID);
            // MassID is the last column linked to an entity. Any new foreign key must be added
            // here, beside its column mapping above, to get a navigation.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        }

    }
}
