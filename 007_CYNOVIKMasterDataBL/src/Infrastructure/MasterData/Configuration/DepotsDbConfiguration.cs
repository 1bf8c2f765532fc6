/*
 * Maps the DepotsDb entity onto the DEPOTS table for Entity Framework Core. It sets column names,
 * store types and lengths, the key and its value generator, the optimistic concurrency token, and
 * six reference relationships. Most columns get a Depot prefix on the property name, while
 * identifier and audit columns keep the property name by EF Core convention. Every key and foreign
 * key used in a relationship is a fourteen-character Char column, so the key and the columns that
 * point at it match in type and length.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class DepotsDbConfiguration : IEntityTypeConfiguration<DepotsDb>
{
    /// <summary>
    /// EF Core calls this while building the model, not on each query, so the mapping here becomes
    /// part of the model that every query and save uses.
    /// </summary>
    public void Configure(EntityTypeBuilder<DepotsDb> builder)
    {
        builder.ToTable("DEPOTS");
        builder.HasKey(k => k.ID);

        // When a DepotsDb is added with ID still at its default value, EF Core gets the value from
        // RadixNewIdValueGenerator before the insert; an ID the caller sets is kept.
        builder.Property(p => p.ID)
            .HasColumnType("Char").HasMaxLength(14)
            .HasColumnName("DepotID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // No HasColumnName is set here, so by convention the column takes the property name:
        // FirmaID maps to column FirmaID, while Kode below becomes DepotKode.
        builder.Property(p => p.FirmaID)
            .HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.WerkID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.AdrID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KlaID)
            .HasColumnType("Char").HasMaxLength(14);
        // Char is fixed-width, so a code shorter than ten characters is stored padded with
        // trailing blanks.
        builder.Property(p => p.Kode)
            .HasColumnType("Char").HasMaxLength(10)
            .HasColumnName("DepotKode");
        // These properties set only a column name, so their store type comes from the provider's
        // mapping of each property's CLR type.
        builder.Property(p => p.SummeLager)
            .HasColumnName("DepotSummeLager");
        builder.Property(p => p.SummeAuftrag)
            .HasColumnName("DepotSummeAuftrag");
        builder.Property(p => p.SummeBestellung)
            .HasColumnName("DepotSummeBestellung");
        builder.Property(p => p.SummeJeMonat)
            .HasColumnName("DepotSummeJeMonat");
        builder.Property(p => p.SummeJeKW)
            .HasColumnName("DepotSummeJeKW");
        builder.Property(p => p.SummeJeStellplatz)
            .HasColumnName("DepotSummeJeStellplatz");
        // Varchar2 stores remarks of up to 500 characters without the blank padding that the Char
        // columns get.
        builder.Property(p => p.Bemerkung)
            .HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("DepotBemerkung");
        builder.Property(p => p.Gesperrt)
            .HasColumnName("DepotGesperrt");
        builder.Property(p => p.Inaktiv)
            .HasColumnName("DepotInAktiv");
        // EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE, for
        // example AND UpdateCnt = 5. If another writer has changed the stored value, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. Nothing in this method
        // changes the value itself.
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();
        builder.Property(p => p.CreateUser)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Fiskalisch)
            .HasColumnName("DepotFiskalisch");
        builder.Property(p => p.Lagerbewegungen)
            .HasColumnName("DepotLagerbewegungen");
        builder.Property(p => p.WareInProduktion)
            .HasColumnName("DepotWareInProduktion");
        builder.Property(p => p.Ansicht)
            .HasColumnName("DepotAnsicht");
        builder.Property(p => p.Reparatur)
            .HasColumnName("DepotReparatur");
        builder.Property(p => p.Bearbeitung)
            .HasColumnName("DepotBearbeitung");
        builder.Property(p => p.Konsignation)
            .HasColumnName("DepotKonsignation");
        builder.Property(p => p.Verleih)
            .HasColumnName("DepotVerleih");
        builder.Property(p => p.Folge)
            .HasColumnName("DepotFolge");
        builder.Property(p => p.InventarStellplatz)
            .HasColumnName("DepotInventarStellplatz");
        builder.Property(p => p.InventarAnzahlEbenen)
            .HasColumnName("DepotInventarAnzahlEbenen");
        builder.Property(p => p.InventarEbene1Stellen)
            .HasColumnName("DepotInventarEbene1Stellen");
        builder.Property(p => p.InventarEbene2Stellen)
            .HasColumnName("DepotInventarEbene2Stellen");
        builder.Property(p => p.InventarEbene3Stellen)
            .HasColumnName("DepotInventarEbene3Stellen");
        builder.Property(p => p.InventarEbene4Stellen)
            .HasColumnName("DepotInventarEbene4Stellen");
        builder.Property(p => p.InventarEbene5Stellen)
            .HasColumnName("DepotInventarEbene5Stellen");
        // The fifteen InventarEbeneNNamenM columns form a grid of five levels by three names, and
        // each is a Varchar2 of at most 20 characters.
        builder.Property(p => p.InventarEbene1Namen1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene1Namen1");
        builder.Property(p => p.InventarEbene2Namen1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene2Namen1");
        builder.Property(p => p.InventarEbene3Namen1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene3Namen1");
        builder.Property(p => p.InventarEbene4Namen1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene4Namen1");
        builder.Property(p => p.InventarEbene5Namen1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene5Namen1");
        builder.Property(p => p.InventarEbene1Namen2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene1Namen2");
        builder.Property(p => p.InventarEbene2Namen2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene2Namen2");
        builder.Property(p => p.InventarEbene3Namen2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene3Namen2");
        builder.Property(p => p.InventarEbene4Namen2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene4Namen2");
        builder.Property(p => p.InventarEbene5Namen2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene5Namen2");
        builder.Property(p => p.InventarEbene1Namen3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene1Namen3");
        builder.Property(p => p.InventarEbene2Namen3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene2Namen3");
        builder.Property(p => p.InventarEbene3Namen3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene3Namen3");
        builder.Property(p => p.InventarEbene4Namen3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene4Namen3");
        builder.Property(p => p.InventarEbene5Namen3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarEbene5Namen3");
        builder.Property(p => p.InventarRestName1)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarRestName1");
        builder.Property(p => p.InventarRestName2)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarRestName2");
        builder.Property(p => p.InventarRestName3)
            .HasColumnType("Varchar2").HasMaxLength(20)
            .HasColumnName("DepotInventarRestName3");
        // BestellVorschlagDepotID, IcfID and WerkID have the width of a key, but this method
        // configures no relationship for them, so here they are mapped only as columns.
        builder.Property(p => p.BestellVorschlagDepotID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.KoeID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.DepotIDHistorisch)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.IcfID)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Versartid)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Versmittelid)
            .HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.CheckAvailability)
            .HasColumnName("DepotCheckAvailability");
        builder.Property(p => p.ICPArtikelSuchModus)
            .HasColumnName("DepotICPArtikelSuchModus");
        // Each HasOne/WithMany() pair makes DepotsDb the dependent side: many depots can point at
        // one AdressenDb row through AdrID. The principal gets no collection navigation back,
        // because WithMany is called without one.
        builder.HasOne<AdressenDb>(q => q.Adressen)
            .WithMany()
            .HasForeignKey(qk => qk.AdrID);
        builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen)
            .WithMany()
            .HasForeignKey(qk => qk.KlaID);
        builder.HasOne<KostenebenenDb>(q => q.Kostenebenen)
            .WithMany()
            .HasForeignKey(qk => qk.KoeID);
        // This is a self-reference: DepotIDHistorisch holds the DepotID of another DEPOTS row,
        // reached through Depots_DepotIDHistorisch.
        builder.HasOne<DepotsDb>(q => q.Depots_DepotIDHistorisch)
            .WithMany()
            .HasForeignKey(qk => qk.DepotIDHistorisch);
        // Versartid and Versmittelid keep their property names as column names, because no
        // HasColumnName is set for them.
        builder.HasOne<VersandartenDb>(q => q.Versandarten_Versartid)
            .WithMany()
            .HasForeignKey(qk => qk.Versartid);
        builder.HasOne<VersandmittelDb>(q => q.Versandmittel_Versmittelid)
            .WithMany()
            .HasForeignKey(qk => qk.Versmittelid);
    }
}
