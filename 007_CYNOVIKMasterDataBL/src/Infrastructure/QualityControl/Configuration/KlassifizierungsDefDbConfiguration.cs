/*
 * Maps the KlassifizierungsDefDb entity onto the KLASSIFIZIERUNGSDEF table for Entity Framework
 * Core. It gives each property its column name and, for the string-like ones, a fixed store type
 * and length. Configure only records metadata on the builder it is given: nothing is read or
 * written here, and the rules take effect once the context's model building applies this
 * configuration. The key gets its value from a generator on insert, and UpdateCnt guards updates
 * with an optimistic concurrency check. The directive here turns off nullable reference checking
 * for this file's code only; column nullability still comes from the entity class.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration lets a context apply this class through ApplyConfiguration
/// or an assembly scan. A configuration for the same entity applied later overrides any matching
/// setting made here.
/// </summary>
public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
{
    /// <summary>
    /// Each mapping is a builder chain keyed by a property lambda, so renaming an entity property
    /// breaks compilation here. The column-name strings are checked against the real table only
    /// when SQL runs against it.
    /// </summary>
    public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
    {
        // Without this call, EF would derive the table name from the DbSet or the entity class,
        // which could differ from the existing table.
        builder.ToTable("KLASSIFIZIERUNGSDEF");

        // ID alone is the primary key, so the change tracker identifies entities by it. Attaching
        // two instances with the same ID to one context throws.
        builder.HasKey(e => e.ID);

        // EF runs the generator only when an entity is added while ID still holds its CLR default
        // (null for a string), so an ID set beforehand is kept. Whatever the generator produces
        // has to fit the 14-character Char column KlaDefID.
        builder.Property(e => e.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("KlaDefID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // No column name is given, so FirmaID maps to a column of the same name. The same
        // convention applies to UpdateCnt, CreateUser, UpdateUser and TxtID below.
        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Kode is the narrowest Char mapping here, at six characters, stored as KlaDefKode.
        builder.Property(e => e.Kode)
            .HasColumnType("Char")
            .HasMaxLength(6)
            .HasColumnName("KlaDefKode");

        // A property mapped with only a column name keeps the store type the provider derives from
        // its CLR type. Changing that property's type in the entity therefore changes the expected
        // column type too.
        builder.Property(e => e.Typ)
            .HasColumnName("KlaDefTyp");

        builder.Property(e => e.Art)
            .HasColumnName("KlaDefArt");

        builder.Property(e => e.Ebenen)
            .HasColumnName("KlaDefEbenen");

        builder.Property(e => e.Folge)
            .HasColumnName("KlaDefFolge");

        // The three Bezeichnung columns and the thirty Ebene columns after them share one pattern:
        // Varchar2 with a maximum of 30 characters, under the property name prefixed by KlaDef.
        builder.Property(e => e.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefBezeichnung1");

        builder.Property(e => e.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefBezeichnung2");

        builder.Property(e => e.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefBezeichnung3");

        // Ebene labels come in groups of three for each number from 1 to 10. Each new group needs
        // all three mappings with matching column names.
        builder.Property(e => e.Ebene1Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene1Bez1");

        builder.Property(e => e.Ebene1Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene1Bez2");

        builder.Property(e => e.Ebene1Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene1Bez3");

        builder.Property(e => e.Ebene2Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene2Bez1");

        builder.Property(e => e.Ebene2Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene2Bez2");

        builder.Property(e => e.Ebene2Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene2Bez3");

        builder.Property(e => e.Ebene3Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene3Bez1");

        builder.Property(e => e.Ebene3Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene3Bez2");

        builder.Property(e => e.Ebene3Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene3Bez3");

        builder.Property(e => e.Ebene4Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene4Bez1");

        builder.Property(e => e.Ebene4Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene4Bez2");

        builder.Property(e => e.Ebene4Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene4Bez3");

        builder.Property(e => e.Ebene5Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene5Bez1");

        builder.Property(e => e.Ebene5Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene5Bez2");

        builder.Property(e => e.Ebene5Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene5Bez3");

        builder.Property(e => e.Ebene6Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene6Bez1");

        builder.Property(e => e.Ebene6Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene6Bez2");

        builder.Property(e => e.Ebene6Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene6Bez3");

        builder.Property(e => e.Ebene7Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene7Bez1");

        builder.Property(e => e.Ebene7Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene7Bez2");

        builder.Property(e => e.Ebene7Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene7Bez3");

        builder.Property(e => e.Ebene8Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene8Bez1");

        builder.Property(e => e.Ebene8Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene8Bez2");

        builder.Property(e => e.Ebene8Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene8Bez3");

        builder.Property(e => e.Ebene9Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene9Bez1");

        builder.Property(e => e.Ebene9Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene9Bez2");

        builder.Property(e => e.Ebene9Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene9Bez3");

        builder.Property(e => e.Ebene10Bez1)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene10Bez1");

        builder.Property(e => e.Ebene10Bez2)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene10Bez2");

        builder.Property(e => e.Ebene10Bez3)
            .HasColumnType("Varchar2")
            .HasMaxLength(30)
            .HasColumnName("KlaDefEbene10Bez3");

        builder.Property(e => e.Zone)
            .HasColumnName("KlaDefZone");

        builder.Property(e => e.WarenGruppe)
            .HasColumnName("KlaDefWarenGruppe");

        builder.Property(e => e.InventarGruppe)
            .HasColumnName("KlaDefInventarGruppe");

        builder.Property(e => e.PreisGruppe)
            .HasColumnName("KlaDefPreisGruppe");

        builder.Property(e => e.PreisListeKunde)
            .HasColumnName("KlaDefPreisListeKunde");

        builder.Property(e => e.PreisListeLieferant)
            .HasColumnName("KlaDefPreisListeLieferant");

        builder.Property(e => e.ProvisionsGrp)
            .HasColumnName("KlaDefProvisionsGrp");

        builder.Property(e => e.DispositionsGrp)
            .HasColumnName("KlaDefDispositionsGrp");

        builder.Property(e => e.EigenschaftGrp)
            .HasColumnName("KlaDefEigenschaftGrp");

        builder.Property(e => e.Gesperrt)
            .HasColumnName("KlaDefGesperrt");

        // The column name is spelled KlaDefInAktiv, with a capital A that the property name lacks.
        // The string is passed to the database exactly as written.
        builder.Property(e => e.Inaktiv)
            .HasColumnName("KlaDefInAktiv");

        // UpdateCnt is sent in the WHERE clause of every UPDATE and DELETE for this entity, using
        // the value originally read. If no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. EF does not change the value itself, so whatever writes
        // the entity decides whether the value moves between saves.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        // CreateUser and UpdateUser use the same 14-character Char width as the key.
        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.InternetSuche)
            .HasColumnName("KlaDefInternetSuche");

        // TxtID has the same Char(14) shape as ID, but no relationship to another table is
        // configured here.
        builder.Property(e => e.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.MitarbeiterFunktion)
            .HasColumnName("KlaDefMitarbeiterFunktion");

        builder.Property(e => e.Abteilung)
            .HasColumnName("KlaDefAbteilung");

        builder.Property(e => e.Zertifikat)
            .HasColumnName("KlaDefZertifikat");

        builder.Property(e => e.Provisionsklasse)
            .HasColumnName("KlaDefProvisionsklasse");

        builder.Property(e => e.Einsatzpauschale)
            .HasColumnName("KlaDefEinsatzpauschale");

        builder.Property(e => e.Farbe)
            .HasColumnName("KlaDefFarbe");

        builder.Property(e => e.Verrechnungsart)
            .HasColumnName("KlaDefVerrechnungsart");

        builder.Property(e => e.KalkGruppe)
            .HasColumnName("KlaDefKalkGruppe");

        builder.Property(e => e.AmortisatiosDaten)
            .HasColumnName("KlaDefAmortisatiosDaten");

        builder.Property(e => e.TourenplanKunde)
            .HasColumnName("KlaDefTourenplanKunde");

        builder.Property(e => e.ServiceVertraege)
            .HasColumnName("KlaDefServiceVertraege");

        builder.Property(e => e.SN)
            .HasColumnName("KlaDefSN");

        builder.Property(e => e.OutlookKategorie)
            .HasColumnName("KlaDefOutlookKategorie");

        builder.Property(e => e.Artikeltyp)
            .HasColumnName("KlaDefArtikeltyp");

        builder.Property(e => e.WartungsTyp)
            .HasColumnName("KlaDefWartungsTyp");

        builder.Property(e => e.Vertrag)
            .HasColumnName("KlaDefVertrag");

        builder.Property(e => e.Kopieren)
            .HasColumnName("KlaDefKopieren");

        builder.Property(e => e.QualMerkGrp)
            .HasColumnName("KlaDefQualMerkGrp");

        builder.Property(e => e.Jahreskalender)
            .HasColumnName("KlaDefJahreskalender");

        builder.Property(e => e.Stichwortparameter)
            .HasColumnName("KlaDefStichwortparameter");

        builder.Property(e => e.ZugriffslevelKunde)
            .HasColumnName("KlaDefZugriffslevelKunde");

        builder.Property(e => e.CallsTyp)
            .HasColumnName("KlaDefCallsTyp");

        builder.Property(e => e.Bonuspunkte)
            .HasColumnName("KlaDefBonuspunkte");

        builder.Property(e => e.Abschlusswahrsch)
            .HasColumnName("KlaDefAbschlusswahrsch");

        builder.Property(e => e.SortimentCluster)
            .HasColumnName("KlaDefSortimentCluster");

        builder.Property(e => e.ServiceKatalog)
            .HasColumnName("KlaDefServiceKatalog");

        builder.Property(e => e.KennZSla)
            .HasColumnName("KlaDefKennZSla");

        builder.Property(e => e.InPivotTable)
            .HasColumnName("KlaDefInPivotTable");

        // Any further scalar property on the entity that is not listed in this method is still
        // mapped by convention, to a column named exactly like the property rather than one with
        // the KlaDef prefix.
        builder.Property(e => e.ZugriffslevelLieferant)
            .HasColumnName("KlaDefZugriffslevelLieferant");


    }
}
