/*
 * Maps the entity to the VIEWPRODUKTIONEN database object as a keyless type and sets a maximum
 * length on 107 of its members, one builder.Property call each. The members are named by strings,
 * so renaming a member of the entity without renaming it here makes model building fail when the
 * context applies this configuration. Members that are left out keep EF's conventional mapping.
 * Configure only shapes the model; the rows themselves come from whatever the view returns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewProduktionenDbConfiguration : IEntityTypeConfiguration<ViewProduktionenDb>
{
    public void Configure(EntityTypeBuilder<ViewProduktionenDb> builder)
    {
        builder.ToTable("VIEWPRODUKTIONEN");
        // A keyless type cannot be the principal end of a relationship, so no other entity can
        // reference it through a navigation. Its rows are returned untracked, and SaveChanges
        // never writes them.
        builder.HasNoKey();
        // Most members with id in the name are capped at 14, but Firmaid takes 3, Doklegdocidpdv
        // takes 500 and Doklegdociddoc takes 15. Check each column's length on its own instead of
        // copying it from a neighbouring line.
        builder.Property("Dokid").HasMaxLength(14);
        builder.Property("Doknummer").HasMaxLength(25);
        // Dokkjahr and Prodkjahr both use 8, unlike the 14 of the id members around them.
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
        builder.Property("Stempelspesenmwstid").HasMaxLength(14);
        builder.Property("Bankspesenmwstid").HasMaxLength(14);
        builder.Property("Verpackspesenmwstid").HasMaxLength(14);
        builder.Property("Lieferspesenmwstid").HasMaxLength(14);
        builder.Property("Zahlungkontoid").HasMaxLength(14);
        builder.Property("Mitarbid").HasMaxLength(14);
        builder.Property("Vertrid").HasMaxLength(14);
        builder.Property("Liefbedid").HasMaxLength(14);
        builder.Property("Fraid1").HasMaxLength(14);
        builder.Property("Fraid2").HasMaxLength(14);
        builder.Property("Fraid3").HasMaxLength(14);
        builder.Property("Versmittelid").HasMaxLength(14);
        builder.Property("Versartid").HasMaxLength(14);
        // Dokverpackart and Dokbemerkung allow 4000 characters, the widest cap used here. The
        // production instruction members further down share it.
        builder.Property("Dokverpackart").HasMaxLength(4000);
        builder.Property("Dokgedrucktuser").HasMaxLength(14);
        builder.Property("Dokbemerkung").HasMaxLength(4000);
        builder.Property("Prodid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Prodregid").HasMaxLength(14);
        builder.Property("Prodkjahr").HasMaxLength(8);
        // A single character is the narrowest cap in this mapping.
        builder.Property("Prodnummerzusatz").HasMaxLength(1);
        builder.Property("Prodkey").HasMaxLength(4000);
        builder.Property("Prodausganglagerschabid").HasMaxLength(14);
        builder.Property("Prodeinganglagerschabid").HasMaxLength(14);
        builder.Property("Lagerschabidumbuchungprod").HasMaxLength(14);
        builder.Property("Lagerschabidausschuss").HasMaxLength(14);
        builder.Property("Stplidproduktion").HasMaxLength(14);
        builder.Property("Prodausgangdepotid").HasMaxLength(14);
        builder.Property("Prodeingangdepotid").HasMaxLength(14);
        builder.Property("Proddepotid").HasMaxLength(14);
        builder.Property("Aufbewid").HasMaxLength(14);
        builder.Property("Aufstuid").HasMaxLength(14);
        builder.Property("Bestbewid").HasMaxLength(14);
        builder.Property("Beststuid").HasMaxLength(14);
        builder.Property("Stuid").HasMaxLength(14);
        builder.Property("Massidvpk1").HasMaxLength(14);
        builder.Property("Massidvpk2").HasMaxLength(14);
        builder.Property("Massid").HasMaxLength(14);
        builder.Property("Herkunftpreisid").HasMaxLength(14);
        builder.Property("Herkunftbearbpreisid").HasMaxLength(14);
        builder.Property("Prodstuid").HasMaxLength(14);
        builder.Property("Prodanleitung1").HasMaxLength(4000);
        builder.Property("Prodanleitung2").HasMaxLength(4000);
        builder.Property("Prodanleitung3").HasMaxLength(4000);
        // Prodbemerkung allows only 500, although the three instruction members just above allow
        // 4000.
        builder.Property("Prodbemerkung").HasMaxLength(500);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Prjid").HasMaxLength(14);
        builder.Property("Zusplid").HasMaxLength(14);
        builder.Property("Prodeingangstplid").HasMaxLength(14);
        builder.Property("Prodausgangstplid").HasMaxLength(14);
        builder.Property("Vertrid2").HasMaxLength(14);
        builder.Property("Bnkaltid").HasMaxLength(14);
        builder.Property("Prodzeichnung").HasMaxLength(100);
        // Each of the ten numbered members is mapped on its own line. Adding an eleventh would
        // need both a new member on the entity and a new line here.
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
        // These three members are capped at 4 or 5 characters, much tighter than the 14 of the id
        // members, so longer values do not fit the configured length.
        builder.Property("Doktipodocumento").HasMaxLength(4);
        builder.Property("Dokdocumentkind").HasMaxLength(5);
        builder.Property("Dokdocumentproperty").HasMaxLength(5);
        builder.Property("Doknumerobollo").HasMaxLength(14);
        // Dokcondizionipagamento has the same 4-character cap as Doktipodocumento.
        builder.Property("Dokcondizionipagamento").HasMaxLength(4);
        builder.Property("Preisschlidmontage").HasMaxLength(14);
        builder.Property("Dokkunidsammellief").HasMaxLength(14);
        builder.Property("Dokvklfsidsammellief").HasMaxLength(14);
        builder.Property("Doklegdocidpdv").HasMaxLength(500);
        builder.Property("Doklegdocbenid").HasMaxLength(14);
        builder.Property("Dokappinfotext").HasMaxLength(4000);
        // At 15, this is one more than the 14 used by the other id members.
        builder.Property("Doklegdociddoc").HasMaxLength(15);
        builder.Property("Dokdiamantkey").HasMaxLength(10);
    }
}
