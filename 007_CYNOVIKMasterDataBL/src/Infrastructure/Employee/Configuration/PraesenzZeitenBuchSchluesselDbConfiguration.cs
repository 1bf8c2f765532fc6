/*
 * Maps PraesenzZeitenBuchSchluesselDb onto the table PRAESENZZEITENBUCHSCHLUESSEL for Entity
 * Framework Core. Its key column PZBuchSchlID is what PraesenzZeitenBuchSchlZeitenDb points to
 * through its own PZBuchSchlID foreign key, so both mappings keep that value as Char with a max
 * length of 14. Most columns carry a PZBuchSchl prefix. FirmaID, OutTKatID and the audit fields
 * keep their property names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class PraesenzZeitenBuchSchluesselDbConfiguration() : IEntityTypeConfiguration<PraesenzZeitenBuchSchluesselDb>
{
    public void Configure(EntityTypeBuilder<PraesenzZeitenBuchSchluesselDb> builder)
    {
        builder.ToTable("PRAESENZZEITENBUCHSCHLUESSEL");

        builder.HasKey(q => q.ID);
        // As in the other two mappings, RadixNewIdValueGenerator creates ID on add when it is
        // unset.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14)
             .HasValueGenerator<RadixNewIdValueGenerator>()
             .HasColumnName("PZBuchSchlID");

        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Kode is a Char column with a max length of 10, while the three Bezeichnung columns are
        // Varchar2 columns of up to 100 characters each.
        builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(10)
            .HasColumnName("PZBuchSchlKode");

        builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100)
            .HasColumnName("PZBuchSchlBezeichnung1");
        builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100)
            .HasColumnName("PZBuchSchlBezeichnung2");
        builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100)
            .HasColumnName("PZBuchSchlBezeichnung3");

        builder.Property(q => q.Folge).HasColumnName("PZBuchSchlFolge");

        builder.Property(q => q.KontrolleSollStunde).HasColumnName("PZBuchSchlKontrolleSollStunde");

        // Each weekday from Montag to Sonntag has its own property and column, mapped only by
        // name, so the store types follow from the property types.
        builder.Property(q => q.Montag).HasColumnName("PZBuchSchlMontag");
        builder.Property(q => q.Dienstag).HasColumnName("PZBuchSchlDienstag");
        builder.Property(q => q.Mittwoch).HasColumnName("PZBuchSchlMittwoch");
        builder.Property(q => q.Donnerstag).HasColumnName("PZBuchSchlDonnerstag");
        builder.Property(q => q.Freitag).HasColumnName("PZBuchSchlFreitag");
        builder.Property(q => q.Samstag).HasColumnName("PZBuchSchlSamstag");
        builder.Property(q => q.Sonntag).HasColumnName("PZBuchSchlSonntag");

        builder.Property(q => q.Zeitausgleich).HasColumnName("PZBuchSchlZeitausgleich");

        builder.Property(q => q.KodexLohnbuero).HasColumnType("Varchar2").HasMaxLength(10)
            .HasColumnName("PZBuchSchlKodexLohnbuero");
        builder.Property(q => q.Warnung).HasColumnName("PZBuchSchlWarnung");

        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500)
            .HasColumnName("PZBuchSchlBemerkung");

        builder.Property(q => q.Gesperrt).HasColumnName("PZBuchSchlGesperrt");
        // Inaktiv maps to PZBuchSchlInAktiv, whose casing differs from the property name.
        builder.Property(q => q.Inaktiv).HasColumnName("PZBuchSchlInAktiv");
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Arbeitszeit, UrlaubsKonto and the settings from OutlookSync to KontrDauerRund use the
        // prefix spelled PZBuchschl with a lowercase s, and each name is used exactly as written.
        builder.Property(q => q.Arbeitszeit).HasColumnName("PZBuchschlArbeitszeit");
        builder.Property(q => q.KodexLohnbueroZusatz).HasColumnType("Varchar2").HasMaxLength(10)
            .HasColumnName("PZBuchSchlKodexLohnbueroZusatz");
        builder.Property(q => q.UrlaubsKonto).HasColumnName("PZBuchschlUrlaubsKonto");

        builder.Property(q => q.OutlookSync).HasColumnName("PZBuchschlOutlookSync");
        // OutTKatID gets no column name and no navigation here, so it is a plain Char value with a
        // max length of 14, not a configured relationship.
        builder.Property(q => q.OutTKatID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(q => q.EingabeZeiten).HasColumnName("PZBuchschlEingabeZeiten");
        builder.Property(q => q.KontrDauerRund).HasColumnName("PZBuchschlKontrDauerRund");
        builder.Property(q => q.GanzerTag).HasColumnName("PZBuchSchlGanzerTag");
        builder.Property(q => q.Stundenanzahl).HasColumnName("PZBuchSchlStundenanzahl");
        builder.Property(q => q.Feiertag).HasColumnName("PZBuchSchlFeiertag");
    }
}
