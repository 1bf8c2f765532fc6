/*
 * Maps the keyless ticket view VIEWTICKETS into the EF Core model and sets a maximum length on
 * each of its string columns. EF Core runs Configure once, when this configuration is applied to
 * the model builder, and the lengths are then stored as column metadata for this view. Because the
 * entity has no key, rows come back from queries untracked and cannot be inserted, updated or
 * deleted through the context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Holds no state, since all mapping happens inside Configure, so one instance can be applied to a
/// model builder and then dropped.
/// </summary>
public class ViewTicketsDbConfiguration
    : IEntityTypeConfiguration<ViewTicketsDb>
{
    /// <summary>
    /// Each call below only adds metadata to builder and reads nothing from the database. If a
    /// string name has no matching member on ViewTicketsDb, the error appears only when the model
    /// is built, not at compile time.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewTicketsDb> builder)
    {
        // HasNoKey is needed because a view has no primary key of its own. Without it, EF Core
        // requires a key for ViewTicketsDb and model validation fails when none can be found.
        builder.ToTable("VIEWTICKETS").HasNoKey();
        // Properties are named by string, so renaming a member of ViewTicketsDb without changing
        // its entry here breaks the mapping. HasMaxLength only records metadata: a database
        // provider may use it to size parameters and columns, but values read from the view are
        // not truncated or checked against it.
        builder.Property("Tckid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Tckregid").HasMaxLength(14);
        builder.Property("Tckkjahr").HasMaxLength(8);
        // A length of 1 limits this column to a single character, while most identifier columns in
        // this view use 14.
        builder.Property("Tcknummerzusatz").HasMaxLength(1);
        // 4000 is the largest limit in this file and is used for the free-text columns such as
        // this one, Tcktechnischentext and Dokbemerkung. No length is derived from another, so
        // each one must be kept in step with the view's definition by hand.
        builder.Property("Tckkey").HasMaxLength(4000);
        builder.Property("Dokid").HasMaxLength(14);
        builder.Property("Tckverantwmitarbid").HasMaxLength(14);
        builder.Property("Tckaktteamid").HasMaxLength(14);
        builder.Property("Tckaktmitarbid").HasMaxLength(14);
        builder.Property("Priorid").HasMaxLength(14);
        builder.Property("Smzustandid").HasMaxLength(14);
        builder.Property("Tckbeschreibung").HasMaxLength(200);
        builder.Property("Tckoutlooktermintext").HasMaxLength(200);
        builder.Property("Tcktechnischentext").HasMaxLength(4000);
        builder.Property("Tckkundentext").HasMaxLength(4000);
        builder.Property("Tckvatertckid").HasMaxLength(14);
        builder.Property("Smfakartid").HasMaxLength(14);
        builder.Property("Epklaid").HasMaxLength(14);
        builder.Property("Smvertrid").HasMaxLength(14);
        builder.Property("Smvertridsla").HasMaxLength(14);
        builder.Property("Aufbewid").HasMaxLength(14);
        builder.Property("Lagerbewid").HasMaxLength(14);
        builder.Property("Vkrecidumbuchung").HasMaxLength(14);
        builder.Property("Vkrecid").HasMaxLength(14);
        builder.Property("Vklfsid").HasMaxLength(14);
        // The five numbered columns are configured one by one with the same length of 14. A sixth
        // column in the view would need its own line, because nothing here loops over them.
        builder.Property("Tckvatertckid1").HasMaxLength(14);
        builder.Property("Tckvatertckid2").HasMaxLength(14);
        builder.Property("Tckvatertckid3").HasMaxLength(14);
        builder.Property("Tckvatertckid4").HasMaxLength(14);
        builder.Property("Tckvatertckid5").HasMaxLength(14);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Dokekvkregid").HasMaxLength(14);
        builder.Property("Dokekvknummerzusatz").HasMaxLength(1);
        builder.Property("Doknummer").HasMaxLength(25);
        builder.Property("Dokkjahr").HasMaxLength(8);
        builder.Property("Kontoid").HasMaxLength(14);
        builder.Property("Liefid").HasMaxLength(14);
        builder.Property("Liefrechntraegerid").HasMaxLength(14);
        builder.Property("Lzusadrid").HasMaxLength(14);
        builder.Property("Projektlzusadrid").HasMaxLength(14);
        builder.Property("Kunid").HasMaxLength(14);
        builder.Property("Kunrechntraegerid").HasMaxLength(14);
        builder.Property("Kzusadrid").HasMaxLength(14);
        builder.Property("Projektkzusadrid").HasMaxLength(14);
        builder.Property("Korradrid").HasMaxLength(14);
        builder.Property("Kontaktid").HasMaxLength(14);
        builder.Property("Dokkorrsprid").HasMaxLength(3);
        builder.Property("Prjid").HasMaxLength(14);
        builder.Property("Pspdetid").HasMaxLength(14);
        builder.Property("Waehrid").HasMaxLength(14);
        builder.Property("Hauptwaehrid").HasMaxLength(14);
        builder.Property("Buchschabid").HasMaxLength(14);
        builder.Property("Preisschlid").HasMaxLength(14);
        builder.Property("Preislisteklaid").HasMaxLength(14);
        builder.Property("Zartid").HasMaxLength(14);
        builder.Property("Dokzustandid").HasMaxLength(14);
        builder.Property("Dokgruppeid").HasMaxLength(14);
        builder.Property("Depotid").HasMaxLength(14);
        builder.Property("Dokstellplatz").HasMaxLength(20);
        builder.Property("Gegendepotid").HasMaxLength(14);
        builder.Property("Dokgegenstellplatz").HasMaxLength(20);
        builder.Property("Lagerschabid").HasMaxLength(14);
        builder.Property("Vktransportid").HasMaxLength(14);
        builder.Property("Ektransportid").HasMaxLength(14);
        builder.Property("Mwstid").HasMaxLength(14);
        builder.Property("Lieferspesenmwstid").HasMaxLength(14);
        builder.Property("Verpackspesenmwstid").HasMaxLength(14);
        builder.Property("Bankspesenmwstid").HasMaxLength(14);
        builder.Property("Stempelspesenmwstid").HasMaxLength(14);
        builder.Property("Zahlungkontoid").HasMaxLength(14);
        builder.Property("Mitarbid").HasMaxLength(14);
        builder.Property("Vertrid").HasMaxLength(14);
        builder.Property("Versartid").HasMaxLength(14);
        builder.Property("Versmittelid").HasMaxLength(14);
        builder.Property("Fraid1").HasMaxLength(14);
        builder.Property("Fraid2").HasMaxLength(14);
        builder.Property("Fraid3").HasMaxLength(14);
        builder.Property("Liefbedid").HasMaxLength(14);
        builder.Property("Dokverpackart").HasMaxLength(4000);
        builder.Property("Dokgedrucktuser").HasMaxLength(14);
        builder.Property("Dokbemerkung").HasMaxLength(4000);
        builder.Property("Aufid").HasMaxLength(14);
        builder.Property("Bestid").HasMaxLength(14);
        builder.Property("Kassid").HasMaxLength(14);
        builder.Property("Tckkunauftragnummer").HasMaxLength(50);
        builder.Property("Vkrecgruppeid").HasMaxLength(14);
        builder.Property("Dokcig").HasMaxLength(20);
        builder.Property("Dokcup").HasMaxLength(20);
        builder.Property("Callid").HasMaxLength(14);
        builder.Property("Dokbarcodearchivierung").HasMaxLength(30);
        builder.Property("Doktokenarchivierung").HasMaxLength(50);
        builder.Property("Bnkaltid").HasMaxLength(14);
        // The ten numbered columns are listed individually with length 14 in the same way, and the
        // order of these calls has no effect on the resulting model.
        builder.Property("Dokkunhrchkunid1").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid2").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid3").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid4").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid5").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid6").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid7").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid8").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid9").HasMaxLength(14);
        builder.Property("Dokkunhrchkunid10").HasMaxLength(14);
        builder.Property("Doktipodocumento").HasMaxLength(4);
        builder.Property("Dokdocumentkind").HasMaxLength(5);
        builder.Property("Dokdocumentproperty").HasMaxLength(5);
        builder.Property("Doknumerobollo").HasMaxLength(14);
        builder.Property("Dokrup").HasMaxLength(50);
        builder.Property("Dokdec").HasMaxLength(50);
        builder.Property("Dokkodeausschr").HasMaxLength(50);
        builder.Property("Dokcondizionipagamento").HasMaxLength(4);
        builder.Property("Tckplantermin").HasMaxLength(100);
        builder.Property("Preisschlidmontage").HasMaxLength(14);
        builder.Property("Dokkunidsammellief").HasMaxLength(14);
        builder.Property("Dokvklfsidsammellief").HasMaxLength(14);
        builder.Property("Doklegdocidpdv").HasMaxLength(500);
        builder.Property("Doklegdocbenid").HasMaxLength(14);
        builder.Property("Tckoutlookterminbeschreibung").HasMaxLength(4000);
        builder.Property("Dokcodicedestinario").HasMaxLength(7);
        builder.Property("Tckprotokollierungnummer").HasMaxLength(100);
        builder.Property("Tckrifamministrazione").HasMaxLength(20);
        builder.Property("Aufstuid").HasMaxLength(14);
        builder.Property("Doktokenarchivierunger").HasMaxLength(50);
        builder.Property("Dokappinfotext").HasMaxLength(4000);
        builder.Property("Doklegdociddoc").HasMaxLength(15);
        builder.Property("Prjid2").HasMaxLength(14);
        builder.Property("Kunexporteurid").HasMaxLength(14);
        builder.Property("Eklfsid").HasMaxLength(14);
        builder.Property("Vklfsideingang").HasMaxLength(14);
        builder.Property("Tckzartid").HasMaxLength(14);
        builder.Property("Dokdiamantkey").HasMaxLength(10);
        // Any public read-write property of ViewTicketsDb that is not listed here is still mapped
        // by convention. It simply gets no length limit.
        builder.Property("Slaausgrundid").HasMaxLength(14);
    }
}
