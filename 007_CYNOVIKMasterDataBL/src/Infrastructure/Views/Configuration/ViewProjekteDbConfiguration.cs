/*
 * Maps the keyless entity ViewProjekteDb onto the database object VIEWPROJEKTE and sets a maximum
 * length for each listed column. Entity Framework Core runs Configure once while it builds the
 * model for a context that applies this configuration. After that the entity can be queried, but
 * because it has no key, its instances are not change-tracked and cannot be saved through
 * SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewProjekteDbConfiguration : IEntityTypeConfiguration<ViewProjekteDb>
{
    /// <summary>
    /// Each Property call names the member as a string, so renaming a member on ViewProjekteDb
    /// compiles fine and only fails when the model is built.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewProjekteDb> builder)
    {
        // HasNoKey marks the entity as keyless. Without it, EF would look for a key by convention
        // while building the model and fail if it found none.
        builder.ToTable("VIEWPROJEKTE").HasNoKey();
        // The length 14 is used for every id-style column below, and 3 for Firmaid and Sprid.
        // These limits are stored as model metadata and shape column types if EF generates schema.
        // They do not truncate or reject longer values that are read back.
        builder.Property("Prjid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        // 4000 is the cap for every long text column in this view, including code-like fields such
        // as Prjkode and Prjkey, not only the descriptive texts.
        builder.Property("Prjkode").HasMaxLength(4000);
        builder.Property("Prjbezeichnung1").HasMaxLength(100);
        builder.Property("Prjbezeichnung2").HasMaxLength(100);
        builder.Property("Prjbezeichnung3").HasMaxLength(100);
        builder.Property("Erstellmitarbid").HasMaxLength(14);
        builder.Property("Pvmitarbid").HasMaxLength(14);
        builder.Property("Vertrid").HasMaxLength(14);
        builder.Property("Kunid").HasMaxLength(14);
        builder.Property("Kunkontaktid").HasMaxLength(14);
        builder.Property("Korradrid").HasMaxLength(14);
        builder.Property("Korradrkontaktid").HasMaxLength(14);
        builder.Property("Liefid").HasMaxLength(14);
        builder.Property("Liefkontaktid").HasMaxLength(14);
        builder.Property("Dokzustandid").HasMaxLength(14);
        builder.Property("Artid").HasMaxLength(14);
        builder.Property("Prjartsuchtext").HasMaxLength(30);
        builder.Property("Prjarteinsatzbereich").HasMaxLength(4000);
        builder.Property("Prjartzieldefinition").HasMaxLength(4000);
        builder.Property("Prjereignistext").HasMaxLength(4000);
        builder.Property("Prjursachetext").HasMaxLength(4000);
        builder.Property("Abschlussmitarbid").HasMaxLength(14);
        builder.Property("Prjabschlusstext1").HasMaxLength(4000);
        builder.Property("Prjabschlusstext2").HasMaxLength(4000);
        builder.Property("Prjbemerkung").HasMaxLength(4000);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Prjbezeichnung").HasMaxLength(100);
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Kzusadrid").HasMaxLength(14);
        builder.Property("Lzusadrid").HasMaxLength(14);
        builder.Property("Depotid").HasMaxLength(14);
        builder.Property("Prjregid").HasMaxLength(14);
        // Prjkjahr is limited to 8 characters and Prjnummerzusatz to a single one, far below the
        // id and text columns around them.
        builder.Property("Prjkjahr").HasMaxLength(8);
        builder.Property("Prjnummerzusatz").HasMaxLength(1);
        builder.Property("Prjkey").HasMaxLength(4000);
        builder.Property("Prjintkode").HasMaxLength(20);
        builder.Property("Koeid").HasMaxLength(14);
        builder.Property("Zktrid").HasMaxLength(14);
        builder.Property("Prjabschlusspruefnotiz").HasMaxLength(4000);
        builder.Property("Waehrid").HasMaxLength(14);
        builder.Property("Hauptwaehrid").HasMaxLength(14);
        builder.Property("Preislisteklaid").HasMaxLength(14);
        builder.Property("Preisschlid").HasMaxLength(14);
        builder.Property("Preisschlidmontage").HasMaxLength(14);
        builder.Property("Mwstid").HasMaxLength(14);
        builder.Property("Prjcig").HasMaxLength(20);
        builder.Property("Prjcup").HasMaxLength(20);
        builder.Property("Bnkgrpid").HasMaxLength(14);
        builder.Property("Prjnummerkunde").HasMaxLength(20);
        builder.Property("Prjrup").HasMaxLength(50);
        builder.Property("Prjdec").HasMaxLength(50);
        builder.Property("Prjkodeausschr").HasMaxLength(50);
        builder.Property("Herstellid").HasMaxLength(14);
        builder.Property("Prjmitarbidwrkflow").HasMaxLength(14);
        // The two workflow filter columns get the same 4000 cap as the free-text fields, not the
        // 14 used by Prjmitarbidwrkflow. Any ViewProjekteDb string property missing from this list
        // keeps the provider default, with no maximum length set.
        builder.Property("Prjmitarbidwrkflowfilter").HasMaxLength(4000);
        builder.Property("Prjmitarbidwrkflowfilterwhere").HasMaxLength(4000);
    }
}
