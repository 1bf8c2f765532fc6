/*
 * Maps the LagerSchablonenDb entity onto the LAGERSCHABLONEN table for Entity Framework Core,
 * fixing its key, column names, store types, widths and its links to other entities. EF Core calls
 * Configure while building the model, and each property setting is its own fluent chain on the
 * same builder, so their order does not change the result. Most columns carry a LagerSchab prefix
 * that the property names drop, while properties without HasColumnName keep their own name as
 * column name. Nothing here creates or alters tables, so each setting must match the schema that
 * already exists.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <inheritdoc/>
    public class LagerSchablonenDbConfiguration : IEntityTypeConfiguration<LagerSchablonenDb>
    {
        /// <inheritdoc/>
        public void Configure(EntityTypeBuilder<LagerSchablonenDb> builder)
        {
            // The explicit table name replaces the default EF Core would otherwise derive from the
            // DbSet property or class name.
            builder.ToTable("LAGERSCHABLONEN");

            // ID alone is the primary key, and the ID-like columns below share its fixed-length
            // Char(14) shape.
            builder.HasKey(e => e.ID);

            // When a new entity is added with ID still at its default value, EF Core fills it from
            // RadixNewIdValueGenerator before insert, so callers need not set it. HasMaxLength
            // only sizes the column and EF Core does not check length on save, so a 15-character
            // ID is rejected by the database rather than here.
            builder
                .Property(e => e.ID)
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>()
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("LagerSchabID");

            // Without HasColumnName the column is named FirmaID by convention, and Char(3) holds
            // exactly three characters, a shorter value being blank-padded.
            builder
                .Property(e => e.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Kode lives in LagerSchabKode as Char(10), so a value such as AB is stored
            // blank-padded to ten characters.
            builder
                .Property(e => e.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("LagerSchabKode");

            // The three descriptions use variable-length Varchar2(50), unlike the PDA descriptions
            // further down, which are fixed-length Char(50).
            builder
                .Property(e => e.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnung1");

            builder
                .Property(e => e.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnung2");

            builder
                .Property(e => e.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnung3");

            // Columns given only a name, like this one, take their store type from the provider's
            // default for the property's CLR type.
            builder
                .Property(e => e.Buchung)
                .HasColumnName("LagerSchabBuchung");

            builder
                .Property(e => e.Richtung)
                .HasColumnName("LagerSchabRichtung");

            builder
                .Property(e => e.Vorzeichen)
                .HasColumnName("LagerSchabVorzeichen");

            // DepotID, GegenDepotID and LagerRegID keep their property names as column names, and
            // of these only LagerRegID gets a relationship at the end of this method.
            builder
                .Property(e => e.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.GegenDepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.LagerRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.Etiketten)
                .HasColumnName("LagerSchabEtiketten");

            builder
                .Property(e => e.PreisVorschlag)
                .HasColumnName("LagerSchabPreisVorschlag");

            builder
                .Property(e => e.PreisArt)
                .HasColumnName("LagerSchabPreisArt");

            builder
                .Property(e => e.PreisAktualisieren)
                .HasColumnName("LagerSchabPreisAktualisieren");

            builder
                .Property(e => e.Seriennummer)
                .HasColumnName("LagerSchabSeriennummer");

            builder
                .Property(e => e.Explosion)
                .HasColumnName("LagerSchabExplosion");

            // LagerSchabID1, LagerSchabID2 and LagerSchabID3 are the foreign keys configured at
            // the end; the first two are each followed by an Explosion column numbered to match,
            // while the third has none.
            builder
                .Property(e => e.LagerSchabID1)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.Explosion1)
                .HasColumnName("LagerSchabExplosion1");

            builder
                .Property(e => e.LagerSchabID2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.Explosion2)
                .HasColumnName("LagerSchabExplosion2");

            // Bemerkung allows up to 500 characters, wider than every other text column here
            // except PreisVorschProzMakro.
            builder
                .Property(e => e.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("LagerSchabBemerkung");

            builder
                .Property(e => e.Gesperrt)
                .HasColumnName("LagerSchabGesperrt");

            builder
                .Property(e => e.Inaktiv)
                .HasColumnName("LagerSchabInAktiv");

            // As a concurrency token, the original UpdateCnt value goes into the WHERE clause of
            // each UPDATE and DELETE for this entity, and when no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. This setting only compares the value and does not
            // change it.
            builder.Property(a => a.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser have the same Char(14) shape as the key columns and keep
            // their property names as column names.
            builder
                .Property(e => e.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.AutoMenge)
                .HasColumnName("LagerSchabAutoMenge");

            builder
                .Property(e => e.KorePflicht)
                .HasColumnName("LagerSchabKorePflicht");

            // PreisSchlID and the two PreisSchlIDPreis…Aktualisieren columns share the Char(14)
            // key shape, but no relationship is configured for them in this method.
            builder
                .Property(e => e.PreisSchlID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.MEVorschlag)
                .HasColumnName("LagerSchabMEVorschlag");

            builder
                .Property(e => e.PreisSchlIDPreisAktualisieren)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // StplID and GegenStplID are Char(14) under their own names and sit beside the
            // FixerStpl and FixerGegenStpl columns configured next.
            builder
                .Property(e => e.StplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.GegenStplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.FixerStpl)
                .HasColumnName("LagerSchabFixerStpl");

            builder
                .Property(e => e.FixerGegenStpl)
                .HasColumnName("LagerSchabFixerGegenStpl");

            builder
                .Property(e => e.PreiseSuchen1)
                .HasColumnName("LagerSchabPreiseSuchen1");

            builder
                .Property(e => e.KoreKopieren)
                .HasColumnName("LagerSchabKoreKopieren");

            builder
                .Property(e => e.AutoAuswahlSN)
                .HasColumnName("LagerSchabAutoAuswahlSN");

            builder
                .Property(e => e.GegenDepotInStl)
                .HasColumnName("LagerSchabGegenDepotInStl");

            builder
                .Property(e => e.LagerSchabID3)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.PreisNeuerZeitraum)
                .HasColumnName("LagerSchabPreisNeuerZeitraum");

            builder
                .Property(e => e.PreisAktSelZeilen)
                .HasColumnName("LagerSchabPreisAktSelZeilen");

            builder
                .Property(e => e.AbhPreisAkt)
                .HasColumnName("LagerSchabAbhPreisAkt");

            builder
                .Property(e => e.PreisAktNurRechnung)
                .HasColumnName("LagerSchabPreisAktNurRechnung");

            builder
                .Property(e => e.LiefPreisAktualisier)
                .HasColumnName("LagerSchabLiefPreisAktualisier");

            builder
                .Property(e => e.Preis2Aktualisieren)
                .HasColumnName("LagerSchabPreis2Aktualisieren");

            builder
                .Property(e => e.PreisSchlIDPreis2Aktualisieren)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder
                .Property(e => e.AktualisierenHauptLi)
                .HasColumnName("LagerSchabAktualisierenHauptLi");

            // PreisVorschlagProz is stored as text, not as a number, and is capped at 30
            // characters.
            builder
                .Property(e => e.PreisVorschlagProz)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("LagerSchabPreisVorschlagProz");

            builder
                .Property(e => e.LeerenKundenInfoSn)
                .HasColumnName("LagerSchabLeerenKundenInfoSn");

            builder
                .Property(e => e.DeaktKontrolleVerfue)
                .HasColumnName("LagerSchabDeaktKontrolleVerfue");

            builder
                .Property(e => e.PreisAktMaterialAbzu)
                .HasColumnName("LagerSchabPreisAktMaterialAbzu");

            // BelegArtUmbVerbr has the same width as Kode, ten characters, but is variable-length
            // Varchar2 rather than Char.
            builder
                .Property(e => e.BelegArtUmbVerbr)
                .HasColumnType("Varchar2")
                .HasMaxLength(10)
                .HasColumnName("LagerSchabBelegArtUmbVerbr");

            builder
                .Property(e => e.BewertUmbVerbr)
                .HasColumnName("LagerSchabBewertUmbVerbr");

            builder
                .Property(e => e.EntnVonGesperrtStpl)
                .HasColumnName("LagerSchabEntnVonGesperrtStpl");

            builder
                .Property(e => e.LieferFortSchrittsZa)
                .HasColumnName("LagerSchabLieferFortSchrittsZa");

            builder
                .Property(e => e.PreisSpeichernIn)
                .HasColumnName("LagerSchabPreisSpeichernIn");

            builder
                .Property(e => e.ProdStplVorschlagen)
                .HasColumnName("LagerSchabProdStplVorschlagen");

            // At 4000 characters this is the widest column in the table.
            builder
                .Property(e => e.PreisVorschProzMakro)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000)
                .HasColumnName("LagerSchabPreisVorschProzMakro");

            builder
                .Property(e => e.EinDatumUebernehmen)
                .HasColumnName("LagerSchabEinDatumUebernehmen");

            builder
                .Property(e => e.AktualGarantieDaten)
                .HasColumnName("LagerSchabAktualGarantieDaten");

            builder
                .Property(e => e.ReihenFolge)
                .HasColumnName("LagerSchabReihenFolge");

            // The PDA descriptions are fixed-length Char(50), so a short value is stored
            // blank-padded to 50 characters, unlike the Varchar2 descriptions above.
            builder
                .Property(e => e.BezeichnungPDA1)
                .HasColumnType("Char")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnungPDA1");

            builder
                .Property(e => e.BezeichnungPDA2)
                .HasColumnType("Char")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnungPDA2");

            builder
                .Property(e => e.BezeichnungPDA3)
                .HasColumnType("Char")
                .HasMaxLength(50)
                .HasColumnName("LagerSchabBezeichnungPDA3");

            builder
                .Property(e => e.AnfangsBuchung)
                .HasColumnName("LagerSchabAnfangsBuchung");

            builder
                .Property(e => e.AusbauDatSNDetFuell)
                .HasColumnName("LagerSchabAusbauDatSNDetFuell");

            builder
                .Property(e => e.LeerStandortMonitInf)
                .HasColumnName("LagerSchabLeerStandortMonitInf");

            // LagerRegID is the foreign key behind Register_LagerRegID, and WithMany() with no
            // argument means the principal side has no collection navigation back to these rows.
            builder.HasOne(d => d.Register_LagerRegID)
                .WithMany()
                .HasForeignKey(d => d.LagerRegID);

            // The three numbered LagerSchabID links repeat this pattern with separate navigations,
            // so one row can point to up to three principal rows through distinct foreign keys. No
            // OnDelete is set, so EF Core's default delete behavior applies, which depends on
            // whether each key property is required.
            builder.HasOne(d => d.LagerSchablonen_LagerSchabID1)
                .WithMany()
                .HasForeignKey(d => d.LagerSchabID1);

            builder.HasOne(d => d.LagerSchablonen_LagerSchabID2)
                .WithMany()
                .HasForeignKey(d => d.LagerSchabID2);

            builder.HasOne(d => d.LagerSchablonen_LagerSchabID3)
                .WithMany()
                .HasForeignKey(d => d.LagerSchabID3);
        }
    }
}
