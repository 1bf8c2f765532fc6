/*
 * Maps the keyless read model ViewKundenDb onto the database object VIEWKUNDEN for EF Core and
 * sets a maximum length on each of its string properties. Once the configuration is registered, EF
 * Core calls Configure while it builds the model, and that model is then reused for every query
 * against the context. Because the type has no key, rows read through it are never change-tracked
 * and cannot be inserted, updated or deleted through SaveChanges. The lengths only describe the
 * columns, and EF Core neither trims nor checks values that come back from the view.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewKundenDbConfiguration : IEntityTypeConfiguration<ViewKundenDb>
{
    /// <summary>
    /// Each call only adds metadata to the builder, and the order of the calls does not matter. If
    /// a property were configured twice, the later HasMaxLength would replace the earlier one.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewKundenDb> builder)
    {
  		// The name VIEWKUNDEN is used exactly as written in the FROM clause of generated SQL.
  		// HasNoKey stops EF Core from looking for a key by convention, such as a property named
  		// Id, which would fail model validation if none existed. Keyless results are not
  		// identity-resolved, so two identical rows become two separate instances, and DbSet.Find
  		// cannot be used on this type.
  		builder.ToTable("VIEWKUNDEN").HasNoKey();        
		// Every length here is model metadata only. A longer value stored in the view is still
		// materialized in full, and changing a number here does not alter the view.
		builder.Property(p => p.Adrid).HasMaxLength(14);
		builder.Property(p => p.Adrsuchbegriff).HasMaxLength(30);
		builder.Property(p => p.Adrbezeichnung).HasMaxLength(100);
		builder.Property(p => p.Adrzusatz).HasMaxLength(100);
		builder.Property(p => p.Adrstrasse).HasMaxLength(100);
		builder.Property(p => p.Landid).HasMaxLength(14);
		builder.Property(p => p.Adrplz).HasMaxLength(10);
		builder.Property(p => p.Adrort).HasMaxLength(60);
		builder.Property(p => p.Adrprovinz).HasMaxLength(2);
		builder.Property(p => p.Adrisonr).HasMaxLength(2);
		builder.Property(p => p.Adrmwstnr).HasMaxLength(28);
		builder.Property(p => p.Adrsteuernr).HasMaxLength(16);
		builder.Property(p => p.Adrtelefon).HasMaxLength(500);
		builder.Property(p => p.Adrtelefax).HasMaxLength(500);
		builder.Property(p => p.Adremail).HasMaxLength(500);
		builder.Property(p => p.Adremailpec).HasMaxLength(80);
		builder.Property(p => p.Adrurl).HasMaxLength(200);
		builder.Property(p => p.Adranredeadresse).HasMaxLength(100);
		builder.Property(p => p.Adranredebrief).HasMaxLength(100);
		builder.Property(p => p.Adrkorrsprid).HasMaxLength(3);
		builder.Property(p => p.Adrexportuernummer).HasMaxLength(50);
		builder.Property(p => p.Adrexportuerposition).HasMaxLength(5);
		builder.Property(p => p.Firmengrpid).HasMaxLength(14);
		builder.Property(p => p.Kunid).HasMaxLength(14);
		// Firmaid is 3 long here and in both other view mappings, while most id references in this
		// list, including Kunid, use 14.
		builder.Property(p => p.Firmaid).HasMaxLength(3);
		builder.Property(p => p.Verwaltungadrid).HasMaxLength(14);
		builder.Property(p => p.Kunrechntraegerid).HasMaxLength(14);
		builder.Property(p => p.Benid).HasMaxLength(14);
		builder.Property(p => p.Mwstid).HasMaxLength(14);
		builder.Property(p => p.Waehrid).HasMaxLength(14);
		builder.Property(p => p.Zartid).HasMaxLength(14);
		builder.Property(p => p.Bankid).HasMaxLength(14);
		builder.Property(p => p.Bnkgrpid).HasMaxLength(14);
		builder.Property(p => p.Fraid).HasMaxLength(14);
		builder.Property(p => p.Vertrid).HasMaxLength(14);
		builder.Property(p => p.Kontoid).HasMaxLength(14);
		builder.Property(p => p.Erloeskontoid).HasMaxLength(14);
		builder.Property(p => p.Koeid).HasMaxLength(14);
		builder.Property(p => p.Versartid).HasMaxLength(14);
		builder.Property(p => p.Versmittelid).HasMaxLength(14);
		builder.Property(p => p.Kzusadrid).HasMaxLength(14);
		builder.Property(p => p.Projektkzusadrid).HasMaxLength(14);
		builder.Property(p => p.Mahngruppenid).HasMaxLength(14);
		builder.Property(p => p.Kunkuerzel).HasMaxLength(20);
		builder.Property(p => p.Kunliefnummer).HasMaxLength(20);
		builder.Property(p => p.Kunidstpar).HasMaxLength(14);
		builder.Property(p => p.Stgrpid).HasMaxLength(14);
		// The six Kunzahlstop properties share a length of 4: von, bis and ziel, once for 1 and
		// once for 2.
		builder.Property(p => p.Kunzahlstop1von).HasMaxLength(4);
		builder.Property(p => p.Kunzahlstop1bis).HasMaxLength(4);
		builder.Property(p => p.Kunzahlstop1ziel).HasMaxLength(4);
		builder.Property(p => p.Kunzahlstop2von).HasMaxLength(4);
		builder.Property(p => p.Kunzahlstop2bis).HasMaxLength(4);
		builder.Property(p => p.Kunzahlstop2ziel).HasMaxLength(4);
		builder.Property(p => p.Preisschlid).HasMaxLength(14);
		builder.Property(p => p.Preisschlanzeigeid).HasMaxLength(14);
		builder.Property(p => p.Kunkontonummer).HasMaxLength(16);
		// Kunkontonummercin and Kunabc are the only single-character columns in this mapping.
		builder.Property(p => p.Kunkontonummercin).HasMaxLength(1);
		builder.Property(p => p.Kuniban).HasMaxLength(31);
		builder.Property(p => p.Kunmandatnummer).HasMaxLength(35);
		builder.Property(p => p.Kunkreditlimitbemerkung).HasMaxLength(200);
		builder.Property(p => p.Liefbedid).HasMaxLength(14);
		builder.Property(p => p.Liefbedid2).HasMaxLength(14);
		builder.Property(p => p.Kunverpackart).HasMaxLength(50);
		builder.Property(p => p.Kunabc).HasMaxLength(1);
		// 4000 is the largest length used in this mapping. Seven properties share it:
		// Kunzahlungsnotiz, Kunbemerkung, Kunsalesappinfotext, Adradresse, Kunfidokontrolletext,
		// Kunmacroexportfatturapa and Kunmacroexportxrechnung.
		builder.Property(p => p.Kunzahlungsnotiz).HasMaxLength(4000);
		builder.Property(p => p.Kunexportuernummer).HasMaxLength(50);
		builder.Property(p => p.Kunexportuerposition).HasMaxLength(5);
		builder.Property(p => p.Kunbemerkung).HasMaxLength(4000);
		// Updateuser and Createuser use the same length of 14 as the id columns, and the two other
		// view mappings do the same.
		builder.Property(p => p.Updateuser).HasMaxLength(14);
		builder.Property(p => p.Createuser).HasMaxLength(14);
		// Vertrid2 through Vertrid5 match Vertrid at 14. The five properties from Kunvertrlabel to
		// Kunvertr5label each allow 10.
		builder.Property(p => p.Vertrid2).HasMaxLength(14);
		builder.Property(p => p.Vertrid3).HasMaxLength(14);
		builder.Property(p => p.Vertrid4).HasMaxLength(14);
		builder.Property(p => p.Vertrid5).HasMaxLength(14);
		builder.Property(p => p.Kunvertrlabel).HasMaxLength(10);
		builder.Property(p => p.Kunvertr2label).HasMaxLength(10);
		builder.Property(p => p.Kunvertr3label).HasMaxLength(10);
		builder.Property(p => p.Kunvertr4label).HasMaxLength(10);
		builder.Property(p => p.Kunvertr5label).HasMaxLength(10);
		// Each Kunev…email property allows 500, the same as Adrtelefon, Adrtelefax, Adremail and
		// Kunsupportemail. Adremailpec is limited to 80 and Kunxrecemail to 200.
		builder.Property(p => p.Kunevrechnungemail).HasMaxLength(500);
		builder.Property(p => p.Kunevlieferavisemail).HasMaxLength(500);
		builder.Property(p => p.Kunevzahlungsdokemail).HasMaxLength(500);
		builder.Property(p => p.Kunevmahnungemail).HasMaxLength(500);
		builder.Property(p => p.Kunevbezugsperson).HasMaxLength(100);
		builder.Property(p => p.Kuncodicesia).HasMaxLength(5);
		builder.Property(p => p.Kunintralandzahlung).HasMaxLength(2);
		builder.Property(p => p.Kunnachname).HasMaxLength(50);
		builder.Property(p => p.Kunvorname).HasMaxLength(50);
		builder.Property(p => p.Kungeburtsort).HasMaxLength(50);
		builder.Property(p => p.Kungeburtsprovinz).HasMaxLength(2);
		builder.Property(p => p.Kungeburtslandid).HasMaxLength(14);
		builder.Property(p => p.Landidgesvertr).HasMaxLength(14);
		builder.Property(p => p.Adrpostfachplz).HasMaxLength(10);
		builder.Property(p => p.Adrpostfachnr).HasMaxLength(20);
		builder.Property(p => p.Kunevsdbemail).HasMaxLength(500);
		builder.Property(p => p.Kunkodealt).HasMaxLength(30);
		builder.Property(p => p.Kunnummerexport).HasMaxLength(12);
		builder.Property(p => p.Priorid).HasMaxLength(14);
		builder.Property(p => p.Kunevsalesappemail).HasMaxLength(500);
		builder.Property(p => p.Kunsalesappinfotext).HasMaxLength(4000);
		builder.Property(p => p.Adrhausnummer).HasMaxLength(20);
		builder.Property(p => p.Adretage).HasMaxLength(100);
		builder.Property(p => p.Adrappartment).HasMaxLength(100);
		builder.Property(p => p.Adrgebaeude).HasMaxLength(100);
		builder.Property(p => p.Adrbezirk).HasMaxLength(100);
		builder.Property(p => p.Adrprovinzinternational).HasMaxLength(100);
		builder.Property(p => p.Adrstrassenart).HasMaxLength(100);
		builder.Property(p => p.Adrstassenrichtung).HasMaxLength(100);
		builder.Property(p => p.Adradresse).HasMaxLength(4000);
		builder.Property(p => p.Adrzusatz2).HasMaxLength(100);
		// Kunhrchkunid1 to Kunhrchkunid10 form a fixed series of ten columns, each 14 long like
		// Kunid.
		builder.Property(p => p.Kunhrchkunid1).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid2).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid3).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid4).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid5).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid6).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid7).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid8).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid9).HasMaxLength(14);
		builder.Property(p => p.Kunhrchkunid10).HasMaxLength(14);
		builder.Property(p => p.Kunvertrbesuchszeiten).HasMaxLength(200);
		builder.Property(p => p.Kunanlieferzeiten).HasMaxLength(200);
		builder.Property(p => p.Kunoeffnungszeiten).HasMaxLength(200);
		// Kuncodicedestinario and Kuncodicedestinariob2b are both 7 long, while
		// Kuncodicedestinariob2bpec allows 256.
		builder.Property(p => p.Kuncodicedestinario).HasMaxLength(7);
		builder.Property(p => p.Kunfidokontrolletext).HasMaxLength(4000);
		builder.Property(p => p.Kunriferimentoamministrazione).HasMaxLength(20);
		builder.Property(p => p.Kunevticketsaktivitatenemail).HasMaxLength(500);
		builder.Property(p => p.Liefidvertrkunpr).HasMaxLength(14);
		builder.Property(p => p.Kuncig).HasMaxLength(20);
		builder.Property(p => p.Kuncup).HasMaxLength(20);
		builder.Property(p => p.Adrpostfachort).HasMaxLength(60);
		builder.Property(p => p.Kunsupportemail).HasMaxLength(500);
		builder.Property(p => p.Kunmpscode).HasMaxLength(50);
		builder.Property(p => p.Kontaktidstandard).HasMaxLength(14);
		builder.Property(p => p.Liefbedidalternativ).HasMaxLength(14);
		builder.Property(p => p.Kuncodicedestinariob2b).HasMaxLength(7);
		builder.Property(p => p.Kuncodicedestinariob2bpec).HasMaxLength(256);
		builder.Property(p => p.Kunmacroexportfatturapa).HasMaxLength(4000);
		builder.Property(p => p.Kunidlottfiscale).HasMaxLength(50);
		builder.Property(p => p.Kunxrecleitwegid).HasMaxLength(50);
		builder.Property(p => p.Kunxrecemail).HasMaxLength(200);
		builder.Property(p => p.Kuncsrccustomername).HasMaxLength(100);
		builder.Property(p => p.Kuncsrccustomererpid).HasMaxLength(100);
		builder.Property(p => p.Buspartid).HasMaxLength(14);
		builder.Property(p => p.Kunevseriennummernemail).HasMaxLength(500);
		builder.Property(p => p.Kunevkundenvertraegeemail).HasMaxLength(500);
		builder.Property(p => p.Kunevstundenpaketeemail).HasMaxLength(500);
		builder.Property(p => p.Kunevangeboteemail).HasMaxLength(500);
		// Any property of ViewKundenDb not named in Configure keeps EF Core's conventional mapping
		// and gets no explicit length.
		builder.Property(p => p.Kunmacroexportxrechnung).HasMaxLength(4000);
    }
}
