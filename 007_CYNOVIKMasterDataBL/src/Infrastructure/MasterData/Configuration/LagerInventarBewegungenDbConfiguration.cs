/*
 * Maps the LagerInventarBewegungenDb entity onto the LAGERINVENTARBEWEGUNGEN table for Entity
 * Framework Core. EF Core calls Configure while it builds the model, once this configuration is
 * registered with the model builder. Configure sets the primary key and its value generator, then
 * column names, store types and lengths, then a concurrency token. It ends by wiring eight
 * many-to-one relationships through the fourteen-character ID columns declared earlier.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// The only setup is the declarative mapping in Configure; the class holds no state.
/// </summary>
public class LagerInventarBewegungenDbConfiguration : IEntityTypeConfiguration<LagerInventarBewegungenDb>
{
    public void Configure(EntityTypeBuilder<LagerInventarBewegungenDb> builder)
    {
        builder.ToTable("LAGERINVENTARBEWEGUNGEN");
        // The single-column key on ID identifies each row, so EF tracks entities by this value
        // alone.
        builder.HasKey(l => l.ID);
        // When an entity is added with no ID set, EF asks RadixNewIdValueGenerator for one.
        // Whatever it returns must fit the fixed width of 14 characters given here.
        builder.Property(l => l.ID).HasColumnName("LagerInvBewID").HasColumnType("Char")
            .HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // Properties without HasColumnName map to a column named after the property. That is why
        // ID-style columns such as FirmaID keep their bare names, while data columns below get the
        // LagerInvBew prefix.
        builder.Property(l => l.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(l => l.LagerInvID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.DepotID).HasColumnType("Char").HasMaxLength(14);
        // HasColumnType passes the type name unchanged to the provider, so Varchar2 must be valid
        // in the target database. Stellplatz is limited to 20 characters here; the separate
        // StellplatzText further down allows 50.
        builder.Property(l => l.Stellplatz).HasColumnName("LagerInvBewStellplatz").HasColumnType("Varchar2")
            .HasMaxLength(20);
        // No column type is given for Datum or for the quantity columns below, so the provider
        // picks the store type from each CLR property type.
        builder.Property(l => l.Datum).HasColumnName("LagerInvBewDatum");
        // The VPK1 group is a unit ID, a quantity and a conversion value. MassIDVPK1 becomes the
        // foreign key of one of the three unit relationships at the end of Configure.
        builder.Property(l => l.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.MengeVPK1).HasColumnName("LagerInvBewMengeVPK1");
        builder.Property(l => l.UmrechnungVPK1).HasColumnName("LagerInvBewUmrechnungVPK1");
        builder.Property(l => l.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.MengeVPK2).HasColumnName("LagerInvBewMengeVPK2");
        builder.Property(l => l.UmrechnungVPK2).HasColumnName("LagerInvBewUmrechnungVPK2");
        builder.Property(l => l.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.Menge).HasColumnName("LagerInvBewMenge");
        builder.Property(l => l.AusgangMenge).HasColumnName("LagerInvBewAusgangMenge");
        builder.Property(l => l.EingangMenge).HasColumnName("LagerInvBewEingangMenge");
        builder.Property(l => l.AnfangMenge).HasColumnName("LagerInvBewAnfangMenge");
        builder.Property(l => l.EinkaufMenge).HasColumnName("LagerInvBewEinkaufMenge");
        builder.Property(l => l.VerkaufMenge).HasColumnName("LagerInvBewVerkaufMenge");
        builder.Property(l => l.ProdEinMenge).HasColumnName("LagerInvBewProdEinMenge");
        builder.Property(l => l.ProdAusMenge).HasColumnName("LagerInvBewProdAusMenge");
        builder.Property(l => l.ProdAktuellMenge).HasColumnName("LagerInvBewProdAktuellMenge");
        builder.Property(l => l.AnsLiefEinMenge).HasColumnName("LagerInvBewAnsLiefEinMenge");
        builder.Property(l => l.AnsLiefAusMenge).HasColumnName("LagerInvBewAnsLiefAusMenge");
        builder.Property(l => l.AnsKunEinMenge).HasColumnName("LagerInvBewAnsKunEinMenge");
        builder.Property(l => l.AnsKunAusMenge).HasColumnName("LagerInvBewAnsKunAusMenge");
        builder.Property(l => l.AnsKunLiefEinMenge).HasColumnName("LagerInvBewAnsKunLiefEinMenge");
        builder.Property(l => l.AnsKunLiefAusMenge).HasColumnName("LagerInvBewAnsKunLiefAusMenge");
        builder.Property(l => l.BearbLiefEinMenge).HasColumnName("LagerInvBewBearbLiefEinMenge");
        builder.Property(l => l.BearbLiefAusMenge).HasColumnName("LagerInvBewBearbLiefAusMenge");
        builder.Property(l => l.BearbKunEinMenge).HasColumnName("LagerInvBewBearbKunEinMenge");
        builder.Property(l => l.BearbKunAusMenge).HasColumnName("LagerInvBewBearbKunAusMenge");
        builder.Property(l => l.ReparLiefEinMenge).HasColumnName("LagerInvBewReparLiefEinMenge");
        builder.Property(l => l.ReparLiefAusMenge).HasColumnName("LagerInvBewReparLiefAusMenge");
        builder.Property(l => l.ReparKunEinMenge).HasColumnName("LagerInvBewReparKunEinMenge");
        builder.Property(l => l.ReparKunAusMenge).HasColumnName("LagerInvBewReparKunAusMenge");
        builder.Property(l => l.ReparLagerEinMenge).HasColumnName("LagerInvBewReparLagerEinMenge");
        builder.Property(l => l.ReparLagerAusMenge).HasColumnName("LagerInvBewReparLagerAusMenge");
        builder.Property(l => l.KonsLiefEinMenge).HasColumnName("LagerInvBewKonsLiefEinMenge");
        builder.Property(l => l.KonsLiefAusMenge).HasColumnName("LagerInvBewKonsLiefAusMenge");
        builder.Property(l => l.KonsKunEinMenge).HasColumnName("LagerInvBewKonsKunEinMenge");
        builder.Property(l => l.KonsKunAusMenge).HasColumnName("LagerInvBewKonsKunAusMenge");
        builder.Property(l => l.LeiheKunEinMenge).HasColumnName("LagerInvBewLeiheKunEinMenge");
        builder.Property(l => l.LeiheKunAusMenge).HasColumnName("LagerInvBewLeiheKunAusMenge");
        // InventarGebucht, InventarMenge and InventarDifferenz are only renamed here; any link
        // between their values is not enforced by this mapping.
        builder.Property(l => l.InventarGebucht).HasColumnName("LagerInvBewInventarGebucht");
        builder.Property(l => l.InventarMenge).HasColumnName("LagerInvBewInventarMenge");
        builder.Property(l => l.InventarDifferenz).HasColumnName("LagerInvBewInventarDifferenz");
        // EF puts the original UpdateCnt value in the WHERE clause of each UPDATE and DELETE. If
        // no row matches, SaveChanges throws DbUpdateConcurrencyException. This configuration
        // neither generates nor increments the value.
        builder.Property(l => l.UpdateCnt).IsConcurrencyToken();
        // The user columns share the 14-character fixed width used by the ID columns.
        builder.Property(l => l.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // No relationship is configured here for LagerBewID, LagerInvListeID, FirmaID or
        // ArtMatrixID, so this model maps them only as plain columns.
        builder.Property(l => l.LagerBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.BestandNeuBerechnen).HasColumnName("LagerInvBewBestandNeuBerechnen");
        builder.Property(l => l.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.LagerInvListeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(l => l.Position).HasColumnName("LagerInvBewPosition");
        builder.Property(l => l.InvListe).HasColumnName("LagerInvBewInvListe");
        builder.Property(l => l.Snid).HasColumnType("Char").HasMaxLength(14);
        // The columns ending in 2 copy the earlier quantity set one for one, with the same
        // LagerInvBew prefix and a trailing 2. A new quantity field needs a mapping in both lists
        // if it follows this pattern.
        builder.Property(l => l.AnfangMenge2).HasColumnName("LagerInvBewAnfangMenge2");
        builder.Property(l => l.AnsKunAusMenge2).HasColumnName("LagerInvBewAnsKunAusMenge2");
        builder.Property(l => l.AnsKunEinMenge2).HasColumnName("LagerInvBewAnsKunEinMenge2");
        builder.Property(l => l.AnsKunLiefAusMenge2).HasColumnName("LagerInvBewAnsKunLiefAusMenge2");
        builder.Property(l => l.AnsKunLiefEinMenge2).HasColumnName("LagerInvBewAnsKunLiefEinMenge2");
        builder.Property(l => l.AnsLiefAusMenge2).HasColumnName("LagerInvBewAnsLiefAusMenge2");
        builder.Property(l => l.AnsLiefEinMenge2).HasColumnName("LagerInvBewAnsLiefEinMenge2");
        builder.Property(l => l.AusgangMenge2).HasColumnName("LagerInvBewAusgangMenge2");
        builder.Property(l => l.BearbKunAusMenge2).HasColumnName("LagerInvBewBearbKunAusMenge2");
        builder.Property(l => l.BearbKunEinMenge2).HasColumnName("LagerInvBewBearbKunEinMenge2");
        builder.Property(l => l.BearbLiefAusMenge2).HasColumnName("LagerInvBewBearbLiefAusMenge2");
        builder.Property(l => l.BearbLiefEinMenge2).HasColumnName("LagerInvBewBearbLiefEinMenge2");
        builder.Property(l => l.EingangMenge2).HasColumnName("LagerInvBewEingangMenge2");
        builder.Property(l => l.EinkaufMenge2).HasColumnName("LagerInvBewEinkaufMenge2");
        builder.Property(l => l.InventarDifferenz2).HasColumnName("LagerInvBewInventarDifferenz2");
        builder.Property(l => l.InventarMenge2).HasColumnName("LagerInvBewInventarMenge2");
        builder.Property(l => l.KonsKunAusMenge2).HasColumnName("LagerInvBewKonsKunAusMenge2");
        builder.Property(l => l.KonsKunEinMenge2).HasColumnName("LagerInvBewKonsKunEinMenge2");
        builder.Property(l => l.KonsLiefAusMenge2).HasColumnName("LagerInvBewKonsLiefAusMenge2");
        builder.Property(l => l.KonsLiefEinMenge2).HasColumnName("LagerInvBewKonsLiefEinMenge2");
        builder.Property(l => l.LeiheKunAusMenge2).HasColumnName("LagerInvBewLeiheKunAusMenge2");
        builder.Property(l => l.LeiheKunEinMenge2).HasColumnName("LagerInvBewLeiheKunEinMenge2");
        builder.Property(l => l.ProdAktuellMenge2).HasColumnName("LagerInvBewProdAktuellMenge2");
        builder.Property(l => l.ProdAusMenge2).HasColumnName("LagerInvBewProdAusMenge2");
        builder.Property(l => l.ProdEinMenge2).HasColumnName("LagerInvBewProdEinMenge2");
        builder.Property(l => l.ReparKunAusMenge2).HasColumnName("LagerInvBewReparKunAusMenge2");
        builder.Property(l => l.ReparKunEinMenge2).HasColumnName("LagerInvBewReparKunEinMenge2");
        builder.Property(l => l.ReparLagerAusMenge2).HasColumnName("LagerInvBewReparLagerAusMenge2");
        builder.Property(l => l.ReparLagerEinMenge2).HasColumnName("LagerInvBewReparLagerEinMenge2");
        builder.Property(l => l.ReparLiefAusMenge2).HasColumnName("LagerInvBewReparLiefAusMenge2");
        builder.Property(l => l.ReparLiefEinMenge2).HasColumnName("LagerInvBewReparLiefEinMenge2");
        builder.Property(l => l.VerkaufMenge2).HasColumnName("LagerInvBewVerkaufMenge2");
        // StellplatzText is a separate 50-character column next to the 20-character Stellplatz
        // mapped earlier.
        builder.Property(l => l.StellplatzText).HasColumnName("LagerInvBewStellplatzText").HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(l => l.AutomatischErstellt).HasColumnName("LagerInvBewAutomatischErstellt");

        // WithMany() with no argument defines each relationship from this side only, so the
        // principal entities need no collection back to these rows. Each foreign key is one of the
        // Char(14) properties above, whose type must match the principal key.
        builder.HasOne<LagerInventarDb>(q => q.LagerInventar).WithMany().HasForeignKey(q => q.LagerInvID);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<DepotsDb>(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
        // Three relationships point at MasseinheitenDb. Each names its own navigation and foreign
        // key, because EF cannot pair several keys to the same principal on its own. Swapping
        // MassIDVPK1, MassIDVPK2 and MassID here would attach the wrong unit to each quantity
        // group.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        // StplID links to the Stellplaetze entity, while the Stellplatz and StellplatzText columns
        // hold text that is not tied to it.
        builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
        // Snid, mapped earlier as Char(14), is the foreign key to SeriennummernDb.
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
    }
}
