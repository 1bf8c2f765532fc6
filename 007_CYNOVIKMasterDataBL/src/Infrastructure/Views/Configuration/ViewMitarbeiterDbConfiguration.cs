/*
 * Maps the VIEWMITARBEITER database view onto the ViewMitarbeiterDb entity for EF Core, declares
 * it keyless and gives most of its string properties a maximum length. EF Core reads this mapping
 * once, when it builds the model, if the context applies this configuration. After that, queries
 * over ViewMitarbeiterDb select from VIEWMITARBEITER with these settings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;ViewMitarbeiterDb&gt; lets a context register this
/// class through ApplyConfiguration or ApplyConfigurationsFromAssembly instead of configuring the
/// entity inline in OnModelCreating.
/// </summary>
public class ViewMitarbeiterDbConfiguration : IEntityTypeConfiguration<ViewMitarbeiterDb>
{
    public void Configure(EntityTypeBuilder<ViewMitarbeiterDb> builder)
    {
        // HasNoKey makes the entity keyless. EF Core never tracks its instances and cannot insert,
        // update or delete them through SaveChanges, so rows are only read. Rows with equal values
        // come back as separate objects, because there is no key to merge them by.
        builder.ToTable("VIEWMITARBEITER")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        // These lengths only shape the model metadata, such as column types if a schema is
        // generated and parameter sizes. EF Core does not check lengths when reading, so a longer
        // value in the view is still returned whole.
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Mitarbkode).HasMaxLength(20);
        builder.Property(e => e.Mitarbnachname).HasMaxLength(50);
        builder.Property(e => e.Mitarbvorname).HasMaxLength(50);
        builder.Property(e => e.Adrid).HasMaxLength(14);
        builder.Property(e => e.Mitarbgeburtsort).HasMaxLength(50);
        builder.Property(e => e.Bnkgrpid).HasMaxLength(14);
        builder.Property(e => e.Bankid).HasMaxLength(14);
        builder.Property(e => e.Mitarbkontonummer).HasMaxLength(16);
        // Mitarbkontonummercin is limited to one character, the smallest length in this mapping.
        builder.Property(e=> e.Mitarbkontonummercin).HasMaxLength(1);
        builder.Property(e => e.Mitarbbarcode).HasMaxLength(20);
        // Mitarbbemerkung, Mitarbmailboxsyncstate and Mitarbaufgabensyncstate share the largest
        // length here, 4000.
        builder.Property(e => e.Mitarbbemerkung).HasMaxLength(4000);
        builder.Property(e => e.Benid).HasMaxLength(14);
        builder.Property(e => e.Vertrid).HasMaxLength(14);
        builder.Property(e => e.Smzeeid).HasMaxLength(14);
        builder.Property(e => e.Depotid).HasMaxLength(14);
        builder.Property(e => e.Updateuser).HasMaxLength(14);
        builder.Property(e => e.Createuser).HasMaxLength(14);
        builder.Property(e => e.Adrkorrsprid).HasMaxLength(3);
        builder.Property(e => e.Adrsuchbegriff).HasMaxLength(30);
        builder.Property(e => e.Adrbezeichnung).HasMaxLength(100);
        builder.Property(e => e.Adrzusatz).HasMaxLength(100);
        builder.Property(e => e.Adrstrasse).HasMaxLength(100);
        builder.Property(e => e.Adrland).HasMaxLength(3);
        builder.Property(e => e.Landid).HasMaxLength(14);
        builder.Property(e => e.Adrplz).HasMaxLength(10);
        builder.Property(e => e.Adrort).HasMaxLength(60);
        builder.Property(e => e.Adrprovinz).HasMaxLength(2);
        builder.Property(e => e.Adrisonr).HasMaxLength(2);
        builder.Property(e => e.Adrmwstnr).HasMaxLength(28);
        builder.Property(e => e.Adrsteuernr).HasMaxLength(16);
        // Adrtelefon, Adrtelefax and Adremail allow 500 characters while Adremailpec allows 80, so
        // each length must be matched to its own column rather than copied from a similar-looking
        // one.
        builder.Property(e => e.Adrtelefon).HasMaxLength(500);
        builder.Property(e => e.Adrtelefax).HasMaxLength(500);
        builder.Property(e => e.Adremail).HasMaxLength(500);
        builder.Property(e => e.Adremailpec).HasMaxLength(80);
        builder.Property(e => e.Adrurl).HasMaxLength(200);
        builder.Property(e => e.Adranredeadresse).HasMaxLength(100);
        builder.Property(e => e.Firmengrpid).HasMaxLength(14);
        builder.Property(e => e.Adranredebrief).HasMaxLength(100);
        builder.Property(e => e.Kontoid).HasMaxLength(14);
        builder.Property(e => e.Koeid).HasMaxLength(14);
        builder.Property(e => e.Mitarbpkwtyp).HasMaxLength(50);
        builder.Property(e => e.Mitarbpkwkennzeichen).HasMaxLength(10);
        builder.Property(e => e.Mitarbpkwsteuerps).HasMaxLength(50);
        builder.Property(e => e.Mitarbmatrikelnummer).HasMaxLength(10);
        builder.Property(e => e.Mitarboutlookname).HasMaxLength(500);
        builder.Property(e => e.Adrpostfachplz).HasMaxLength(10);
        builder.Property(e => e.Adrpostfachnr).HasMaxLength(20);
        builder.Property(e => e.Funktion).HasMaxLength(200);
        builder.Property(e => e.Adrhausnummer).HasMaxLength(20);
        builder.Property(e => e.Werkid).HasMaxLength(14);
        builder.Property(e => e.Mitarbmailboxsyncstate).HasMaxLength(4000);
        builder.Property(e => e.Mitarbaufgabensyncstate).HasMaxLength(4000);
        builder.Property(e => e.Mitarbindvaufgabenordner).HasMaxLength(100);
        builder.Property(e => e.Adrpostfachort).HasMaxLength(60);
        builder.Property(e => e.Mitarbiban).HasMaxLength(50);
        // Properties of ViewMitarbeiterDb not listed here keep EF Core conventions, so a string
        // without a HasMaxLength call has no maximum length in the model.
        builder.Property(e => e.Mitarbidwrkflowabwesvertretung).HasMaxLength(14);
    }
}
