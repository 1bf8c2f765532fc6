/*
 * Describes VIEWAUFTRAEGEBEW_REPORTS to EF Core as a keyless, read-only entity and gives each
 * listed string column its maximum length. Configure only adds metadata while the model is built
 * and runs no query. The widths follow a few fixed sizes: 14 for ids, 3 for firm and language ids,
 * 10 for most codes, 50 for names, and 500 or 4000 for free text.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewAuftraegebew_ReportsDbConfiguration
	: IEntityTypeConfiguration<ViewAuftraegebew_ReportsDb>
{
	public void Configure(EntityTypeBuilder<ViewAuftraegebew_ReportsDb> builder)
	{
		// Without a key, EF Core cannot track or save these rows. Results are read-only snapshots,
		// and identical rows stay separate objects.
		builder.ToTable("VIEWAUFTRAEGEBEW_REPORTS")
			.HasNoKey();

		// Each string must match a member of ViewAuftraegebew_ReportsDb. Renaming that member
		// without changing the string breaks the model at runtime, not at compile time.
		builder.Property("Bewid")
			.HasMaxLength(14);
		builder.Property("Firmaid")
			.HasMaxLength(3);
		// Id is 14 wide like the other id columns, but because HasNoKey was called, EF Core does
		// not use it as a key.
		builder.Property("Id").HasMaxLength(14);
		builder.Property("Dokzustandid")
			.HasMaxLength(14);
		builder.Property("Depotid")
			.HasMaxLength(14);
		builder.Property("Stplid")
			.HasMaxLength(14);
		builder.Property("Depotkode")
			.HasMaxLength(10);
		// The Depot and Gegendepot columns come in matching pairs with identical widths; for
		// example, Depotkode and Gegendepotkode are both 10.
		builder.Property("Depotbezeichnung")
			.HasMaxLength(50);
		builder.Property("Bewstellplatz")
			.HasMaxLength(20);
		builder.Property("Gegendepotid")
			.HasMaxLength(14);
		builder.Property("Gegenstplid")
			.HasMaxLength(14);
		builder.Property("Gegendepotkode")
			.HasMaxLength(10);
		builder.Property("Gegendepotbezeichnung")
			.HasMaxLength(50);
		builder.Property("Bewgegenstellplatz")
			.HasMaxLength(20);
		builder.Property("Artid")
			.HasMaxLength(14);
		// Artkode allows 4000 characters, far wider than the 10 used by the other code columns
		// here.
		builder.Property("Artkode")
			.HasMaxLength(4000);
		builder.Property("Artmatrixid")
			.HasMaxLength(14);
		builder.Property("Stuid")
			.HasMaxLength(14);
		builder.Property("Bewkunartikelnummer")
			.HasMaxLength(30);
		builder.Property("Bewzeilentext")
			.HasMaxLength(4000);
		builder.Property("Bewzeilentextnohtml")
			.HasMaxLength(4000);
		// The kurz variant is capped at 250, while the two full line-text columns above allow
		// 4000.
		builder.Property("Bewzeilentextnohtmlkurz")
			.HasMaxLength(250);
		builder.Property("Bewmatrixtext")
			.HasMaxLength(500);
		// The Massvpk1, Massvpk2 and plain Mass groups repeat the same widths: 14 for the id, 10
		// for the code, 10 for the kuerzel and 50 for the bezeichnung.
		builder.Property("Massidvpk1")
			.HasMaxLength(14);
		builder.Property("Massvpk1kode")
			.HasMaxLength(10);
		builder.Property("Massvpk1kuerzel")
			.HasMaxLength(10);
		builder.Property("Massvpk1bezeichnung")
			.HasMaxLength(50);
		builder.Property("Massidvpk2")
			.HasMaxLength(14);
		builder.Property("Massvpk2kode")
			.HasMaxLength(10);
		builder.Property("Massvpk2kuerzel")
			.HasMaxLength(10);
		builder.Property("Massvpk2bezeichnung")
			.HasMaxLength(50);
		builder.Property("Massid")
			.HasMaxLength(14);
		builder.Property("Masskode")
			.HasMaxLength(10);
		builder.Property("Masskuerzel")
			.HasMaxLength(10);
		// Massbezeichnung is 50 here but 4000 in the VIEWARTIKELMASSEINHEITEN mapping, because
		// each view's limits are set independently.
		builder.Property("Massbezeichnung")
			.HasMaxLength(50);
		builder.Property("Herkunftpreisgrprabattid")
			.HasMaxLength(14);
		builder.Property("Preisaktidpreisgrprabatt")
			.HasMaxLength(14);
		builder.Property("Mwstid")
			.HasMaxLength(14);
		// Mwstkode is limited to 4, unlike the 10 used by the other code columns.
		builder.Property("Mwstkode")
			.HasMaxLength(4);
		builder.Property("Mwstbezeichnung")
			.HasMaxLength(50);
		builder.Property("Herkunftpreisid")
			.HasMaxLength(14);
		builder.Property("Herkunftrabattid")
			.HasMaxLength(14);
		builder.Property("Preisaktid")
			.HasMaxLength(14);
		builder.Property("Prjid")
			.HasMaxLength(14);
		builder.Property("Pspdetid")
			.HasMaxLength(14);
		builder.Property("Pspdetkalkid")
			.HasMaxLength(14);
		builder.Property("Kontoid")
			.HasMaxLength(14);
		builder.Property("Skontokontoid")
			.HasMaxLength(14);
		builder.Property("Koaid")
			.HasMaxLength(14);
		builder.Property("Koeid")
			.HasMaxLength(14);
		builder.Property("Vtsid")
			.HasMaxLength(14);
		builder.Property("Zktrid")
			.HasMaxLength(14);
		builder.Property("Bewverpackart")
			.HasMaxLength(50);
		builder.Property("Vertrid")
			.HasMaxLength(14);
		builder.Property("Bewbemerkung")
			.HasMaxLength(500);
		builder.Property("Createuser")
			.HasMaxLength(14);
		builder.Property("Updateuser")
			.HasMaxLength(14);
		builder.Property("Bewekpreisbemerkung")
			.HasMaxLength(500);
		builder.Property("Herkunftvertrprovid")
			.HasMaxLength(14);
		builder.Property("Angid")
			.HasMaxLength(14);
		builder.Property("Angbewid")
			.HasMaxLength(14);
		builder.Property("Anfid")
			.HasMaxLength(14);
		builder.Property("Anfbewid")
			.HasMaxLength(14);
		builder.Property("Bestid")
			.HasMaxLength(14);
		builder.Property("Bestbewid")
			.HasMaxLength(14);
		builder.Property("Raufbewid")
			.HasMaxLength(14);
		builder.Property("Smvertrid")
			.HasMaxLength(14);
		builder.Property("Smvertridabrechnuemenge")
			.HasMaxLength(14);
		builder.Property("Sprid")
			.HasMaxLength(3);
		builder.Property("Spralternativesprid")
			.HasMaxLength(3);
		builder.Property("Kundegargrpid")
			.HasMaxLength(14);
		builder.Property("Mitarbid")
			.HasMaxLength(14);
		// Bewstroption1 to 5 are capped at 500, while Bewstroption6 to 10 further down allow 4000.
		// So a 600-character value exceeds the model's limit for the first five but not for the
		// last five.
		builder.Property("Bewstroption1")
			.HasMaxLength(500);
		builder.Property("Bewstroption2")
			.HasMaxLength(500);
		builder.Property("Bewstroption3")
			.HasMaxLength(500);
		builder.Property("Bewstroption4")
			.HasMaxLength(500);
		builder.Property("Bewstroption5")
			.HasMaxLength(500);
		// Teuzuid, Teuzuid2 and Teuzuid3 each pair with a matching Bewteuzu mass id column, and
		// all six are 14 wide.
		builder.Property("Teuzuid")
			.HasMaxLength(14);
		builder.Property("Bewteuzumassid")
			.HasMaxLength(14);
		builder.Property("Teuzuid2")
			.HasMaxLength(14);
		builder.Property("Bewteuzu2massid")
			.HasMaxLength(14);
		builder.Property("Teuzuid3")
			.HasMaxLength(14);
		builder.Property("Bewteuzu3massid")
			.HasMaxLength(14);
		builder.Property("Vatersnid")
			.HasMaxLength(14);
		builder.Property("Gratiswarerelationid")
			.HasMaxLength(14);
		builder.Property("Bewgliederung")
			.HasMaxLength(100);
		builder.Property("Dokgruppeid")
			.HasMaxLength(14);
		builder.Property("Liefkzusadrid")
			.HasMaxLength(14);
		builder.Property("Konfigurationsnkunid")
			.HasMaxLength(14);
		builder.Property("Vertrid2")
			.HasMaxLength(14);
		builder.Property("Herkunftvertrprovid2")
			.HasMaxLength(14);
		builder.Property("Gruppierungsid")
			.HasMaxLength(14);
		builder.Property("Bewgruppierunglieferung")
			.HasMaxLength(50);
		builder.Property("Lieferungadrid")
			.HasMaxLength(14);
		builder.Property("Bewhinweisverpackung")
			.HasMaxLength(4000);
		builder.Property("Akkontorecbewid")
			.HasMaxLength(14);
		builder.Property("Bewstroption6")
			.HasMaxLength(4000);
		builder.Property("Bewstroption7")
			.HasMaxLength(4000);
		builder.Property("Bewstroption8")
			.HasMaxLength(4000);
		builder.Property("Bewstroption9")
			.HasMaxLength(4000);
		builder.Property("Bewstroption10")
			.HasMaxLength(4000);
		// Vatersnidmehrfach and Vatersnzeilenverknuepfung allow 4000, unlike the 14 of Vatersnid.
		builder.Property("Vatersnidmehrfach")
			.HasMaxLength(4000);
		builder.Property("Vatersnzeilenverknuepfung")
			.HasMaxLength(4000);
		builder.Property("Prjid2")
			.HasMaxLength(14);
		// This is the last configured column. Any member of the entity not listed here keeps EF
		// Core's convention-based mapping.
		builder.Property("Smvertridpacketart")
			.HasMaxLength(14);
	}
}
