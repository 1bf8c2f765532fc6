/*
 * Tells Entity Framework Core how the keyless ViewKundenzusatzadressenDb type maps onto the
 * database object VIEWKUNDENZUSATZADRESSEN and how long each configured string property may be.
 * The single Configure method does all the work. It first fixes the mapping target and the absence
 * of a key, then sets one maximum length per property in a fixed sequence. EF Core calls Configure
 * while it builds the model once this configuration is applied to the model builder, so these
 * settings are in place before any query against the type is translated. The class has no fields
 * and keeps no state between calls.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;T&gt; keeps the whole mapping of this one entity type
/// in a class of its own instead of inline model-building code.
/// </summary>
public class ViewKundenzusatzadressenDbConfiguration : IEntityTypeConfiguration<ViewKundenzusatzadressenDb>
{
    /// <summary>
    /// Each Property call refers to a member of ViewKundenzusatzadressenDb through a lambda, so
    /// renaming or removing such a member without updating this method fails at compile time rather
    /// than at run time.
    /// </summary>
    public void Configure(
        EntityTypeBuilder<ViewKundenzusatzadressenDb> builder)
    {
        // ToTable points every query for this type at VIEWKUNDENZUSATZADRESSEN, and HasNoKey makes
        // the type keyless: EF Core can read its rows but never tracks them, so they cannot be
        // inserted, updated or deleted through SaveChanges.
        builder.ToTable("VIEWKUNDENZUSATZADRESSEN")
            .HasNoKey();
        // HasMaxLength only records a length facet in the model; EF Core does not shorten or
        // reject longer strings itself, so a 15-character Adrid against the limit of 14 is left to
        // the database to deal with.
        builder.Property(p => p.Adrid)
            .HasMaxLength(14);
        builder.Property(p => p.Adrkorrsprid)
            .HasMaxLength(3);
        builder.Property(p => p.Adrsuchbegriff)
            .HasMaxLength(30);
        builder.Property(p => p.Adrbezeichnung)
            .HasMaxLength(100);
        builder.Property(p => p.Adrzusatz)
            .HasMaxLength(100);
        builder.Property(p => p.Adrstrasse)
            .HasMaxLength(100);
        builder.Property(p => p.Adrland)
            .HasMaxLength(3);
        // Most properties ending in id, such as Landid here, use the length 14, while Adrkorrsprid
        // and Firmaid use 3, so id limits differ from column to column and cannot be assumed to
        // match.
        builder.Property(p => p.Landid)
            .HasMaxLength(14);
        builder.Property(p => p.Adrplz)
            .HasMaxLength(10);
        builder.Property(p => p.Adrort)
            .HasMaxLength(60);
        builder.Property(p => p.Adrprovinz)
            .HasMaxLength(2);
        builder.Property(p => p.Adrisonr)
            .HasMaxLength(2);
        builder.Property(p => p.Adrmwstnr)
            .HasMaxLength(28);
        builder.Property(p => p.Adrsteuernr)
            .HasMaxLength(16);
        // Adrtelefon, Adrtelefax and Adremail each allow 500 characters, whereas Adremailpec just
        // below allows only 80.
        builder.Property(p => p.Adrtelefon)
            .HasMaxLength(500);
        builder.Property(p => p.Adrtelefax)
            .HasMaxLength(500);
        builder.Property(p => p.Adremail)
            .HasMaxLength(500);
        builder.Property(p => p.Adremailpec)
            .HasMaxLength(80);
        builder.Property(p => p.Adrurl)
            .HasMaxLength(200);
        builder.Property(p => p.Adranredeadresse)
            .HasMaxLength(100);
        builder.Property(p => p.Adranredebrief)
            .HasMaxLength(100);
        builder.Property(p => p.Adrexportuernummer)
            .HasMaxLength(50);
        builder.Property(p => p.Adrexportuerposition)
            .HasMaxLength(5);
        builder.Property(p => p.Firmengrpid)
            .HasMaxLength(14);
        // Kzusadrid, Firmaid and Kunid come after the plain address columns and start the
        // properties that carry the Kzusadr prefix or a foreign-style id.
        builder.Property(p => p.Kzusadrid)
            .HasMaxLength(14);
        builder.Property(p => p.Firmaid)
            .HasMaxLength(3);
        builder.Property(p => p.Kunid)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrsuchbegriff)
            .HasMaxLength(30);
        builder.Property(p => p.Mwstid)
            .HasMaxLength(14);
        builder.Property(p => p.Waehrid)
            .HasMaxLength(14);
        builder.Property(p => p.Zartid)
            .HasMaxLength(14);
        // The six Kzusadrzahlstop properties form two groups of von, bis and ziel, and every one
        // of them is limited to 4 characters.
        builder.Property(p => p.Kzusadrzahlstop1von)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrzahlstop1bis)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrzahlstop1ziel)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrzahlstop2von)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrzahlstop2bis)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrzahlstop2ziel)
            .HasMaxLength(4);
        builder.Property(p => p.Preisschlid)
            .HasMaxLength(14);
        builder.Property(p => p.Preislisteklaid)
            .HasMaxLength(14);
        builder.Property(p => p.Zoneklaid)
            .HasMaxLength(14);
        builder.Property(p => p.Versartid)
            .HasMaxLength(14);
        builder.Property(p => p.Versmittelid)
            .HasMaxLength(14);
        builder.Property(p => p.Fraid)
            .HasMaxLength(14);
        builder.Property(p => p.Vertrid)
            .HasMaxLength(14);
        builder.Property(p => p.Epklaid)
            .HasMaxLength(14);
        builder.Property(p => p.Liefbedid)
            .HasMaxLength(14);
        // Liefbedid2 repeats the 14-character limit of Liefbedid, and Liefbedidalternativ further
        // down uses the same length.
        builder.Property(p => p.Liefbedid2)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrverpackart)
            .HasMaxLength(50);
        // Kzusadrbemerkung shares the largest limit in this method, 4000, with Adradresse further
        // down.
        builder.Property(p => p.Kzusadrbemerkung)
            .HasMaxLength(4000);
        builder.Property(p => p.Createuser)
            .HasMaxLength(14);
        builder.Property(p => p.Updateuser)
            .HasMaxLength(14);
        // Vertrid2 to Vertrid5 keep the 14-character limit of Vertrid, and each of the five has a
        // label property of length 10 configured right after them.
        builder.Property(p => p.Vertrid2)
            .HasMaxLength(14);
        builder.Property(p => p.Vertrid3)
            .HasMaxLength(14);
        builder.Property(p => p.Vertrid4)
            .HasMaxLength(14);
        builder.Property(p => p.Vertrid5)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrvertrlabel)
            .HasMaxLength(10);
        builder.Property(p => p.Kzusadrvertr2label)
            .HasMaxLength(10);
        builder.Property(p => p.Kzusadrvertr3label)
            .HasMaxLength(10);
        builder.Property(p => p.Kzusadrvertr4label)
            .HasMaxLength(10);
        builder.Property(p => p.Kzusadrvertr5label)
            .HasMaxLength(10);
        builder.Property(p => p.Kzusadrevrechnungemail)
            .HasMaxLength(200);
        builder.Property(p => p.Kzusadrevmahnungemail)
            .HasMaxLength(200);
        // The Kzusadren properties that follow mix 50-character name and place fields with short
        // codes of 2 to 5 characters.
        builder.Property(p => p.Kzusadrennachname)
            .HasMaxLength(50);
        builder.Property(p => p.Kzusadrenvorname)
            .HasMaxLength(50);
        builder.Property(p => p.Kzusadrengeburtsort)
            .HasMaxLength(50);
        builder.Property(p => p.Kzusadrengeburtsprovinz)
            .HasMaxLength(2);
        builder.Property(p => p.Kzusadrenkatastral)
            .HasMaxLength(50);
        builder.Property(p => p.Kzusadrenkatastralkode)
            .HasMaxLength(5);
        builder.Property(p => p.Kzusadrensektion)
            .HasMaxLength(3);
        builder.Property(p => p.Tplklaid)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrenblattan)
            .HasMaxLength(5);
        builder.Property(p => p.Kzusadrenparzellean)
            .HasMaxLength(5);
        builder.Property(p => p.Kzusadrenparzelleerweitan)
            .HasMaxLength(4);
        builder.Property(p => p.Kzusadrenparzellesuban)
            .HasMaxLength(4);
        builder.Property(p => p.Bnkgrpid)
            .HasMaxLength(14);
        builder.Property(p => p.Bankid)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrcodicesia)
            .HasMaxLength(5);
        builder.Property(p => p.Kzusadrkontonummer)
            .HasMaxLength(16);
        // Kzusadrkontonummercin is the only property here limited to a single character.
        builder.Property(p => p.Kzusadrkontonummercin)
            .HasMaxLength(1);
        // Kzusadriban allows 31 characters and Kzusadrmandatnummer 35, longer than
        // Kzusadrkontonummer at 16.
        builder.Property(p => p.Kzusadriban)
            .HasMaxLength(31);
        builder.Property(p => p.Kzusadrmandatnummer)
            .HasMaxLength(35);
        builder.Property(p => p.Adrpostfachplz)
            .HasMaxLength(10);
        builder.Property(p => p.Adrpostfachnr)
            .HasMaxLength(20);
        builder.Property(p => p.Kzusadrevlieferavisemail)
            .HasMaxLength(200);
        // Adrhausnummer allows 20 characters, and the detailed address parts that follow, from
        // Adretage to Adrstassenrichtung, each allow 100.
        builder.Property(p => p.Adrhausnummer)
            .HasMaxLength(20);
        builder.Property(p => p.Adretage)
            .HasMaxLength(100);
        builder.Property(p => p.Adrappartment)
            .HasMaxLength(100);
        builder.Property(p => p.Adrgebaeude)
            .HasMaxLength(100);
        builder.Property(p => p.Adrbezirk)
            .HasMaxLength(100);
        builder.Property(p => p.Adrprovinzinternational)
            .HasMaxLength(100);
        builder.Property(p => p.Adrstrassenart)
            .HasMaxLength(100);
        builder.Property(p => p.Adrstassenrichtung)
            .HasMaxLength(100);
        builder.Property(p => p.Adradresse)
            .HasMaxLength(4000);
        builder.Property(p => p.Adrzusatz2)
            .HasMaxLength(100);
        builder.Property(p => p.Kzusadrvertrbesuchszeiten)
            .HasMaxLength(200);
        builder.Property(p => p.Kzusadranlieferzeiten)
            .HasMaxLength(200);
        builder.Property(p => p.Kzusadroeffnungszeiten)
            .HasMaxLength(200);
        // Kzusadrcodicedestinario and its b2b variant both use 7, while the b2b PEC variant at the
        // end uses 80, the same limit as Adremailpec.
        builder.Property(p => p.Kzusadrcodicedestinario)
            .HasMaxLength(7);
        builder.Property(p => p.Kzusadrrifamministrazione)
            .HasMaxLength(20);
        builder.Property(p => p.Kzusadrcig)
            .HasMaxLength(20);
        builder.Property(p => p.Kzusadrcup)
            .HasMaxLength(20);
        builder.Property(p => p.Adrpostfachort)
            .HasMaxLength(60);
        // Benid, Liefbedidalternativ and Stgrpid follow the common 14-character id length.
        builder.Property(p => p.Benid)
            .HasMaxLength(14);
        builder.Property(p => p.Liefbedidalternativ)
            .HasMaxLength(14);
        builder.Property(p => p.Stgrpid)
            .HasMaxLength(14);
        builder.Property(p => p.Kzusadrcodicedestinariob2b)
            .HasMaxLength(7);
        builder.Property(p => p.Kzusadrcodicedestinariob2bpec)
            .HasMaxLength(80);
    }
}
