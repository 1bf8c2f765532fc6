/*
 * Maps the ViewVklieferscheine_DokumenteDb entity onto the database object
 * VIEWVKLIEFERSCHEINE_DOKUMENTE for Entity Framework Core. The single Configure method first names
 * the target object and declares the entity keyless, then sets a maximum length on each listed
 * property. None of this runs per query: its only effect is on the model EF Core builds, and that
 * model decides how queries against this entity are translated and how their parameters are sized.
 * Order matters only in that every setting goes to the same builder passed in by EF Core.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration keeps this mapping out of the DbContext. The class
    /// holds no state, so any instance can be applied to a model builder.
    /// </summary>
    public class ViewVklieferscheine_DokumenteDbConfiguration : IEntityTypeConfiguration<ViewVklieferscheine_DokumenteDb>
    {
        /// <summary>
        /// EF Core calls this while building the model once the configuration is applied, and every
        /// step changes the passed builder. Properties are named by string, so the compiler cannot
        /// catch a misspelled or renamed property; the mismatch surfaces only when EF builds the
        /// model.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewVklieferscheine_DokumenteDb> builder)
        {
            // HasNoKey makes the entity keyless. EF Core can read its rows through queries but
            // never tracks them, so SaveChanges cannot insert, update or delete through this
            // entity. Duplicate rows come back as separate objects rather than being merged by
            // identity.
            builder.ToTable("VIEWVKLIEFERSCHEINE_DOKUMENTE").HasNoKey();

            // Most identifier columns in this mapping share the limit of 14. EF Core does not
            // reject a longer value on the client; the limit only shapes the declared column type
            // and the size of query parameters.
            builder
                .Property("Vklfsid")
                .HasMaxLength(14);

            builder
                .Property("Dokid")
                .HasMaxLength(14);

            // The limit of 3 matches Firmaid in ViewVkmwsttabelle_ReportsDbConfiguration below.
            // Changing one without the other gives the same-named column different widths in the
            // two mappings.
            builder
                .Property("Firmaid")
                .HasMaxLength(3);

            builder
                .Property("Vklfsregid")
                .HasMaxLength(14);

            // Vklfskjahr, Vkkjahr and Dokkjahr all use length 8, so keep them aligned if one
            // changes.
            builder
                .Property("Vklfskjahr")
                .HasMaxLength(8);

            // Vklfsnummerzusatz, Vknummerzusatz and Dokekvknummerzusatz are each single-character
            // fields with length 1.
            builder
                .Property("Vklfsnummerzusatz")
                .HasMaxLength(1);

            builder
                .Property("Vkregid")
                .HasMaxLength(14);

            builder
                .Property("Vkkjahr")
                .HasMaxLength(8);

            builder
                .Property("Vknummerzusatz")
                .HasMaxLength(1);

            // Vkkey is one of four properties capped at 4000, together with Dokverpackart,
            // Dokbemerkung and Dokappinfotext. These are the widest limits in this mapping.
            builder
                .Property("Vkkey")
                .HasMaxLength(4000);

            builder
                .Property("Fakschabid")
                .HasMaxLength(14);

            builder
                .Property("Mwstregid")
                .HasMaxLength(14);

            builder
                .Property("Fahrermitarbid")
                .HasMaxLength(14);

            builder
                .Property("Vkrecgruppeid")
                .HasMaxLength(14);

            // Vklfsaufloesendoknummer gets 10, while Doknummer below gets 25. The two number
            // fields therefore differ in width.
            builder
                .Property("Vklfsaufloesendoknummer")
                .HasMaxLength(10);

            // Text fields such as Vklfsaufloesengrund and Vklfskunauftragnummer are capped at 50
            // rather than the identifier width of 14.
            builder
                .Property("Vklfsaufloesengrund")
                .HasMaxLength(50);

            builder
                .Property("Vklfskunauftragnummer")
                .HasMaxLength(50);

            builder
                .Property("Vklfslagerschabid")
                .HasMaxLength(14);

            builder
                .Property("Dokkjahr")
                .HasMaxLength(8);

            builder
                .Property("Doknummer")
                .HasMaxLength(25);

            builder
                .Property("Kontoid")
                .HasMaxLength(14);

            builder
                .Property("Dokekvkregid")
                .HasMaxLength(14);

            builder
                .Property("Dokekvkschabid")
                .HasMaxLength(14);

            builder
                .Property("Dokekvknummerzusatz")
                .HasMaxLength(1);

            builder
                .Property("Liefid")
                .HasMaxLength(14);

            builder
                .Property("Liefrechntraegerid")
                .HasMaxLength(14);

            builder
                .Property("Lzusadrid")
                .HasMaxLength(14);

            builder
                .Property("Projektlzusadrid")
                .HasMaxLength(14);

            builder
                .Property("Kunid")
                .HasMaxLength(14);

            builder
                .Property("Kunrechntraegerid")
                .HasMaxLength(14);

            builder
                .Property("Kzusadrid")
                .HasMaxLength(14);

            builder
                .Property("Projektkzusadrid")
                .HasMaxLength(14);

            builder
                .Property("Korradrid")
                .HasMaxLength(14);

            builder
                .Property("Kontaktid")
                .HasMaxLength(14);

            // Dokkorrsprid uses 3 like Firmaid, not the usual 14, even though its name ends in id.
            builder
                .Property("Dokkorrsprid")
                .HasMaxLength(3);

            builder
                .Property("Prjid")
                .HasMaxLength(14);

            builder
                .Property("Tckid")
                .HasMaxLength(14);

            builder
                .Property("Waehrid")
                .HasMaxLength(14);

            builder
                .Property("Hauptwaehrid")
                .HasMaxLength(14);

            builder
                .Property("Buchschabid")
                .HasMaxLength(14);

            builder
                .Property("Preisschlid")
                .HasMaxLength(14);

            builder
                .Property("Preislisteklaid")
                .HasMaxLength(14);

            builder
                .Property("Zartid")
                .HasMaxLength(14);

            builder
                .Property("Dokzustandid")
                .HasMaxLength(14);

            builder
                .Property("Dokgruppeid")
                .HasMaxLength(14);

            builder
                .Property("Depotid")
                .HasMaxLength(14);

            // Dokstellplatz and Dokgegenstellplatz both use 20, while Depotid and Gegendepotid
            // keep 14.
            builder
                .Property("Dokstellplatz")
                .HasMaxLength(20);

            builder
                .Property("Gegendepotid")
                .HasMaxLength(14);

            builder
                .Property("Dokgegenstellplatz")
                .HasMaxLength(20);

            builder
                .Property("Stornoekkontoid")
                .HasMaxLength(14);

            builder
                .Property("Stornoekkoeid")
                .HasMaxLength(14);

            builder
                .Property("Lagerschabid")
                .HasMaxLength(14);

            builder
                .Property("Vktransportid")
                .HasMaxLength(14);

            builder
                .Property("Ektransportid")
                .HasMaxLength(14);

            builder
                .Property("Stgrpid")
                .HasMaxLength(14);

            builder
                .Property("Rtstgrpid")
                .HasMaxLength(14);

            builder
                .Property("Mwstid")
                .HasMaxLength(14);

            builder
                .Property("Stempelspesenmwstid")
                .HasMaxLength(14);

            builder
                .Property("Bankspesenmwstid")
                .HasMaxLength(14);

            builder
                .Property("Verpackspesenmwstid")
                .HasMaxLength(14);

            builder
                .Property("Lieferspesenmwstid")
                .HasMaxLength(14);

            builder
                .Property("Kautionmwstid")
                .HasMaxLength(14);

            builder
                .Property("Mitarbid")
                .HasMaxLength(14);

            builder
                .Property("Vertrid")
                .HasMaxLength(14);

            builder
                .Property("Gruppenvertrid")
                .HasMaxLength(14);

            builder
                .Property("Liefbedid")
                .HasMaxLength(14);

            builder
                .Property("Fraid1")
                .HasMaxLength(14);

            builder
                .Property("Fraid2")
                .HasMaxLength(14);

            builder
                .Property("Fraid3")
                .HasMaxLength(14);

            builder
                .Property("Versmittelid")
                .HasMaxLength(14);

            builder
                .Property("Versartid")
                .HasMaxLength(14);

            // Dokversarttext is the only property in this mapping capped at 200.
            builder
                .Property("Dokversarttext")
                .HasMaxLength(200);

            builder
                .Property("Liefbedid2")
                .HasMaxLength(14);

            builder
                .Property("Liefbedid3")
                .HasMaxLength(14);

            builder
                .Property("Waehridliefbed3")
                .HasMaxLength(14);

            builder
                .Property("Dokverpackart")
                .HasMaxLength(4000);

            builder
                .Property("Dokgedrucktuser")
                .HasMaxLength(14);

            builder
                .Property("Dokbemerkung")
                .HasMaxLength(4000);

            builder
                .Property("Zahlungkontoid")
                .HasMaxLength(14);

            builder
                .Property("Zahlungkoaid")
                .HasMaxLength(14);

            builder
                .Property("Zahlungkoeid")
                .HasMaxLength(14);

            builder
                .Property("Zahlungvtsid")
                .HasMaxLength(14);

            builder
                .Property("Zahlungzktrid")
                .HasMaxLength(14);

            builder
                .Property("Createuser")
                .HasMaxLength(14);

            builder
                .Property("Updateuser")
                .HasMaxLength(14);

            // Dokcig and Dokcup share the limit of 20.
            builder
                .Property("Dokcig")
                .HasMaxLength(20);

            builder
                .Property("Dokcup")
                .HasMaxLength(20);

            builder
                .Property("Bnkgrpid")
                .HasMaxLength(14);

            builder
                .Property("Bestid")
                .HasMaxLength(14);

            // Dokbarcodearchivierung gets 30, while Doktokenarchivierung and
            // Doktokenarchivierunger both get 50.
            builder
                .Property("Dokbarcodearchivierung")
                .HasMaxLength(30);

            builder
                .Property("Doktokenarchivierung")
                .HasMaxLength(50);

            builder
                .Property("Vertrid2")
                .HasMaxLength(14);

            builder
                .Property("Bnkaltid")
                .HasMaxLength(14);

            builder
                .Property("Vklfsgruppierunglieferung")
                .HasMaxLength(50);

            // Doktipodocumento and Dokcondizionipagamento are capped at 4, and Dokdocumentkind and
            // Dokdocumentproperty at 5.
            builder
                .Property("Doktipodocumento")
                .HasMaxLength(4);

            builder
                .Property("Dokdocumentkind")
                .HasMaxLength(5);

            builder
                .Property("Dokdocumentproperty")
                .HasMaxLength(5);

            builder
                .Property("Doknumerobollo")
                .HasMaxLength(14);

            builder
                .Property("Dokrup")
                .HasMaxLength(50);

            builder
                .Property("Dokdec")
                .HasMaxLength(50);

            builder
                .Property("Dokkodeausschr")
                .HasMaxLength(50);

            builder
                .Property("Dokcondizionipagamento")
                .HasMaxLength(4);

            builder
                .Property("Preisschlidmontage")
                .HasMaxLength(14);

            builder
                .Property("Dokkunidsammellief")
                .HasMaxLength(14);

            builder
                .Property("Dokvklfsidsammellief")
                .HasMaxLength(14);

            // Dokcodicedestinario uses 7, a width that no other property here has.
            builder
                .Property("Dokcodicedestinario")
                .HasMaxLength(7);

            builder
                .Property("Dokrifamministrazione")
                .HasMaxLength(20);

            // Doklegdocidpdv allows 500 characters, while Doklegdocbenid keeps the identifier
            // width of 14.
            builder
                .Property("Doklegdocidpdv")
                .HasMaxLength(500);

            builder
                .Property("Doklegdocbenid")
                .HasMaxLength(14);

            builder
                .Property("Kunexporteurid")
                .HasMaxLength(14);

            builder
                .Property("Liefexporteurid")
                .HasMaxLength(14);

            builder
                .Property("Prjid2")
                .HasMaxLength(14);

            builder
                .Property("Vklfsid3g")
                .HasMaxLength(14);

            builder
                .Property("Doktokenarchivierunger")
                .HasMaxLength(50);

            builder
                .Property("Dokappinfotext")
                .HasMaxLength(4000);

            // Doklegdociddoc uses 15, one more than the common identifier width, and it is the
            // only 15 in this mapping.
            builder
                .Property("Doklegdociddoc")
                .HasMaxLength(15);

            // This is the last property configured. Any property of the entity not listed in this
            // method gets no maximum length in the model.
            builder
                .Property("Dokdiamantkey")
                .HasMaxLength(10);



        }
    }
}
