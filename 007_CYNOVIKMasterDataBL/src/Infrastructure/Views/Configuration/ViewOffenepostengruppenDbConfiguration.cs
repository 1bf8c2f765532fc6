/*
 * Maps the entity to the VIEWOFFENEPOSTENGRUPPEN database object as a keyless type and sets a
 * maximum length on its text members. EF Core calls Configure while it builds the model, once the
 * context applies this configuration, and nothing here runs per query. Each property is named by a
 * string, so the name must match a member of the entity or building the model fails. Members that
 * are not named here keep EF's conventional mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewOffenepostengruppenDbConfiguration : IEntityTypeConfiguration<ViewOffenepostengruppenDb>
{
    public void Configure(EntityTypeBuilder<ViewOffenepostengruppenDb> builder)
    {
        builder.ToTable("VIEWOFFENEPOSTENGRUPPEN");
        // With no key, EF does not track these rows, so SaveChanges cannot insert, update or
        // delete them and Find is unavailable. Two identical rows from the view also come back as
        // two separate objects.
        builder.HasNoKey();
        builder.Property("Opgrpid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Kunid").HasMaxLength(14);
        builder.Property("Liefid").HasMaxLength(14);
        builder.Property("Kontoid").HasMaxLength(14);
        builder.Property("Opgrpdokumentnummer").HasMaxLength(25);
        // These two members allow 500 characters, twenty times the 25 allowed for
        // Opgrpdokumentnummer above.
        builder.Property("Opgrpdoknummernrechnung").HasMaxLength(500);
        builder.Property("Opgrpdoknummernzahlung").HasMaxLength(500);
        builder.Property("Zartid").HasMaxLength(14);
        builder.Property("Zahldokerstelltid").HasMaxLength(14);
        builder.Property("Opgrpzahldokbuchungid").HasMaxLength(14);
        builder.Property("Hauptwaehrid").HasMaxLength(14);
        builder.Property("Opgrpwaehrid").HasMaxLength(14);
        builder.Property("Bnkktoid").HasMaxLength(14);
        builder.Property("Briefid").HasMaxLength(14);
        builder.Property("Vlbriefid").HasMaxLength(14);
        builder.Property("Opgrpbemerkung").HasMaxLength(500);
        builder.Property("Opgrpschecknummer").HasMaxLength(20);
        builder.Property("Opgrpblockiertgrund").HasMaxLength(100);
        builder.Property("Opgrpblockiertfreinotiz").HasMaxLength(100);
        // At 4000 this is the widest cap in this mapping, eight times the 500 given to the remark
        // and option members.
        builder.Property("Opgrpzahlungsnotiz").HasMaxLength(4000);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Mitarbid").HasMaxLength(14);
        builder.Property("Journalregid").HasMaxLength(14);
        builder.Property("Opgrpzahldokrueckcausale").HasMaxLength(2);
        builder.Property("Opgrpzahldokrueckbezeichnung").HasMaxLength(50);
        builder.Property("Opgrpzahldokrueckbuchungid").HasMaxLength(14);
        builder.Property("Opgrpmandatnummer").HasMaxLength(35);
        builder.Property("Opgrpstroption1").HasMaxLength(500);
        builder.Property("Opgrpstroption2").HasMaxLength(500);
        builder.Property("Opgrpstroption3").HasMaxLength(500);
        builder.Property("Opgrpstroption4").HasMaxLength(500);
        builder.Property("Opgrpstroption5").HasMaxLength(500);
        builder.Property("Opgrpcig").HasMaxLength(20);
        builder.Property("Opgrpcup").HasMaxLength(20);
        builder.Property("Opgrprup").HasMaxLength(50);
        builder.Property("Opgrpdec").HasMaxLength(50);
        builder.Property("Opgrpkodeausschr").HasMaxLength(50);
    }
}
