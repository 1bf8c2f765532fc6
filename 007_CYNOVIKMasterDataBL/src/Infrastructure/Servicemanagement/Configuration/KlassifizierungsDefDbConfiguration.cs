/*
 * Maps the KlassifizierungsDefDb entity onto the KLASSIFIZIERUNGSDEF table for Entity Framework
 * Core. Most properties only get a column name with the KlaDef prefix. Key, company, code, user
 * and text reference columns get fixed-width Char types, and all label columns get Varchar2(30).
 * UpdateCnt is marked for optimistic concurrency. Any entity property not named here keeps EF
 * Core's naming and typing conventions.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

/// <summary>
/// Stateless configuration class. Because it implements IEntityTypeConfiguration, its settings only
/// take effect when the context's model building applies it.
/// </summary>
public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
{
    public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
    {
        // Without this call, EF Core would name the table after the DbSet or entity type, which
        // would not match the existing table.
        builder.ToTable("KLASSIFIZIERUNGSDEF");
        
        // The single-column key is what EF Core uses to track instances and to target the row in
        // UPDATE and DELETE statements.
        builder.HasKey(p => p.ID);        
        // On Add, EF Core runs the value generator only when ID still holds its CLR default, so an
        // ID set by the caller is kept. The column is fixed-width Char(14), so stored values
        // shorter than 14 characters come back blank-padded.
        builder.Property(p => p.ID).HasColumnName("KlaDefID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // No column name is given, so the column is named FirmaID by convention. Char(3) holds
        // exactly three characters.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Kode maps to a Char(6) column and gets the same blank padding as the other Char columns.
        builder.Property(p => p.Kode).HasColumnName("KlaDefKode").HasColumnType("Char").HasMaxLength(6);
        // Typ, Art, Ebenen and Folge only set a column name. Their database type comes from the
        // provider's default for each CLR type.
        builder.Property(p => p.Typ).HasColumnName("KlaDefTyp");
        builder.Property(p => p.Art).HasColumnName("KlaDefArt");
        builder.Property(p => p.Ebenen).HasColumnName("KlaDefEbenen");
        builder.Property(p => p.Folge).HasColumnName("KlaDefFolge");
        // Varchar2(30) columns are variable-length. EF Core does not check the maximum length
        // before saving, so a longer value fails when the database executes the statement.
        builder.Property(p => p.Bezeichnung1).HasColumnName("KlaDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Bezeichnung2).HasColumnName("KlaDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Bezeichnung3).HasColumnName("KlaDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(30);
        // The ten levels each have three label columns. Level n, label m maps to
        // KlaDefEbene{n}Bez{m}, for example Ebene4Bez2 maps to KlaDefEbene4Bez2. All of them are
        // Varchar2(30).
        builder.Property(p => p.Ebene1Bez1).HasColumnName("KlaDefEbene1Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene1Bez2).HasColumnName("KlaDefEbene1Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene1Bez3).HasColumnName("KlaDefEbene1Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene2Bez1).HasColumnName("KlaDefEbene2Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene2Bez2).HasColumnName("KlaDefEbene2Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene2Bez3).HasColumnName("KlaDefEbene2Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene3Bez1).HasColumnName("KlaDefEbene3Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene3Bez2).HasColumnName("KlaDefEbene3Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene3Bez3).HasColumnName("KlaDefEbene3Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene4Bez1).HasColumnName("KlaDefEbene4Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene4Bez2).HasColumnName("KlaDefEbene4Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene4Bez3).HasColumnName("KlaDefEbene4Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene5Bez1).HasColumnName("KlaDefEbene5Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene5Bez2).HasColumnName("KlaDefEbene5Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene5Bez3).HasColumnName("KlaDefEbene5Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene6Bez1).HasColumnName("KlaDefEbene6Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene6Bez2).HasColumnName("KlaDefEbene6Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene6Bez3).HasColumnName("KlaDefEbene6Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene7Bez1).HasColumnName("KlaDefEbene7Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene7Bez2).HasColumnName("KlaDefEbene7Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene7Bez3).HasColumnName("KlaDefEbene7Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene8Bez1).HasColumnName("KlaDefEbene8Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene8Bez2).HasColumnName("KlaDefEbene8Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene8Bez3).HasColumnName("KlaDefEbene8Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene9Bez1).HasColumnName("KlaDefEbene9Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene9Bez2).HasColumnName("KlaDefEbene9Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene9Bez3).HasColumnName("KlaDefEbene9Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene10Bez1).HasColumnName("KlaDefEbene10Bez1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene10Bez2).HasColumnName("KlaDefEbene10Bez2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Ebene10Bez3).HasColumnName("KlaDefEbene10Bez3").HasColumnType("Varchar2").HasMaxLength(30);
        // From here on, most mappings only rename the column. Type, length and nullability follow
        // convention.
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
        // The column name uses a capital A in InAktiv, unlike the property, and the name is passed
        // to the provider exactly as written.
        builder.Property(p => p.Inaktiv).HasColumnName("KlaDefInAktiv");
        // EF Core adds the original UpdateCnt value to the WHERE clause of UPDATE and DELETE. If
        // another writer has changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. This mapping does not change the value itself, and the
        // column keeps the conventional name UpdateCnt.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser use the same Char(14) width as the key and keep their property
        // names as column names.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.InternetSuche).HasColumnName("KlaDefInternetSuche");
        // TxtID is also a Char(14) column named by convention, the same shape as the ID column.
        builder.Property(p => p.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.MitarbeiterFunktion).HasColumnName("KlaDefMitarbeiterFunktion");
        builder.Property(p => p.Abteilung).HasColumnName("KlaDefAbteilung");
        builder.Property(p => p.Zertifikat).HasColumnName("KlaDefZertifikat");
        builder.Property(p => p.Provisionsklasse).HasColumnName("KlaDefProvisionsklasse");
        builder.Property(p => p.Einsatzpauschale).HasColumnName("KlaDefEinsatzpauschale");
        builder.Property(p => p.Farbe).HasColumnName("KlaDefFarbe");
        builder.Property(p => p.Verrechnungsart).HasColumnName("KlaDefVerrechnungsart");
        builder.Property(p => p.KalkGruppe).HasColumnName("KlaDefKalkGruppe");
        // Property and column name are used with the spelling AmortisatiosDaten exactly as
        // written, so both have to match the existing schema.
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
        // This is the last explicit mapping. The final four mappings (KennZSla, InPivotTable,
        // ZugriffslevelKunde and ZugriffslevelLieferant) follow the same rename-only pattern.
        builder.Property(p => p.ZugriffslevelLieferant).HasColumnName("KlaDefZugriffslevelLieferant");
    }
}
