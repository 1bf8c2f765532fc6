/*
 * Maps the view VIEWANGEBOTEBEW_REPORTS onto the keyless entity type ViewAngebotebew_ReportsDb for
 * Entity Framework Core and records a maximum length for each listed string property. When this
 * configuration is applied to a model, EF Core passes the entity's builder to Configure. Configure
 * first names the database object and drops the key requirement, then adjusts properties one at a
 * time. No state is shared, and the property calls can come in any order because each touches only
 * its own property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration lets a context register this mapping through
/// ApplyConfiguration or assembly scanning instead of configuring the type inline in
/// OnModelCreating.
/// </summary>
public class ViewAngebotebew_ReportsDbConfiguration : IEntityTypeConfiguration<ViewAngebotebew_ReportsDb>
{
    public void Configure(EntityTypeBuilder<ViewAngebotebew_ReportsDb> builder)
    {
        // HasNoKey means EF Core needs no primary key for this type. Rows are returned without
        // change tracking, and SaveChanges cannot insert, update or delete them.
        builder.ToTable("VIEWANGEBOTEBEW_REPORTS").HasNoKey();
        // Properties are addressed by string name, so each name must match a CLR property or field
        // on ViewAngebotebew_ReportsDb. A misspelt name makes model building throw at runtime
        // instead of failing to compile. Most identifier-style columns get a length of 14.
        builder.Property("Bewid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Id").HasMaxLength(14);
        builder.Property("Dokzustandid").HasMaxLength(14);
        builder.Property("Depotid").HasMaxLength(14);
        builder.Property("Stplid").HasMaxLength(14);
        // These lengths do not truncate or validate values read from the view. They are model
        // metadata, used for things like parameter sizes and, if a migration were generated,
        // column types.
        builder.Property("Depotkode").HasMaxLength(4000);
        builder.Property("Depotbezeichnung").HasMaxLength(4000);
        builder.Property("Bewstellplatz").HasMaxLength(20);
        builder.Property("Gegendepotid").HasMaxLength(14);
        builder.Property("Gegenstplid").HasMaxLength(14);
        builder.Property("Gegendepotkode").HasMaxLength(4000);
        builder.Property("Gegendepotbezeichnung").HasMaxLength(4000);
        builder.Property("Bewgegenstellplatz").HasMaxLength(20);
        builder.Property("Artid").HasMaxLength(14);
        builder.Property("Artkode").HasMaxLength(4000);
        builder.Property("Artmatrixid").HasMaxLength(14);
        builder.Property("Stuid").HasMaxLength(14);
        builder.Property("Bewkunartikelnummer").HasMaxLength(30);
        builder.Property("Bewzeilentext").HasMaxLength(4000);
        builder.Property("Bewzeilentextnohtml").HasMaxLength(4000);
        builder.Property("Bewzeilentextnohtmlkurz").HasMaxLength(250);
        builder.Property("Bewmatrixtext").HasMaxLength(500);
        builder.Property("Massidvpk1").HasMaxLength(14);
        builder.Property("Zeilenangebotstext").HasMaxLength(4000);
        builder.Property("Zeilenangtextnohtml").HasMaxLength(4000);
        builder.Property("Zeilentextgesamt").HasMaxLength(4000);
        builder.Property("Zeilentextgesamtnohtml").HasMaxLength(1);
        builder.Property("Massvpk1kode").HasMaxLength(4000);
        builder.Property("Massvpk1kuerzel").HasMaxLength(4000);
        builder.Property("Massvpk1bezeichnung").HasMaxLength(4000);
        builder.Property("Massidvpk2").HasMaxLength(14);
        builder.Property("Massvpk2kode").HasMaxLength(4000);
        builder.Property("Massvpk2kuerzel").HasMaxLength(4000);
        builder.Property("Massvpk2bezeichnung").HasMaxLength(4000);
        // The unit columns come in three parallel groups: packaging unit 1 above, packaging unit
        // 2, and the plain Mass group here. Each group has an id of 14 and code, abbreviation and
        // description columns of 4000, so a change to one group's shape usually applies to the
        // others.
        builder.Property("Massid").HasMaxLength(14);
        builder.Property("Masskode").HasMaxLength(4000);
        builder.Property("Masskuerzel").HasMaxLength(4000);
        builder.Property("Massbezeichnung").HasMaxLength(4000);
        builder.Property("Herkunftpreisgrprabattid").HasMaxLength(14);
        builder.Property("Preisaktidpreisgrprabatt").HasMaxLength(14);
        builder.Property("Mwstid").HasMaxLength(14);
        builder.Property("Mwstkode").HasMaxLength(4000);
        builder.Property("Mwstbezeichnung").HasMaxLength(4000);
        builder.Property("Herkunftpreisid").HasMaxLength(14);
        builder.Property("Herkunftrabattid").HasMaxLength(14);
        builder.Property("Herkunftvertrprovid").HasMaxLength(14);
        builder.Property("Preisaktid").HasMaxLength(14);
        builder.Property("Prjid").HasMaxLength(14);
        builder.Property("Pspdetid").HasMaxLength(14);
        builder.Property("Pspdetkalkid").HasMaxLength(14);
        builder.Property("Kontoid").HasMaxLength(14);
        builder.Property("Skontokontoid").HasMaxLength(14);
        builder.Property("Koaid").HasMaxLength(14);
        builder.Property("Koeid").HasMaxLength(14);
        builder.Property("Vtsid").HasMaxLength(14);
        builder.Property("Zktrid").HasMaxLength(14);
        builder.Property("Bewverpackart").HasMaxLength(50);
        builder.Property("Vertrid").HasMaxLength(14);
        builder.Property("Bewbemerkung").HasMaxLength(500);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Bewekpreisbemerkung").HasMaxLength(500);
        // Sprid and Spralternativesprid share the 3-character limit set for Firmaid, unlike the 14
        // used for most identifiers.
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Spralternativesprid").HasMaxLength(3);
        builder.Property("Kundegargrpid").HasMaxLength(14);
        builder.Property("Mitarbid").HasMaxLength(14);
        // The five option columns here and the five added further down each take 500 characters. A
        // new option column needs its own line to get a limit.
        builder.Property("Bewstroption1").HasMaxLength(500);
        builder.Property("Bewstroption2").HasMaxLength(500);
        builder.Property("Bewstroption3").HasMaxLength(500);
        builder.Property("Bewstroption4").HasMaxLength(500);
        builder.Property("Bewstroption5").HasMaxLength(500);
        builder.Property("Preisgruppeklaid").HasMaxLength(14);
        builder.Property("Teuzuid").HasMaxLength(14);
        builder.Property("Bewteuzumassid").HasMaxLength(14);
        builder.Property("Teuzuid2").HasMaxLength(14);
        builder.Property("Bewteuzu2massid").HasMaxLength(14);
        builder.Property("Teuzuid3").HasMaxLength(14);
        builder.Property("Bewteuzu3massid").HasMaxLength(14);
        builder.Property("Vatersnid").HasMaxLength(14);
        builder.Property("Gratiswarerelationid").HasMaxLength(14);
        builder.Property("Bewgliederung").HasMaxLength(100);
        builder.Property("Smvertrid").HasMaxLength(14);
        builder.Property("Konfigurationsnkunid").HasMaxLength(14);
        builder.Property("Vertrid2").HasMaxLength(14);
        builder.Property("Herkunftvertrprovid2").HasMaxLength(14);
        builder.Property("Gruppierungsid").HasMaxLength(14);
        builder.Property("Lieferungadrid").HasMaxLength(14);
        builder.Property("Bewhinweisverpackung").HasMaxLength(4000);
        builder.Property("Bewstroption6").HasMaxLength(500);
        builder.Property("Bewstroption7").HasMaxLength(500);
        builder.Property("Bewstroption8").HasMaxLength(500);
        builder.Property("Bewstroption9").HasMaxLength(500);
        builder.Property("Bewstroption10").HasMaxLength(500);
        builder.Property("Vatersnidmehrfach").HasMaxLength(4000);
        builder.Property("Vatersnzeilenverknuepfung").HasMaxLength(4000);
        builder.Property("Artitscopepuid").HasMaxLength(50);
        builder.Property("Artitscopedeeplink").HasMaxLength(200);
        builder.Property("Prjid2").HasMaxLength(14);
        builder.Property("Anfid").HasMaxLength(14);
        builder.Property("Anfbewid").HasMaxLength(14);
        // Any view column not listed in Configure keeps EF Core's convention-based mapping with no
        // explicit length.
        builder.Property("Bewcopurl").HasMaxLength(200);
    }
}
