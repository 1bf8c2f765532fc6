/*
 * Maps DepotsDb onto the DEPOTS table for Entity Framework Core. It sets a generated 14-character
 * key, fixed-width text ID columns, a 10-character DepotKode and Depot-prefixed column names for
 * totals, flags, ordering and inventory settings. It also adds a concurrency counter and three
 * relationships. The relationships to AdressenDb, KlassifizierungenDb and DepotsDb itself are
 * declared from this side only, so none of the related types gets a collection of depots back.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class DepotsDbConfiguration : IEntityTypeConfiguration<DepotsDb>
    {
        public void Configure(EntityTypeBuilder<DepotsDb> builder)
        {
            builder.ToTable("DEPOTS");
            builder.HasKey(k => k.ID);
            // DepotID is filled on insert by RadixNewIdValueGenerator when left at its default.
            // The ID-holding Char columns below (WerkID, AdrID, KlaID, BestellVorschlagDepotID and
            // the rest) use the same 14-character width as this key.
            builder.Property(p => p.ID)
                .HasColumnType("Char")
                .HasColumnName("DepotID")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID is only three characters wide, narrower than the ID columns, and keeps its
            // property name as the column name.
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(p => p.WerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KlaID).HasColumnType("Char").HasMaxLength(14);
            // EF Core does not check HasMaxLength before saving, so a Kode longer than 10
            // characters is only caught by the database.
            builder.Property(p => p.Kode).HasColumnName("DepotKode").HasColumnType("Char").HasMaxLength(10);
            // The totals and the flag columns that follow have no column type, so the provider
            // picks each store type from the property's CLR type. Only their names are mapped
            // here.
            builder.Property(p => p.SummeLager).HasColumnName("DepotSummeLager");
            builder.Property(p => p.SummeAuftrag).HasColumnName("DepotSummeAuftrag");
            builder.Property(p => p.SummeBestellung).HasColumnName("DepotSummeBestellung");
            builder.Property(p => p.SummeJeMonat).HasColumnName("DepotSummeJeMonat");
            builder.Property(p => p.SummeJeKW).HasColumnName("DepotSummeJeKW");
            builder.Property(p => p.SummeJeStellplatz).HasColumnName("DepotSummeJeStellplatz");
            builder.Property(p => p.Bemerkung).HasColumnName("DepotBemerkung").HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(p => p.Gesperrt).HasColumnName("DepotGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("DepotInAktiv");
            // As in the CallStatiDb mapping, an update or delete whose original UpdateCnt no
            // longer matches the row affects nothing and raises a concurrency exception.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Fiskalisch).HasColumnName("DepotFiskalisch");
            builder.Property(p => p.Lagerbewegungen).HasColumnName("DepotLagerbewegungen");
            builder.Property(p => p.WareInProduktion).HasColumnName("DepotWareInProduktion");
            builder.Property(p => p.Ansicht).HasColumnName("DepotAnsicht");
            builder.Property(p => p.Reparatur).HasColumnName("DepotReparatur");
            builder.Property(p => p.Bearbeitung).HasColumnName("DepotBearbeitung");
            builder.Property(p => p.Konsignation).HasColumnName("DepotKonsignation");
            builder.Property(p => p.Verleih).HasColumnName("DepotVerleih");
            builder.Property(p => p.Folge).HasColumnName("DepotFolge");
            builder.Property(p => p.InventarStellplatz).HasColumnName("DepotInventarStellplatz");
            // Five levels are mapped one by one, each with a Stellen column and three name
            // columns. Adding a sixth level needs new entity properties and new lines here,
            // because nothing is generated from InventarAnzahlEbenen.
            builder.Property(p => p.InventarAnzahlEbenen).HasColumnName("DepotInventarAnzahlEbenen");
            builder.Property(p => p.InventarEbene1Stellen).HasColumnName("DepotInventarEbene1Stellen");
            builder.Property(p => p.InventarEbene2Stellen).HasColumnName("DepotInventarEbene2Stellen");
            builder.Property(p => p.InventarEbene3Stellen).HasColumnName("DepotInventarEbene3Stellen");
            builder.Property(p => p.InventarEbene4Stellen).HasColumnName("DepotInventarEbene4Stellen");
            builder.Property(p => p.InventarEbene5Stellen).HasColumnName("DepotInventarEbene5Stellen");
            // The name columns are grouped by name index rather than by level: Namen1 for levels 1
            // to 5, then Namen2, then Namen3, all 20 characters wide.
            builder.Property(p => p.InventarEbene1Namen1).HasColumnName("DepotInventarEbene1Namen1")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene2Namen1).HasColumnName("DepotInventarEbene2Namen1")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene3Namen1).HasColumnName("DepotInventarEbene3Namen1")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene4Namen1).HasColumnName("DepotInventarEbene4Namen1")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene5Namen1).HasColumnName("DepotInventarEbene5Namen1")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene1Namen2).HasColumnName("DepotInventarEbene1Namen2")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene2Namen2).HasColumnName("DepotInventarEbene2Namen2")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene3Namen2).HasColumnName("DepotInventarEbene3Namen2")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene4Namen2).HasColumnName("DepotInventarEbene4Namen2")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene5Namen2).HasColumnName("DepotInventarEbene5Namen2")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene1Namen3).HasColumnName("DepotInventarEbene1Namen3")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene2Namen3).HasColumnName("DepotInventarEbene2Namen3")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene3Namen3).HasColumnName("DepotInventarEbene3Namen3")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene4Namen3).HasColumnName("DepotInventarEbene4Namen3")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.InventarEbene5Namen3).HasColumnName("DepotInventarEbene5Namen3")
                .HasColumnType("Varchar2").HasMaxLength(20);
            // The three rest names share the 20-character width of the level names.
            builder.Property(p => p.InventarRestName1).HasColumnName("DepotInventarRestName1").HasColumnType("Varchar2")
                .HasMaxLength(20);
            builder.Property(p => p.InventarRestName2).HasColumnName("DepotInventarRestName2").HasColumnType("Varchar2")
                .HasMaxLength(20);
            builder.Property(p => p.InventarRestName3).HasColumnName("DepotInventarRestName3").HasColumnType("Varchar2")
                .HasMaxLength(20);
            // Of these ID-width columns, only DepotIDHistorisch gets a relationship in this
            // configuration. The others are mapped here only as text columns.
            builder.Property(p => p.BestellVorschlagDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DepotIDHistorisch).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.IcfID).HasColumnType("Char").HasMaxLength(14);
            // Versartid and Versmittelid keep their lower-case spelling as column names, since no
            // HasColumnName is given.
            builder.Property(p => p.Versartid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Versmittelid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.CheckAvailability).HasColumnName("DepotCheckAvailability");
            builder.Property(p => p.ICPArtikelSuchModus).HasColumnName("DepotICPArtikelSuchModus");

            // HasOne with an empty WithMany makes the link one-directional: Adressen is loaded
            // through AdrID, but AdressenDb gets no depot collection. Delete behaviour is EF
            // Core's default, which depends on whether AdrID is nullable.
            builder.HasOne<AdressenDb>(q => q.Adressen).WithMany().HasForeignKey(f => f.AdrID);
            // KlaID links to KlassifizierungenDb in the same one-directional way.
            builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(f => f.KlaID);
            // This is a self-reference within DEPOTS. For example, if depot A has
            // DepotIDHistorisch set to B's DepotID, A.Depots_DepotIDHistorisch loads B, while B
            // gets no list of the depots pointing to it.
            builder.HasOne<DepotsDb>(q => q.Depots_DepotIDHistorisch).WithMany().HasForeignKey(f => f.DepotIDHistorisch);
        }
    }
}
