/*
 * Maps the KlassifizierungsDefDb entity onto the KLASSIFIZIERUNGSDEF table for Entity Framework
 * Core when a model builder applies this configuration. Most properties are mapped to a column
 * named with a "KlaDef" prefix plus the property name. The key, firm, audit and text-reference
 * columns keep their property names by EF convention. A few string columns are given explicit
 * fixed-width Char or Varchar2 types and lengths, and the ID column gets a value generator. The
 * UpdateCnt column is used for optimistic concurrency.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
{
    /// <summary>
    /// EF Core calls this once while building the model for the context; every call on the builder
    /// adds to that entity's metadata, so the order of these statements does not change the result.
    /// </summary>
    public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
    {
        // Table
        builder.ToTable("KLASSIFIZIERUNGSDEF");
        // The anonymous type holds one member, so the key is the single ID column; adding members
        // here would turn it into a composite key.
        builder.HasKey(k => new { k.ID });
        // When a new entity is added and ID still holds its CLR default, EF asks
        // RadixNewIdValueGenerator for the key before insert. The value is stored in the
        // fixed-width Char(14) column KlaDefID, the same width as the user and text-reference
        // columns below.
        builder.Property(p => p.ID).HasColumnName("KlaDefID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // No HasColumnName, so the column is named FirmaID by convention; only its type and width,
        // Char(3), are set.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // HasMaxLength(6) keeps the model's length in step with the Char(6) column, which matters
        // for schema creation and for providers that size parameters from it.
        builder.Property(p => p.Kode).HasColumnName("KlaDefKode").HasColumnType("Char").HasMaxLength(6);
        // These lines only rename columns. The column type is left to the provider's default
        // mapping for each property's CLR type.
        builder.Property(p => p.Typ).HasColumnName("KlaDefTyp");
        builder.Property(p => p.Art).HasColumnName("KlaDefArt");
        builder.Property(p => p.Ebenen).HasColumnName("KlaDefEbenen");
        builder.Property(p => p.Folge).HasColumnName("KlaDefFolge");
        // Varchar2 is Oracle's variable-length string type, so unlike the Char columns, shorter
        // values are not space-padded to 30.
        builder.Property(p => p.Bezeichnung1).HasColumnName("KlaDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Bezeichnung2).HasColumnName("KlaDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(p => p.Bezeichnung3).HasColumnName("KlaDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(30);
        // Each of the ten levels (Ebene1 to Ebene10) carries three 30-character labels, Bez1 to
        // Bez3, giving 30 mapped properties with identical shape. A new level needs both an entity
        // property and a matching line here.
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
        // From here, the properties again only receive a KlaDef-prefixed column name, with types
        // inferred from the entity.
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
        // The column name is spelled "KlaDefInAktiv" with a capital A while the property is
        // Inaktiv. Keep that spelling if the database treats quoted identifiers case-sensitively.
        builder.Property(p => p.Inaktiv).HasColumnName("KlaDefInAktiv");
        // EF adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE for
        // this entity. If another writer changed it first, zero rows match and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        // The audit user columns keep their property names and use the same Char(14) width as the
        // KlaDefID key.
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.InternetSuche).HasColumnName("KlaDefInternetSuche");
        // TxtID keeps its property name as the column name and is Char(14) like the other
        // identifier columns.
        builder.Property(p => p.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.MitarbeiterFunktion).HasColumnName("KlaDefMitarbeiterFunktion");
        builder.Property(p => p.Abteilung).HasColumnName("KlaDefAbteilung");
        builder.Property(p => p.Zertifikat).HasColumnName("KlaDefZertifikat");
        builder.Property(p => p.Provisionsklasse).HasColumnName("KlaDefProvisionsklasse");
        builder.Property(p => p.Einsatzpauschale).HasColumnName("KlaDefEinsatzpauschale");
        builder.Property(p => p.Farbe).HasColumnName("KlaDefFarbe");
        builder.Property(p => p.Verrechnungsart).HasColumnName("KlaDefVerrechnungsart");
        builder.Property(p => p.KalkGruppe).HasColumnName("KlaDefKalkGruppe");
        // The column name repeats the property's spelling exactly, so renaming the property alone
        // leaves this mapping pointing at the same column only if the name string is kept.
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
        // Any entity property not named in this method is still mapped by EF convention to a
        // column with its own property name, unless it is ignored in another part of the model.
        builder.Property(p => p.ZugriffslevelLieferant).HasColumnName("KlaDefZugriffslevelLieferant");
    }
}
