/*
 * Maps the keyless entity type ViewSmvertraegeDb onto VIEWSMVERTRAEGE and records a maximum string
 * length for each string property named below. EF Core calls Configure while building the model.
 * Each Property call looks up an existing property by its exact name, and HasMaxLength stores the
 * limit as model metadata. Because the type has no key, query results are untracked and cannot be
 * saved back. The configured lengths fall into a few groups: 14 for most id columns, 3 for Firmaid
 * and Sprid, 100 or 4000 for descriptive text, and a few short fixed limits in between.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewSmvertraegeDbConfiguration : IEntityTypeConfiguration<ViewSmvertraegeDb>
    {
        public void Configure(EntityTypeBuilder<ViewSmvertraegeDb> builder)
        {
            // HasNoKey is required for a type without a primary key; without it, model building
            // fails because no key can be found.
            builder.ToTable("VIEWSMVERTRAEGE").HasNoKey();
			builder.Property("Smvertrid").HasMaxLength(14);
			builder.Property("Firmaid").HasMaxLength(3);
			builder.Property("Smvertrregid").HasMaxLength(14);
			// Smvertrkjahr is limited to 8 characters, unlike the 14 used by the id columns around
			// it.
			builder.Property("Smvertrkjahr").HasMaxLength(8);
			// With a limit of 1, Smvertrnummerzusatz holds at most a single character.
			builder.Property("Smvertrnummerzusatz").HasMaxLength(1);
			builder.Property("Smvertrbezeichnung1").HasMaxLength(100);
			builder.Property("Smvertrbezeichnung2").HasMaxLength(100);
			builder.Property("Smvertrbezeichnung3").HasMaxLength(100);
			builder.Property("Smvertrtext").HasMaxLength(4000);
			// Every property must be named exactly as on the CLR type. A misspelled string
			// compiles but fails when EF Core builds the model.
			builder.Property("Kunrechntraegerid").HasMaxLength(14);
			builder.Property("Liefid").HasMaxLength(14);
			builder.Property("Epklaid").HasMaxLength(14);
			builder.Property("Epklaidfeiertage").HasMaxLength(14);
			builder.Property("Epklaidsamstag").HasMaxLength(14);
			builder.Property("Materialsmfakartid").HasMaxLength(14);
			builder.Property("Smvertrverantwmitarbid").HasMaxLength(14);
			builder.Property("Smvertrsachbearbmitarbid").HasMaxLength(14);
			builder.Property("Smvertrbemerkung").HasMaxLength(4000);
			builder.Property("Createuser").HasMaxLength(14);
			builder.Property("Updateuser").HasMaxLength(14);
			builder.Property("Priorid").HasMaxLength(14);
			builder.Property("Artid").HasMaxLength(14);
			builder.Property("Prjid").HasMaxLength(14);
			builder.Property("Poolsmvertrid").HasMaxLength(14);
			builder.Property("Zartid").HasMaxLength(14);
			// The Zartid and Bnkaltid columns come in three suffix variants, and each variant
			// keeps the same limit of 14.
			builder.Property("Bnkaltid").HasMaxLength(14);
			builder.Property("Zartidzaehlabrech").HasMaxLength(14);
			builder.Property("Bnkaltidzaehlabrech").HasMaxLength(14);
			builder.Property("Zartideinmalverrechn").HasMaxLength(14);
			builder.Property("Bnkaltideinmalverrechn").HasMaxLength(14);
			builder.Property("Waehrid").HasMaxLength(14);
			builder.Property("Kuengrid").HasMaxLength(14);
			builder.Property("Mwstid").HasMaxLength(14);
			builder.Property("Vktransportid").HasMaxLength(14);
			// Sprid uses 3 characters, matching the Firmaid limit rather than the 14 of the other
			// id columns.
			builder.Property("Sprid").HasMaxLength(3);
			builder.Property("Snid").HasMaxLength(14);
			builder.Property("Altersmvertrid").HasMaxLength(14);
			builder.Property("Smvertrstandort").HasMaxLength(100);
			builder.Property("Smvertrkey").HasMaxLength(4000);
			// Smvertrbezeichnung is a separate property from Smvertrbezeichnung1 to 3, and all
			// four are limited to 100.
			builder.Property("Smvertrbezeichnung").HasMaxLength(100);
			builder.Property("Artidabrechnkompkun").HasMaxLength(14);
			builder.Property("Artidabrechnkompvertr").HasMaxLength(14);
			builder.Property("Artidperiodefakttext").HasMaxLength(14);
			builder.Property("Smvertrkundevetrnr").HasMaxLength(30);
			builder.Property("Smvertrrechnungsgruppe").HasMaxLength(30);
			builder.Property("Vkrecgruppeid").HasMaxLength(14);
			builder.Property("Kunid").HasMaxLength(14);
			builder.Property("Kzusadrid").HasMaxLength(14);
			builder.Property("Liefrechntragerid").HasMaxLength(14);
			builder.Property("Korradrid").HasMaxLength(14);
			builder.Property("Smvertrkaartid").HasMaxLength(14);
			builder.Property("Smzustandid").HasMaxLength(14);
			builder.Property("Dokzustandid").HasMaxLength(14);
			builder.Property("Stuid").HasMaxLength(14);
			builder.Property("Smvertrkamietartid").HasMaxLength(14);
			builder.Property("Smvertrkapauschartid").HasMaxLength(14);
			builder.Property("Smvertrkaspesprorateartid").HasMaxLength(14);
			builder.Property("Smvertrkatextartikelid").HasMaxLength(14);
			builder.Property("Epklaidsonderzeit").HasMaxLength(14);
			builder.Property("Vertrid").HasMaxLength(14);
			// The next four columns have small individual limits of 20, 20, 7 and 20. Values
			// longer than these are not cut off by EF Core when they are read.
			builder.Property("Smvertrcig").HasMaxLength(20);
			builder.Property("Smvertrcup").HasMaxLength(20);
			builder.Property("Smvertrcodicedestinario").HasMaxLength(7);
			builder.Property("Smvertrrifamministrazione").HasMaxLength(20);
			builder.Property("Smvertrprotokollierungnummer").HasMaxLength(100);
			builder.Property("Smvertrkunauftragnummer").HasMaxLength(50);
			builder.Property("Bnkgrpid").HasMaxLength(14);
			builder.Property("Smvertrbarcodearchivierung").HasMaxLength(20);
			builder.Property("Smvertrtokenarchivierung").HasMaxLength(50);
			builder.Property("Aufid").HasMaxLength(14);
			builder.Property("Koeid").HasMaxLength(14);
			// The four colour-suffixed article id columns each use the id limit of 14.
			builder.Property("Smvertrartidblack").HasMaxLength(14);
			builder.Property("Smvertrartidyellow").HasMaxLength(14);
			builder.Property("Smvertrartidcyan").HasMaxLength(14);
			builder.Property("Smvertrartidmagenta").HasMaxLength(14);
			builder.Property("Smvertrrup").HasMaxLength(50);
			builder.Property("Smvertrdec").HasMaxLength(50);
			builder.Property("Smvertrkodeausschr").HasMaxLength(50);
			builder.Property("Smvertrwartartid").HasMaxLength(14);
			builder.Property("Smvertrwarttechbeschr").HasMaxLength(4000);
			builder.Property("Smvertrmitarbid4tck").HasMaxLength(14);
			builder.Property("Artidliefspes4liefmat").HasMaxLength(14);
			builder.Property("Kunexporteurid").HasMaxLength(14);
			builder.Property("Liefexporteurid").HasMaxLength(14);
			// Suffixed variants such as Smvertrid_Verknuepft are separate properties and must
			// match the CLR names, underscore included.
			builder.Property("Smvertrid_Verknuepft").HasMaxLength(14);
			builder.Property("Kunrechntraegerid_Pauschale").HasMaxLength(14);
			builder.Property("Kzusadrid_Pauschale").HasMaxLength(14);
			builder.Property("Kunrechntraegerid_Zaehler").HasMaxLength(14);
			builder.Property("Kzusadrid_Zaehler").HasMaxLength(14);
			builder.Property("Smvertrkontaktidwartung").HasMaxLength(14);
			builder.Property("Artidsmvertrfakttext").HasMaxLength(14);
			builder.Property("Smvertridkonfiguration").HasMaxLength(14);
			builder.Property("Kunrechntraegerid_Fremdfinanz").HasMaxLength(14);
			builder.Property("Artidsmvertrfakttext2").HasMaxLength(14);
			builder.Property("Kunidximportvertrag").HasMaxLength(14);
			builder.Property("Liefidximportvertrag").HasMaxLength(14);
			builder.Property("Kunrechntraegerid_Leasing").HasMaxLength(14);
			builder.Property("Jahrkalid").HasMaxLength(14);
			builder.Property("Vklfsid").HasMaxLength(14);
			builder.Property("Vkrecid").HasMaxLength(14);
			// The ten numbered option columns each allow 4000 characters here, where the option
			// columns of VIEWSMNOTIZEN allow 500.
			builder.Property("Smvertrstroption1").HasMaxLength(4000);
			builder.Property("Smvertrstroption2").HasMaxLength(4000);
			builder.Property("Smvertrstroption3").HasMaxLength(4000);
			builder.Property("Smvertrstroption4").HasMaxLength(4000);
			builder.Property("Smvertrstroption5").HasMaxLength(4000);
			builder.Property("Smvertrstroption6").HasMaxLength(4000);
			builder.Property("Smvertrstroption7").HasMaxLength(4000);
			builder.Property("Smvertrstroption8").HasMaxLength(4000);
			builder.Property("Smvertrstroption9").HasMaxLength(4000);
			builder.Property("Smvertrstroption10").HasMaxLength(4000);
			// Smvertrfaktsortierung is limited to 30, the same as Smvertrkundevetrnr and
			// Smvertrrechnungsgruppe.
			builder.Property("Smvertrfaktsortierung").HasMaxLength(30);
			// Ekpreisschlid is the last mapped column and uses the standard id limit of 14.
			builder.Property("Ekpreisschlid").HasMaxLength(14);
        }
    }
}
