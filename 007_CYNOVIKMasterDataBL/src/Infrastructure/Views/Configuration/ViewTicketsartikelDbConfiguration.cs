/*
 * Maps the ViewTicketsartikelDb entity onto the database object VIEWTICKETSARTIKEL as a keyless,
 * query-only type, and declares a maximum length for each of its text columns. EF Core runs
 * Configure while it builds the model, and the resulting metadata is then used for every query
 * against this entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// The class holds no state, so it can be applied to any model builder; its only effect is the
/// mapping written in Configure.
/// </summary>
public class ViewTicketsartikelDbConfiguration : IEntityTypeConfiguration<ViewTicketsartikelDb>
{
	/// <summary>
	/// The steps run in order on the builder: first the table name and keyless status, then one
	/// length per property.
	/// </summary>
	public void Configure(EntityTypeBuilder<ViewTicketsartikelDb> builder)
	{
		// HasNoKey makes EF Core treat rows as plain query results: they are not change-tracked,
		// so SaveChanges cannot insert, update or delete them, and no property needs to hold a
		// unique value.
		builder.ToTable("VIEWTICKETSARTIKEL").HasNoKey();

		// A maximum length is metadata on the property's type mapping; EF Core does not cut off or
		// reject longer strings when it reads rows.
		builder.Property(v => v.Tckartid).HasMaxLength(14);
		builder.Property(v => v.Firmaid).HasMaxLength(3);
		builder.Property(v => v.Tckid).HasMaxLength(14);
		builder.Property(v => v.Snid).HasMaxLength(14);
		builder.Property(v => v.Snidneu).HasMaxLength(14);
		builder.Property(v => v.Artid).HasMaxLength(14);
		builder.Property(v => v.Smartzustandid).HasMaxLength(14);
		// Long free-text columns such as remarks and descriptions are capped at 4000 here rather
		// than left unbounded.
		builder.Property(v => v.Tckartbemerkung).HasMaxLength(4000);
		builder.Property(v => v.Tckartbemerkung2).HasMaxLength(4000);
		builder.Property(v => v.Createuser).HasMaxLength(14);
		builder.Property(v => v.Updateuser).HasMaxLength(14);
		builder.Property(v => v.Tckregid).HasMaxLength(14);
		// This column allows up to 8 characters, unlike the 14 used for most of the id columns.
		builder.Property(v => v.Tckkjahr).HasMaxLength(8);
		// This is a single-character column; the same width is used for Dokekvknummerzusatz.
		builder.Property(v => v.Tcknummerzusatz).HasMaxLength(1);
		// Although its name looks like an identifier, this column is sized like the 4000-character
		// text columns.
		builder.Property(v => v.Tckkey).HasMaxLength(4000);
		builder.Property(v => v.Dokid).HasMaxLength(14);
		builder.Property(v => v.Tckverantwmitarbid).HasMaxLength(14);
		builder.Property(v => v.Tckaktteamid).HasMaxLength(14);
		builder.Property(v => v.Tckaktmitarbid).HasMaxLength(14);
		builder.Property(v => v.Priorid).HasMaxLength(14);
		builder.Property(v => v.Smzustandid).HasMaxLength(14);
		// This column is capped at 200 characters, a tighter limit than the other text columns.
		builder.Property(v => v.Tckbeschreibung).HasMaxLength(200);
		builder.Property(v => v.Tcktechnischentext).HasMaxLength(4000);
		builder.Property(v => v.Tckkundentext).HasMaxLength(4000);
		builder.Property(v => v.Tckvatertckid).HasMaxLength(14);
		builder.Property(v => v.Smfakartid).HasMaxLength(14);
		builder.Property(v => v.Epklaid).HasMaxLength(14);
		builder.Property(v => v.Smvertrid).HasMaxLength(14);
		builder.Property(v => v.Aufbewid).HasMaxLength(14);
		builder.Property(v => v.Aufstuid).HasMaxLength(14);
		builder.Property(v => v.Lagerbewid).HasMaxLength(14);
		builder.Property(v => v.Vkrecid).HasMaxLength(14);
		builder.Property(v => v.Vklfsid).HasMaxLength(14);
		// These five numbered columns share the 14-character width of Tckvatertckid.
		builder.Property(v => v.Tckvatertckid1).HasMaxLength(14);
		builder.Property(v => v.Tckvatertckid2).HasMaxLength(14);
		builder.Property(v => v.Tckvatertckid3).HasMaxLength(14);
		builder.Property(v => v.Tckvatertckid4).HasMaxLength(14);
		builder.Property(v => v.Tckvatertckid5).HasMaxLength(14);
		builder.Property(v => v.Dokekvkregid).HasMaxLength(14);
		builder.Property(v => v.Dokekvknummerzusatz).HasMaxLength(1);
		// This column allows 25 characters, wider than the 14 used for the id columns.
		builder.Property(v => v.Doknummer).HasMaxLength(25);
		builder.Property(v => v.Dokkjahr).HasMaxLength(8);
		builder.Property(v => v.Kontoid).HasMaxLength(14);
		builder.Property(v => v.Liefid).HasMaxLength(14);
		builder.Property(v => v.Liefrechntraegerid).HasMaxLength(14);
		builder.Property(v => v.Lzusadrid).HasMaxLength(14);
		builder.Property(v => v.Projektlzusadrid).HasMaxLength(14);
		builder.Property(v => v.Kunid).HasMaxLength(14);
		builder.Property(v => v.Kunrechntraegerid).HasMaxLength(14);
		builder.Property(v => v.Kzusadrid).HasMaxLength(14);
		builder.Property(v => v.Projektkzusadrid).HasMaxLength(14);
		builder.Property(v => v.Korradrid).HasMaxLength(14);
		builder.Property(v => v.Kontaktid).HasMaxLength(14);
		// This column is limited to 3 characters, the same width as Firmaid.
		builder.Property(v => v.Dokkorrsprid).HasMaxLength(3);
		builder.Property(v => v.Prjid).HasMaxLength(14);
		builder.Property(v => v.Waehrid).HasMaxLength(14);
		builder.Property(v => v.Hauptwaehrid).HasMaxLength(14);
		builder.Property(v => v.Buchschabid).HasMaxLength(14);
		builder.Property(v => v.Preisschlid).HasMaxLength(14);
		builder.Property(v => v.Preislisteklaid).HasMaxLength(14);
		builder.Property(v => v.Zartid).HasMaxLength(14);
		builder.Property(v => v.Dokzustandid).HasMaxLength(14);
		builder.Property(v => v.Dokgruppeid).HasMaxLength(14);
		builder.Property(v => v.Depotid).HasMaxLength(14);
		// This column and Dokgegenstellplatz both allow 20 characters.
		builder.Property(v => v.Dokstellplatz).HasMaxLength(20);
		builder.Property(v => v.Gegendepotid).HasMaxLength(14);
		builder.Property(v => v.Dokgegenstellplatz).HasMaxLength(20);
		builder.Property(v => v.Lagerschabid).HasMaxLength(14);
		builder.Property(v => v.Vktransportid).HasMaxLength(14);
		builder.Property(v => v.Ektransportid).HasMaxLength(14);
		builder.Property(v => v.Mwstid).HasMaxLength(14);
		builder.Property(v => v.Lieferspesenmwstid).HasMaxLength(14);
		builder.Property(v => v.Verpackspesenmwstid).HasMaxLength(14);
		builder.Property(v => v.Bankspesenmwstid).HasMaxLength(14);
		builder.Property(v => v.Stempelspesenmwstid).HasMaxLength(14);
		builder.Property(v => v.Zahlungkontoid).HasMaxLength(14);
		builder.Property(v => v.Mitarbid).HasMaxLength(14);
		builder.Property(v => v.Vertrid).HasMaxLength(14);
		builder.Property(v => v.Versartid).HasMaxLength(14);
		builder.Property(v => v.Versmittelid).HasMaxLength(14);
		// These three numbered columns all use the 14-character id width.
		builder.Property(v => v.Fraid1).HasMaxLength(14);
		builder.Property(v => v.Fraid2).HasMaxLength(14);
		builder.Property(v => v.Fraid3).HasMaxLength(14);
		builder.Property(v => v.Liefbedid).HasMaxLength(14);
		builder.Property(v => v.Dokverpackart).HasMaxLength(4000);
		builder.Property(v => v.Dokgedrucktuser).HasMaxLength(14);
		builder.Property(v => v.Dokbemerkung).HasMaxLength(4000);
		builder.Property(v => v.Kassid).HasMaxLength(14);
		// The last mapped column is limited to 10 characters; any property not listed here keeps
		// the length EF Core's conventions give it.
		builder.Property(v => v.Dokdiamantkey).HasMaxLength(10);
	}
}
