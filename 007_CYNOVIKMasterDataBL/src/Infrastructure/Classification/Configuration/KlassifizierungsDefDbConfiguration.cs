/*
 * Maps the classification-definition entity KlassifizierungsDefDb onto the KLASSIFIZIERUNGSDEF
 * table with the EF Core Fluent API. EF Core runs Configure once while it builds the model, and
 * the key, column names, types and lengths set here decide the SQL that later queries and saves
 * produce. Most columns are the property name prefixed with KlaDef. The key gets its value from
 * RadixNewIdValueGenerator, and UpdateCnt guards updates as a concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration;

/// <summary>
/// Holds no state of its own. EF Core uses it as the mapping for KlassifizierungsDefDb wherever it
/// is applied to a ModelBuilder.
/// </summary>
public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
{
    /// <summary>
    /// Works on a model under construction, so a change here alters the mapping for every context
    /// that uses that model. A later call that sets the same facet on the same property overrides
    /// an earlier one.
    /// </summary>
    public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
    {
        // The table name is passed exactly as written. No schema is given, so the provider's
        // default schema applies.
        builder.ToTable("KLASSIFIZIERUNGSDEF");
        // ID is the only primary key, so EF tracks instances by it. Attaching two different
        // instances with the same ID to one context raises an error.
        builder.HasKey(p => p.ID);
        // Stored in a 14-character Char column named KlaDefID. When an entity is added with ID
        // still at its CLR default, EF asks RadixNewIdValueGenerator for a value; an ID that is
        // already set is kept.
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KlaDefID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID keeps its property name as its column name. It is the only 3-wide Char column
        // here, beside Kode at 6 and the 14-wide ID and user fields.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Char columns are fixed width under the SQL standard, so a Kode shorter than 6 characters
        // is stored padded with blanks to that width.
        builder.Property(p => p.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("KlaDefKode");
        // Typ, Art, Ebenen and Folge only get a column name. Their store types come from the CLR
        // property types by convention.
        builder.Property(p => p.Typ).HasColumnName("KlaDefTyp");
        builder.Property(p => p.Art).HasColumnName("KlaDefArt");
        builder.Property(p => p.Ebenen).HasColumnName("KlaDefEbenen");
        builder.Property(p => p.Folge).HasColumnName("KlaDefFolge");
        // Three descriptive labels, each Varchar2 with a maximum length of 30. The type string
        // goes to the provider unchanged, so it has to be a type the target database knows.
        builder.Property(p => p.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefBezeichnung1");
        builder.Property(p => p.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefBezeichnung2");
        builder.Property(p => p.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefBezeichnung3");
        // Ten levels with three labels each give 30 columns, Ebene1Bez1 through Ebene10Bez3, all
        // Varchar2 of length 30. Each is named KlaDef plus the property name, so a new level would
        // follow the same three-line pattern.
        builder.Property(p => p.Ebene1Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene1Bez1");
        builder.Property(p => p.Ebene1Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene1Bez2");
        builder.Property(p => p.Ebene1Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene1Bez3");
        builder.Property(p => p.Ebene2Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene2Bez1");
        builder.Property(p => p.Ebene2Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene2Bez2");
        builder.Property(p => p.Ebene2Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene2Bez3");
        builder.Property(p => p.Ebene3Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene3Bez1");
        builder.Property(p => p.Ebene3Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene3Bez2");
        builder.Property(p => p.Ebene3Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene3Bez3");
        builder.Property(p => p.Ebene4Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene4Bez1");
        builder.Property(p => p.Ebene4Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene4Bez2");
        builder.Property(p => p.Ebene4Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene4Bez3");
        builder.Property(p => p.Ebene5Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene5Bez1");
        builder.Property(p => p.Ebene5Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene5Bez2");
        builder.Property(p => p.Ebene5Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene5Bez3");
        builder.Property(p => p.Ebene6Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene6Bez1");
        builder.Property(p => p.Ebene6Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene6Bez2");
        builder.Property(p => p.Ebene6Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene6Bez3");
        builder.Property(p => p.Ebene7Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene7Bez1");
        builder.Property(p => p.Ebene7Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene7Bez2");
        builder.Property(p => p.Ebene7Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene7Bez3");
        builder.Property(p => p.Ebene8Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene8Bez1");
        builder.Property(p => p.Ebene8Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene8Bez2");
        builder.Property(p => p.Ebene8Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene8Bez3");
        builder.Property(p => p.Ebene9Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene9Bez1");
        builder.Property(p => p.Ebene9Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene9Bez2");
        builder.Property(p => p.Ebene9Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene9Bez3");
        builder.Property(p => p.Ebene10Bez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene10Bez1");
        builder.Property(p => p.Ebene10Bez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene10Bez2");
        builder.Property(p => p.Ebene10Bez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("KlaDefEbene10Bez3");
        // From here on, the group and flag fields are only renamed to KlaDef plus the property
        // name. Their types are again inferred by convention.
        builder.Property(p => p.Zone).HasColumnName("KlaDefZone");
        builder.Property(p => p.WarenGruppe).HasColumnName("KlaDefWarenGruppe");
        builder.Property(p => p.InventarGruppe).HasColumnName("KlaDefInventarGruppe");
        builder.Property(p => p.PreisGruppe).HasColumnName("KlaDefPreisGruppe");
        builder.Property(p => p.PreisListeKunde).HasColumnName("KlaDefPreisListeKunde");
        builder.Property(p => p.PreisListeLieferant).HasColumnName("KlaDefPreisListeLieferant");
        builder.Property(p => p.ProvisionsGrp).HasColumnName("KlaDefProvisionsGrp");
        builder.Property(p => p.DispositionsGrp).HasColumnName("KlaDefDispositionsGrp");
        builder.Property(p => p.EigenschaftGrp).HasColumnName("KlaDefEigenschaftGrp");
        builder.Property(p => p.Gesperrt).HasColumnName("KlaDefGesperrt");
        // The column spells InAktiv with a capital A, while the property is Inaktiv. The string
        // here is what reaches SQL, so keep it as it is if the property is renamed.
        builder.Property(p => p.Inaktiv).HasColumnName("KlaDefInAktiv");
        // EF puts the UpdateCnt value it read into the WHERE clause of each UPDATE and DELETE it
        // issues for this entity. If the stored value no longer matches, no row is affected and
        // SaveChanges throws DbUpdateConcurrencyException. This mapping does not change the value
        // itself.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        // CreateUser, UpdateUser and TxtID are 14-character Char columns, the same width as the
        // key, and keep their property names as column names.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.InternetSuche).HasColumnName("KlaDefInternetSuche");
        builder.Property(p => p.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.MitarbeiterFunktion).HasColumnName("KlaDefMitarbeiterFunktion");
        builder.Property(p => p.Abteilung).HasColumnName("KlaDefAbteilung");
        builder.Property(p => p.Zertifikat).HasColumnName("KlaDefZertifikat");
        builder.Property(p => p.Provisionsklasse).HasColumnName("KlaDefProvisionsklasse");
        builder.Property(p => p.Einsatzpauschale).HasColumnName("KlaDefEinsatzpauschale");
        builder.Property(p => p.Farbe).HasColumnName("KlaDefFarbe");
        builder.Property(p => p.Verrechnungsart).HasColumnName("KlaDefVerrechnungsart");
        builder.Property(p => p.KalkGruppe).HasColumnName("KlaDefKalkGruppe");
        builder.Property(p => p.AmortisatiosDaten).HasColumnName("KlaDefAmortisatiosDaten");
        builder.Property(p => p.TourenplanKunde).HasColumnName("KlaDefTourenplanKunde");
        builder.Property(p => p.ServiceVertraege).HasColumnName("KlaDefServiceVertraege");
        builder.Property(p => p.SN).HasColumnName("KlaDefSN");
        builder.Property(p => p.OutlookKategorie).HasColumnName("KlaDefOutlookKategorie");
        builder.Property(p => p.Artikeltyp).HasColumnName("KlaDefArtikeltyp");
        builder.Property(p => p.WartungsTyp).HasColumnName("KlaDefWartungsTyp");
        builder.Property(p => p.Vertrag).HasColumnName("KlaDefVertrag");
        builder.Property(p => p.Kopieren).HasColumnName("KlaDefKopieren");
        builder.Property(p => p.QualMerkGrp).HasColumnName("KlaDefQualMerkGrp");
        builder.Property(p => p.Jahreskalender).HasColumnName("KlaDefJahreskalender");
        builder.Property(p => p.Stichwortparameter).HasColumnName("KlaDefStichwortparameter");
        builder.Property(p => p.ZugriffslevelKunde).HasColumnName("KlaDefZugriffslevelKunde");
        builder.Property(p => p.CallsTyp).HasColumnName("KlaDefCallsTyp");
        builder.Property(p => p.Bonuspunkte).HasColumnName("KlaDefBonuspunkte");
        builder.Property(p => p.Abschlusswahrsch).HasColumnName("KlaDefAbschlusswahrsch");
        builder.Property(p => p.SortimentCluster).HasColumnName("KlaDefSortimentCluster");
        builder.Property(p => p.ServiceKatalog).HasColumnName("KlaDefServiceKatalog");
        builder.Property(p => p.KennZSla).HasColumnName("KlaDefKennZSla");
        builder.Property(p => p.InPivotTable).HasColumnName("KlaDefInPivotTable");
        // Any property of KlassifizierungsDefDb not named in Configure is still mapped by
        // convention to a column of its own name, unless it is ignored elsewhere.
        builder.Property(p => p.ZugriffslevelLieferant).HasColumnName("KlaDefZugriffslevelLieferant");
    }
}
