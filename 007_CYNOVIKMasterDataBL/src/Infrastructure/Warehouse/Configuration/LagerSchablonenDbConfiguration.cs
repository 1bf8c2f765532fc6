/*
 * Maps the LagerSchablonenDb entity onto the LAGERSCHABLONEN table for Entity Framework Core. EF
 * Core runs Configure while building the model, and every call only records metadata. Most
 * properties get a LagerSchab-prefixed column name and keep the provider's default store type. Key
 * and reference columns get a 14-character Char type, and text columns get Char or Varchar2 with
 * explicit lengths. The closing relations link each row to Depots, Stellplaetze and up to three
 * other rows of this same table, each through an explicitly named foreign key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class LagerSchablonenDbConfiguration : IEntityTypeConfiguration<LagerSchablonenDb>
{
    public void Configure(EntityTypeBuilder<LagerSchablonenDb> builder)
    {
        // Same key pattern as LAGER: ID lives in the 14-character Char column LagerSchabID.
        // RadixNewIdValueGenerator fills it when an added entity still has its default ID.
        builder.ToTable("LAGERSCHABLONEN");

        //Primary Key
        builder.HasKey(a => new { a.ID });

        //Columns
        builder.Property(a => a.ID)
            .HasColumnType("Char")
            .HasColumnName("LagerSchabID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(a => a.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(a => a.Kode)
            .HasColumnType("Char")
            .HasColumnName("LagerSchabKode")
            .HasMaxLength(10);

        // Bezeichnung1 to 3 use the Varchar2 store type, while Kode uses Char. Each type name is
        // passed to the provider exactly as written.
        builder.Property(a => a.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabBezeichnung1")
            .HasMaxLength(50);

        builder.Property(a => a.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabBezeichnung2")
            .HasMaxLength(50);

        builder.Property(a => a.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabBezeichnung3")
            .HasMaxLength(50);

        // Here and below, a property with only HasColumnName keeps the store type the provider
        // maps its CLR type to.
        builder.Property(a => a.Buchung)
            .HasColumnName("LagerSchabBuchung");

        builder.Property(a => a.Richtung)
            .HasColumnName("LagerSchabRichtung");

        builder.Property(a => a.Vorzeichen)
            .HasColumnName("LagerSchabVorzeichen");

        // DepotID and GegenDepotID reference the same principal type. The relations at the end
        // give each one its own navigation and foreign key instead of leaving the pairing to
        // convention.
        builder.Property(a => a.DepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.GegenDepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.LagerRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.Etiketten)
            .HasColumnName("LagerSchabEtiketten");

        builder.Property(a => a.PreisVorschlag)
            .HasColumnName("LagerSchabPreisVorschlag");

        builder.Property(a => a.PreisArt)
            .HasColumnName("LagerSchabPreisArt");

        builder.Property(a => a.PreisAktualisieren)
            .HasColumnName("LagerSchabPreisAktualisieren");

        builder.Property(a => a.Seriennummer)
            .HasColumnName("LagerSchabSeriennummer");

        builder.Property(a => a.Explosion)
            .HasColumnName("LagerSchabExplosion");

        // LagerSchabID1, LagerSchabID2 and LagerSchabID3 point back into LAGERSCHABLONEN. They use
        // the same Char(14) shape as the ID they reference, so every key value fits.
        builder.Property(a => a.LagerSchabID1)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.Explosion1)
            .HasColumnName("LagerSchabExplosion1");

        builder.Property(a => a.LagerSchabID2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.Explosion2)
            .HasColumnName("LagerSchabExplosion2");

        builder.Property(a => a.Bemerkung)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabBemerkung")
            .HasMaxLength(500);

        builder.Property(a => a.Gesperrt)
            .HasColumnName("LagerSchabGesperrt");

        builder.Property(a => a.Inaktiv)
            .HasColumnName("LagerSchabInAktiv");

        // UpdateCnt is the optimistic concurrency check. Its original value goes into the WHERE
        // clause of UPDATE and DELETE, and if no row matches, SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(a => a.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(a => a.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.AutoMenge)
            .HasColumnName("LagerSchabAutoMenge");

        builder.Property(a => a.KorePflicht)
            .HasColumnName("LagerSchabKorePflicht");

        // PreisSchlID, PreisSchlIDPreisAktualisieren and PreisSchlIDPreis2Aktualisieren have the
        // 14-character key shape. This method makes no HasOne call for them.
        builder.Property(a => a.PreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.MEVorschlag)
            .HasColumnName("LagerSchabMEVorschlag");

        builder.Property(a => a.PreisSchlIDPreisAktualisieren)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // StplID and GegenStplID, like the depot pair, reference one principal type and are wired
        // to separate navigations at the end.
        builder.Property(a => a.StplID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.GegenStplID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.FixerStpl)
            .HasColumnName("LagerSchabFixerStpl");

        builder.Property(a => a.FixerGegenStpl)
            .HasColumnName("LagerSchabFixerGegenStpl");

        builder.Property(a => a.PreiseSuchen1)
            .HasColumnName("LagerSchabPreiseSuchen1");

        builder.Property(a => a.KoreKopieren)
            .HasColumnName("LagerSchabKoreKopieren");

        builder.Property(a => a.AutoAuswahlSN)
            .HasColumnName("LagerSchabAutoAuswahlSN");

        builder.Property(a => a.GegenDepotInStl)
            .HasColumnName("LagerSchabGegenDepotInStl");

        builder.Property(a => a.LagerSchabID3)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.PreisNeuerZeitraum)
            .HasColumnName("LagerSchabPreisNeuerZeitraum");

        builder.Property(a => a.PreisAktSelZeilen)
            .HasColumnName("LagerSchabPreisAktSelZeilen");

        builder.Property(a => a.AbhPreisAkt)
            .HasColumnName("LagerSchabAbhPreisAkt");

        builder.Property(a => a.PreisAktNurRechnung)
            .HasColumnName("LagerSchabPreisAktNurRechnung");

        builder.Property(a => a.LiefPreisAktualisier)
            .HasColumnName("LagerSchabLiefPreisAktualisier");

        builder.Property(a => a.Preis2Aktualisieren)
            .HasColumnName("LagerSchabPreis2Aktualisieren");

        builder.Property(a => a.PreisSchlIDPreis2Aktualisieren)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.AktualisierenHauptLi)
            .HasColumnName("LagerSchabAktualisierenHauptLi");

        builder.Property(a => a.PreisVorschlagProz)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabPreisVorschlagProz")
            .HasMaxLength(30);

        builder.Property(a => a.LeerenKundenInfoSn)
            .HasColumnName("LagerSchabLeerenKundenInfoSn");

        builder.Property(a => a.DeaktKontrolleVerfue)
            .HasColumnName("LagerSchabDeaktKontrolleVerfue");

        builder.Property(a => a.PreisAktMaterialAbzu)
            .HasColumnName("LagerSchabPreisAktMaterialAbzu");

        builder.Property(a => a.BelegArtUmbVerbr)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabBelegArtUmbVerbr")
            .HasMaxLength(10);

        builder.Property(a => a.BewertUmbVerbr)
            .HasColumnName("LagerSchabBewertUmbVerbr");

        builder.Property(a => a.EntnVonGesperrtStpl)
            .HasColumnName("LagerSchabEntnVonGesperrtStpl");

        builder.Property(a => a.LieferFortSchrittsZa)
            .HasColumnName("LagerSchabLieferFortSchrittsZa");

        builder.Property(a => a.PreisSpeichernIn)
            .HasColumnName("LagerSchabPreisSpeichernIn");

        builder.Property(a => a.ProdStplVorschlagen)
            .HasColumnName("LagerSchabProdStplVorschlagen");

        // At 4000 characters this is the widest text column in the mapping. Bemerkung follows at
        // 500.
        builder.Property(a => a.PreisVorschProzMakro)
            .HasColumnType("Varchar2")
            .HasColumnName("LagerSchabPreisVorschProzMakro")
            .HasMaxLength(4000);

        builder.Property(a => a.EinDatumUebernehmen)
            .HasColumnName("LagerSchabEinDatumUebernehmen");

        builder.Property(a => a.AktualGarantieDaten)
            .HasColumnName("LagerSchabAktualGarantieDaten");

        builder.Property(a => a.ReihenFolge)
            .HasColumnName("LagerSchabReihenFolge");

        // BezeichnungPDA1 to 3 share the 50-character length of Bezeichnung1 to 3 but use Char. In
        // SQL, Char is fixed-length, unlike the Varchar2 columns.
        builder.Property(a => a.BezeichnungPDA1)
            .HasColumnType("Char")
            .HasColumnName("LagerSchabBezeichnungPDA1")
            .HasMaxLength(50);

        builder.Property(a => a.BezeichnungPDA2)
            .HasColumnType("Char")
            .HasColumnName("LagerSchabBezeichnungPDA2")
            .HasMaxLength(50);

        builder.Property(a => a.BezeichnungPDA3)
            .HasColumnType("Char")
            .HasColumnName("LagerSchabBezeichnungPDA3")
            .HasMaxLength(50);

        builder.Property(a => a.AnfangsBuchung)
            .HasColumnName("LagerSchabAnfangsBuchung");

        builder.Property(a => a.AusbauDatSNDetFuell)
            .HasColumnName("LagerSchabAusbauDatSNDetFuell");

        builder.Property(a => a.LeerStandortMonitInf)
            .HasColumnName("LagerSchabLeerStandortMonitInf");

        //Relations
        builder.HasOne(a => a.Depots).WithMany().HasForeignKey(a => a.DepotID);
        // Each relation is one-sided (WithMany() with no collection) and names an existing
        // property as its foreign key. Without that, EF could add a convention-named shadow key,
        // most likely for the pairs that share a principal.
        builder.HasOne(a => a.Depots_GegenDepotID).WithMany().HasForeignKey(a => a.GegenDepotID);
        // Self-references: LagerSchabID1, LagerSchabID2 and, further down, LagerSchabID3 each
        // point to a row of LAGERSCHABLONEN, and each has its own navigation.
        builder.HasOne(a => a.LagerSchablonen_LagerSchabID1).WithMany().HasForeignKey(a => a.LagerSchabID1);
        builder.HasOne(a => a.LagerSchablonen_LagerSchabID2).WithMany().HasForeignKey(a => a.LagerSchabID2);
        builder.HasOne(a => a.Stellplaetze).WithMany().HasForeignKey(a => a.StplID);
        builder.HasOne(a => a.Stellplaetze_GegenStplID).WithMany().HasForeignKey(a => a.GegenStplID);
        builder.HasOne(a => a.LagerSchablonen_LagerSchabID3).WithMany().HasForeignKey(a => a.LagerSchabID3);
    }
}
