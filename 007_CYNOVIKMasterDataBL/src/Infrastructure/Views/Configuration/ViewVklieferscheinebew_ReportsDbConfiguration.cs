/*
 * Maps a keyless entity onto the database object named VIEWVKLIEFERSCHEINEBEW_REPORTS and sets the
 * maximum length of its string properties. EF Core calls Configure once while it builds the model,
 * if this configuration is registered with the model builder. Nothing here runs when a query
 * executes. Because the entity has no key, it can be read through LINQ queries, but it is not
 * tracked and cannot be saved through SaveChanges. The lengths should match the real columns,
 * because EF uses them for generated column types and for sizing query parameters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    /// <summary>
    /// The generic argument ties this configuration to exactly one entity type, so these settings
    /// reach no other entity.
    /// </summary>
    public class ViewVklieferscheinebew_ReportsDbConfiguration : IEntityTypeConfiguration<ViewVklieferscheinebew_ReportsDb>
    {
        /// <summary>
        /// Each call on builder adds metadata to the same entity, so the order of the Property
        /// calls has no effect. Only the name and length in each call matter.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewVklieferscheinebew_ReportsDb> builder)
        {
            // Without HasNoKey, EF's naming convention would make the Id property the primary key.
            // EF would then expect rows to be unique by Id and would track them. ToTable matches
            // by name only, so the string must name the database object exactly.
            builder.ToTable("VIEWVKLIEFERSCHEINEBEW_REPORTS").HasNoKey();
            // HasMaxLength only records metadata. EF Core does not check string lengths itself, so
            // any overlong value is left to the database to handle.
            builder.Property(p => p.Bewid).HasMaxLength(14);
            builder.Property(p => p.Firmaid).HasMaxLength(3);
            builder.Property(p => p.Id).HasMaxLength(14);
            builder.Property(p => p.Aufid).HasMaxLength(14);
            builder.Property(p => p.Aufbewid).HasMaxLength(14);
            builder.Property(p => p.Raufid).HasMaxLength(14);
            builder.Property(p => p.Raufbewid).HasMaxLength(14);
            builder.Property(p => p.Ladelistebewid).HasMaxLength(14);
            builder.Property(p => p.Tckid).HasMaxLength(14);
            builder.Property(p => p.Aktid).HasMaxLength(14);
            builder.Property(p => p.Lagerbewid).HasMaxLength(14);
            builder.Property(p => p.Depotid).HasMaxLength(14);
            builder.Property(p => p.Stplid).HasMaxLength(14);
            // The depot group uses lengths of 10 for the code, 50 for the description and 20 for
            // the place. The Gegen properties below repeat these same lengths, so a change to one
            // group usually belongs in both.
            builder.Property(p => p.Depotkode).HasMaxLength(10);
            builder.Property(p => p.Depotbezeichnung).HasMaxLength(50);
            builder.Property(p => p.Bewstellplatz).HasMaxLength(20);
            builder.Property(p => p.Gegendepotid).HasMaxLength(14);
            builder.Property(p => p.Gegenstplid).HasMaxLength(14);
            builder.Property(p => p.Gegendepotkode).HasMaxLength(10);
            builder.Property(p => p.Gegendepotbezeichnung).HasMaxLength(50);
            builder.Property(p => p.Bewgegenstellplatz).HasMaxLength(20);
            builder.Property(p => p.Transferdepotid).HasMaxLength(14);
            builder.Property(p => p.Artid).HasMaxLength(14);
            // Artkode gets 4000, while the other kode properties here use 4 or 10. Lowering it to
            // match them would shrink its generated column type.
            builder.Property(p => p.Artkode).HasMaxLength(4000);
            builder.Property(p => p.Artmatrixid).HasMaxLength(14);
            builder.Property(p => p.Stuid).HasMaxLength(14);
            builder.Property(p => p.Bewkunartikelnummer).HasMaxLength(30);
            builder.Property(p => p.Bewliefartikelnummer).HasMaxLength(30);
            // The three line-text variants use 4000, 4000 and 250. The short form is therefore far
            // tighter than the other two.
            builder.Property(p => p.Bewzeilentext).HasMaxLength(4000);
            builder.Property(p => p.Bewzeilentextnohtml).HasMaxLength(4000);
            builder.Property(p => p.Bewzeilentextnohtmlkurz).HasMaxLength(250);
            builder.Property(p => p.Bewmatrixtext).HasMaxLength(500);
            // The vpk1, vpk2 and plain Mass groups each repeat the lengths 14, 10, 10 and 50 in
            // the same order. Massbezeichnungplural adds a fifth field, at 50, to the plain group
            // only.
            builder.Property(p => p.Massidvpk1).HasMaxLength(14);
            builder.Property(p => p.Massvpk1kode).HasMaxLength(10);
            builder.Property(p => p.Massvpk1kuerzel).HasMaxLength(10);
            builder.Property(p => p.Massvpk1bezeichnung).HasMaxLength(50);
            builder.Property(p => p.Massidvpk2).HasMaxLength(14);
            builder.Property(p => p.Massvpk2kode).HasMaxLength(10);
            builder.Property(p => p.Massvpk2kuerzel).HasMaxLength(10);
            builder.Property(p => p.Massvpk2bezeichnung).HasMaxLength(50);
            builder.Property(p => p.Massid).HasMaxLength(14);
            builder.Property(p => p.Masskode).HasMaxLength(10);
            builder.Property(p => p.Masskuerzel).HasMaxLength(10);
            builder.Property(p => p.Massbezeichnung).HasMaxLength(50);
            builder.Property(p => p.Massbezeichnungplural).HasMaxLength(50);
            builder.Property(p => p.Herkunftpreisgrprabattid).HasMaxLength(14);
            builder.Property(p => p.Preisaktidpreisgrprabatt).HasMaxLength(14);
            builder.Property(p => p.Mwstid).HasMaxLength(14);
            // Mwstkode allows only 4 characters, the shortest code limit in this mapping.
            builder.Property(p => p.Mwstkode).HasMaxLength(4);
            builder.Property(p => p.Mwstbezeichnung).HasMaxLength(50);
            builder.Property(p => p.Herkunftpreisid).HasMaxLength(14);
            builder.Property(p => p.Herkunftrabattid).HasMaxLength(14);
            builder.Property(p => p.Kontoid).HasMaxLength(14);
            builder.Property(p => p.Skontokontoid).HasMaxLength(14);
            builder.Property(p => p.Koaid).HasMaxLength(14);
            builder.Property(p => p.Koeid).HasMaxLength(14);
            builder.Property(p => p.Vtsid).HasMaxLength(14);
            builder.Property(p => p.Zktrid).HasMaxLength(14);
            builder.Property(p => p.Bewverpackart).HasMaxLength(50);
            builder.Property(p => p.Vertrid).HasMaxLength(14);
            builder.Property(p => p.Bewbemerkung).HasMaxLength(500);
            builder.Property(p => p.Createuser).HasMaxLength(14);
            builder.Property(p => p.Updateuser).HasMaxLength(14);
            builder.Property(p => p.Preisaktid).HasMaxLength(14);
            builder.Property(p => p.Bestid).HasMaxLength(14);
            builder.Property(p => p.Bestbewid).HasMaxLength(14);
            builder.Property(p => p.Herkunftvertrprovid).HasMaxLength(14);
            // Both language properties use 3, the same limit as Firmaid.
            builder.Property(p => p.Sprid).HasMaxLength(3);
            builder.Property(p => p.Spralternativesprid).HasMaxLength(3);
            builder.Property(p => p.Kundegargrpid).HasMaxLength(14);
            builder.Property(p => p.Bewekpreisbemerkung).HasMaxLength(500);
            builder.Property(p => p.Mitarbid).HasMaxLength(14);
            builder.Property(p => p.Prjid).HasMaxLength(14);
            builder.Property(p => p.Pspdetid).HasMaxLength(14);
            builder.Property(p => p.Pspdetkalkid).HasMaxLength(14);
            // Bewstroption1 to Bewstroption5 use 500, while Bewstroption6 to Bewstroption10
            // further down use 4000. The two sets are not interchangeable in size.
            builder.Property(p => p.Bewstroption1).HasMaxLength(500);
            builder.Property(p => p.Bewstroption2).HasMaxLength(500);
            builder.Property(p => p.Bewstroption3).HasMaxLength(500);
            builder.Property(p => p.Bewstroption4).HasMaxLength(500);
            builder.Property(p => p.Bewstroption5).HasMaxLength(500);
            builder.Property(p => p.Smvertrid).HasMaxLength(14);
            builder.Property(p => p.Smvertrbewid).HasMaxLength(14);
            builder.Property(p => p.Smvertridabrechnuemenge).HasMaxLength(14);
            builder.Property(p => p.Vklfsidabgerechnuemenge).HasMaxLength(14);
            builder.Property(p => p.Vkrecidabgerechnuemenge).HasMaxLength(14);
            // Each Teuzuid property is paired with a Bewteuzu massid property, and both properties
            // in every pair use 14.
            builder.Property(p => p.Teuzuid).HasMaxLength(14);
            builder.Property(p => p.Bewteuzumassid).HasMaxLength(14);
            builder.Property(p => p.Teuzuid2).HasMaxLength(14);
            builder.Property(p => p.Bewteuzu2massid).HasMaxLength(14);
            builder.Property(p => p.Teuzuid3).HasMaxLength(14);
            builder.Property(p => p.Bewteuzu3massid).HasMaxLength(14);
            builder.Property(p => p.Vatersnid).HasMaxLength(14);
            builder.Property(p => p.Gratiswarerelationid).HasMaxLength(14);
            builder.Property(p => p.Bewgliederung).HasMaxLength(100);
            builder.Property(p => p.Konfigurationsnkunid).HasMaxLength(14);
            builder.Property(p => p.Vertrid2).HasMaxLength(14);
            builder.Property(p => p.Herkunftvertrprovid2).HasMaxLength(14);
            builder.Property(p => p.Gruppierungsid).HasMaxLength(14);
            // These five option properties share the 4000 limit with the long text properties
            // above.
            builder.Property(p => p.Bewstroption6).HasMaxLength(4000);
            builder.Property(p => p.Bewstroption7).HasMaxLength(4000);
            builder.Property(p => p.Bewstroption8).HasMaxLength(4000);
            builder.Property(p => p.Bewstroption9).HasMaxLength(4000);
            builder.Property(p => p.Bewstroption10).HasMaxLength(4000);
            // Vatersnidmehrfach gets 4000, while Vatersnid gets 14.
            builder.Property(p => p.Vatersnidmehrfach).HasMaxLength(4000);
            builder.Property(p => p.Prjid2).HasMaxLength(14);
            builder.Property(p => p.Vklfsbewservicekode).HasMaxLength(255);
            builder.Property(p => p.Vklfsbewsmvertraufteilbemerk).HasMaxLength(500);
            builder.Property(p => p.Zaehltypid).HasMaxLength(14);
            builder.Property(p => p.Poolsmvertrid).HasMaxLength(14);
            // This is the last mapped length. Any string property of the entity that is not named
            // in this method keeps the provider's default length for its type.
            builder.Property(p => p.Smvertridpacketart).HasMaxLength(14);
        }
    }
}
