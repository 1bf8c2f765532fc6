/*
 * Maps the KlassifizierungsDefDb entity onto the KLASSIFIZIERUNGSDEF table through the EF Core
 * fluent API. The configuration class implements IEntityTypeConfiguration, and EF Core calls its
 * Configure method once while it builds the model for the context that applies it. Most properties
 * only get a column name with the KlaDef prefix, and their column types come from the provider's
 * defaults for the property's CLR type. The ID, tenant, code, text-link and user columns are set
 * to fixed-width Char columns, and the label columns to Varchar2 columns of 30 characters.
 * UpdateCnt is set up for optimistic concurrency.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using JalraRo.Core.BL.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
    {
        /// <summary>
        /// Nothing is returned: every call only records metadata on the builder. The order of the
        /// calls does not matter, because each one configures a separate property or table-level
        /// setting.
        /// </summary>
        public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
        {
            builder.ToTable("KLASSIFIZIERUNGSDEF");

            // The single-column primary key is ID. EF Core tracks entity identity by this value,
            // so two instances with the same ID cannot be attached to one context at the same
            // time.
            builder.HasKey(e => e.ID);
            // The key is stored in column KlaDefID as Char(14). When an entity is added with no
            // key value set, EF Core asks RadixNewIdValueGenerator for one. An ID that is set
            // explicitly before Add is kept as given.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KlaDefID").HasValueGenerator<RadixNewIdValueGenerator>();

            // The column name comes from the property name, FirmaID. Char is fixed width, so a
            // value shorter than 3 characters is blank-padded by the database and comes back
            // padded when it is read.
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);

            // The code column is fixed-width, 6 characters. As with the other Char columns, values
            // read back can carry trailing blanks that the in-memory value did not have.
            builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("KlaDefKode");
            // The numeric or flag columns from here to Inaktiv take their database type from the
            // CLR property type, because no HasColumnType is given.
            builder.Property(e => e.Typ).HasColumnName("KlaDefTyp");
            builder.Property(e => e.Art).HasColumnName("KlaDefArt");
            builder.Property(e => e.Ebenen).HasColumnName("KlaDefEbenen");
            builder.Property(e => e.Folge).HasColumnName("KlaDefFolge");
            // HasMaxLength(30) only describes the column. EF Core does not truncate longer
            // strings, so an over-long label shows up as a database error on SaveChanges, not
            // here.
            builder.Property(e => e.Bezeichnung1).HasColumnName("KlaDefBezeichnung1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Bezeichnung2).HasColumnName("KlaDefBezeichnung2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Bezeichnung3).HasColumnName("KlaDefBezeichnung3").HasColumnType("Varchar2").HasMaxLength(30);
            // The Ebene labels run from 1 to 10, with three labels each. That makes thirty columns
            // with the pattern KlaDefEbene{n}Bez{k}. Adding a level needs a new property and a new
            // mapping for each of its three labels.
            builder.Property(e => e.Ebene1Bez1).HasColumnName("KlaDefEbene1Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene1Bez2).HasColumnName("KlaDefEbene1Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene1Bez3).HasColumnName("KlaDefEbene1Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene2Bez1).HasColumnName("KlaDefEbene2Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene2Bez2).HasColumnName("KlaDefEbene2Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene2Bez3).HasColumnName("KlaDefEbene2Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene3Bez1).HasColumnName("KlaDefEbene3Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene3Bez2).HasColumnName("KlaDefEbene3Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene3Bez3).HasColumnName("KlaDefEbene3Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene4Bez1).HasColumnName("KlaDefEbene4Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene4Bez2).HasColumnName("KlaDefEbene4Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene4Bez3).HasColumnName("KlaDefEbene4Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene5Bez1).HasColumnName("KlaDefEbene5Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene5Bez2).HasColumnName("KlaDefEbene5Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene5Bez3).HasColumnName("KlaDefEbene5Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene6Bez1).HasColumnName("KlaDefEbene6Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene6Bez2).HasColumnName("KlaDefEbene6Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene6Bez3).HasColumnName("KlaDefEbene6Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene7Bez1).HasColumnName("KlaDefEbene7Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene7Bez2).HasColumnName("KlaDefEbene7Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene7Bez3).HasColumnName("KlaDefEbene7Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene8Bez1).HasColumnName("KlaDefEbene8Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene8Bez2).HasColumnName("KlaDefEbene8Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene8Bez3).HasColumnName("KlaDefEbene8Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene9Bez1).HasColumnName("KlaDefEbene9Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene9Bez2).HasColumnName("KlaDefEbene9Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene9Bez3).HasColumnName("KlaDefEbene9Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene10Bez1).HasColumnName("KlaDefEbene10Bez1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene10Bez2).HasColumnName("KlaDefEbene10Bez2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Ebene10Bez3).HasColumnName("KlaDefEbene10Bez3").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(e => e.Zone).HasColumnName("KlaDefZone");
            builder.Property(e => e.WarenGruppe).HasColumnName("KlaDefWarenGruppe");
            builder.Property(e => e.InventarGruppe).HasColumnName("KlaDefInventarGruppe");
            builder.Property(e => e.PreisGruppe).HasColumnName("KlaDefPreisGruppe");
            builder.Property(e => e.PreisListeKunde).HasColumnName("KlaDefPreisListeKunde");
            builder.Property(e => e.PreisListeLieferant).HasColumnName("KlaDefPreisListeLieferant");
            builder.Property(e => e.ProvisionsGrp).HasColumnName("KlaDefProvisionsGrp");
            builder.Property(e => e.DispositionsGrp).HasColumnName("KlaDefDispositionsGrp");
            builder.Property(e => e.EigenschaftGrp).HasColumnName("KlaDefEigenschaftGrp");
            builder.Property(e => e.Gesperrt).HasColumnName("KlaDefGesperrt");
            // The column name is written KlaDefInAktiv, with a capital A, while the property is
            // Inaktiv. This string is the name used in SQL, so changing the property name leaves
            // the column unchanged.
            builder.Property(e => e.Inaktiv).HasColumnName("KlaDefInAktiv");

            // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
            // each UPDATE and DELETE. If no row matches, EF Core throws
            // DbUpdateConcurrencyException. This mapping only compares the value and never changes
            // it, so the code that writes the row must change it for a later stale write to be
            // detected.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            // The user columns use the same Char(14) width as the key column and keep their
            // property names as column names.
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // From here on, each property maps to a column named KlaDef plus the property name,
            // with the provider's default type. The only exception is TxtID, which keeps its own
            // name.
            builder.Property(e => e.InternetSuche).HasColumnName("KlaDefInternetSuche");
            // TxtID is fixed at Char(14), the same width as KlaDefID. Its column name comes from
            // the property name.
            builder.Property(e => e.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.MitarbeiterFunktion).HasColumnName("KlaDefMitarbeiterFunktion");
            builder.Property(e => e.Abteilung).HasColumnName("KlaDefAbteilung");
            builder.Property(e => e.Zertifikat).HasColumnName("KlaDefZertifikat");
            builder.Property(e => e.Provisionsklasse).HasColumnName("KlaDefProvisionsklasse");
            builder.Property(e => e.Einsatzpauschale).HasColumnName("KlaDefEinsatzpauschale");
            builder.Property(e => e.Farbe).HasColumnName("KlaDefFarbe");
            builder.Property(e => e.Verrechnungsart).HasColumnName("KlaDefVerrechnungsart");
            builder.Property(e => e.KalkGruppe).HasColumnName("KlaDefKalkGruppe");
            // The property name is used exactly as written in both the entity and the column name.
            // Renaming it on either side alone breaks the mapping.
            builder.Property(e => e.AmortisatiosDaten).HasColumnName("KlaDefAmortisatiosDaten");
            builder.Property(e => e.TourenplanKunde).HasColumnName("KlaDefTourenplanKunde");
            builder.Property(e => e.ServiceVertraege).HasColumnName("KlaDefServiceVertraege");
            builder.Property(e => e.SN).HasColumnName("KlaDefSN");
            builder.Property(e => e.OutlookKategorie).HasColumnName("KlaDefOutlookKategorie");
            builder.Property(e => e.Artikeltyp).HasColumnName("KlaDefArtikeltyp");
            builder.Property(e => e.WartungsTyp).HasColumnName("KlaDefWartungsTyp");
            builder.Property(e => e.Vertrag).HasColumnName("KlaDefVertrag");
            builder.Property(e => e.Kopieren).HasColumnName("KlaDefKopieren");
            builder.Property(e => e.QualMerkGrp).HasColumnName("KlaDefQualMerkGrp");
            builder.Property(e => e.Jahreskalender).HasColumnName("KlaDefJahreskalender");
            builder.Property(e => e.Stichwortparameter).HasColumnName("KlaDefStichwortparameter");
            builder.Property(e => e.ZugriffslevelKunde).HasColumnName("KlaDefZugriffslevelKunde");
            builder.Property(e => e.CallsTyp).HasColumnName("KlaDefCallsTyp");
            builder.Property(e => e.Bonuspunkte).HasColumnName("KlaDefBonuspunkte");
            builder.Property(e => e.Abschlusswahrsch).HasColumnName("KlaDefAbschlusswahrsch");
            builder.Property(e => e.SortimentCluster).HasColumnName("KlaDefSortimentCluster");
            builder.Property(e => e.ServiceKatalog).HasColumnName("KlaDefServiceKatalog");
            builder.Property(e => e.KennZSla).HasColumnName("KlaDefKennZSla");
            builder.Property(e => e.InPivotTable).HasColumnName("KlaDefInPivotTable");
            // This is the last column mapping. Any entity property left out of this method is
            // still mapped by EF Core convention to a column with the property's own name, not the
            // KlaDef-prefixed form.
            builder.Property(e => e.ZugriffslevelLieferant).HasColumnName("KlaDefZugriffslevelLieferant");
        }
    }
}
