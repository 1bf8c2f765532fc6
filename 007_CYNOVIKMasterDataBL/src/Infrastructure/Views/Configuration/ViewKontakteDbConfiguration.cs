/*
 * Maps the keyless ViewKontakteDb entity onto the VIEWKONTAKTE database object and gives each of
 * its address and contact string columns a maximum length. EF Core runs Configure while it builds
 * the model, and the lengths then become part of each column's metadata.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewKontakteDbConfiguration : IEntityTypeConfiguration<ViewKontakteDb>
    {
        public void Configure(EntityTypeBuilder<ViewKontakteDb> builder)
        {
            // HasNoKey lets rows be queried but keeps them out of change tracking, so no inserts,
            // updates or deletes go through SaveChanges.
            builder.ToTable("VIEWKONTAKTE").HasNoKey();
// Properties are named by string, so each name must match a ViewKontakteDb property exactly; a
// rename shows up only when the model is built, not at compile time.
builder.Property("Adrid").HasMaxLength(14);
builder.Property("Adrkorrsprid").HasMaxLength(3);
builder.Property("Adrsuchbegriff").HasMaxLength(30);
builder.Property("Adrbezeichnung").HasMaxLength(100);
builder.Property("Adrzusatz").HasMaxLength(100);
builder.Property("Adrstrasse").HasMaxLength(100);
builder.Property("Adrland").HasMaxLength(3);
builder.Property("Landid").HasMaxLength(14);
builder.Property("Adrplz").HasMaxLength(10);
builder.Property("Adrort").HasMaxLength(60);
builder.Property("Adrprovinz").HasMaxLength(2);
builder.Property("Adrisonr").HasMaxLength(2);
builder.Property("Adrmwstnr").HasMaxLength(28);
builder.Property("Adrsteuernr").HasMaxLength(16);
// Phone, fax and plain email columns allow 500 characters, while the separate PEC email columns
// allow only 80.
builder.Property("Adrtelefon").HasMaxLength(500);
builder.Property("Adrtelefax").HasMaxLength(500);
builder.Property("Adremail").HasMaxLength(500);
builder.Property("Adremailpec").HasMaxLength(80);
builder.Property("Adrurl").HasMaxLength(200);
builder.Property("Adranredeadresse").HasMaxLength(100);
builder.Property("Adranredebrief").HasMaxLength(100);
builder.Property("Adrexportuernummer").HasMaxLength(50);
builder.Property("Adrexportuerposition").HasMaxLength(5);
builder.Property("Firmengrpid").HasMaxLength(14);
// Kontaktid, Kontaktadrid and Adrid all share the width of 14.
builder.Property("Kontaktid").HasMaxLength(14);
builder.Property("Firmaid").HasMaxLength(3);
builder.Property("Kontaktadrid").HasMaxLength(14);
builder.Property("Kontaktkorrsprid").HasMaxLength(3);
builder.Property("Kontakttitel").HasMaxLength(100);
builder.Property("Kontaktvorname").HasMaxLength(100);
builder.Property("Kontaktnachname").HasMaxLength(100);
builder.Property("Kontaktbezeichnung").HasMaxLength(100);
builder.Property("Kontaktposition").HasMaxLength(100);
builder.Property("Kontakttelefon").HasMaxLength(500);
builder.Property("Kontakttelefax").HasMaxLength(500);
builder.Property("Kontaktemail").HasMaxLength(500);
builder.Property("Kontaktemailpec").HasMaxLength(80);
builder.Property("Kontakturl").HasMaxLength(200);
builder.Property("Kontaktanredeadresse").HasMaxLength(100);
builder.Property("Kontaktanredebrief").HasMaxLength(100);
// Createuser and Updateuser also use the width of 14.
builder.Property("Createuser").HasMaxLength(14);
builder.Property("Updateuser").HasMaxLength(14);
builder.Property("Benid").HasMaxLength(14);
builder.Property("Adrpostfachplz").HasMaxLength(10);
builder.Property("Adrpostfachnr").HasMaxLength(20);
builder.Property("Kontaktabteilung").HasMaxLength(100);
builder.Property("Kontaktimportid").HasMaxLength(14);
builder.Property("Adrhausnummer").HasMaxLength(20);
builder.Property("Adrpostfachort").HasMaxLength(60);
// Adridkontakt is 14 wide, the same as Adrid.
builder.Property("Adridkontakt").HasMaxLength(14);
        }
    }
}
