/*
 * Maps the KlassifizierungsDefDb entity onto the Oracle table KLASSIFIZIERUNGSDEF for Entity
 * Framework Core, setting column names, Oracle column types and length limits. Most columns are
 * named by putting "KlaDef" in front of the property name through nameof, so renaming a property
 * also renames its column. A few audit and reference columns keep EF Core's default naming
 * instead. Key values come from a value generator, and UpdateCnt guards against lost writes
 * through optimistic concurrency. All of this runs in a single Configure call while EF Core builds
 * the model, not on each query.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync.Configuration;

/// <summary>
/// The class has no fields, so the mapping depends only on the builder passed to Configure.
/// </summary>
public class KlassifizierungsDefDbConfiguration : IEntityTypeConfiguration<KlassifizierungsDefDb>
{
    /// <summary>
    /// Each chained call adds settings to the builder returned for one property. Calling Property
    /// again for the same property adds to that property's settings, and a later value for the same
    /// setting replaces an earlier one.
    /// </summary>
    public void Configure(EntityTypeBuilder<KlassifizierungsDefDb> builder)
    {

        // The table name is a literal, not derived from the class, so renaming the entity class
        // leaves the mapping on KLASSIFIZIERUNGSDEF.
        builder.ToTable("KLASSIFIZIERUNGSDEF");

        // ID alone is the primary key. EF Core tracks entities by it, so one context cannot attach
        // two instances that have the same ID.
        builder.HasKey(k => k.ID);

        // Maps to the column "KlaDefID". The type string "Char" is the name of the Devart
        // OracleDbType enum member, and the width of 14 is set separately.
        // RadixNewIdValueGenerator supplies the value when an entity is added while its ID still
        // holds the default value, so callers need not set it before adding.
        builder.Property(p => p.ID)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ID)}")
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // There is no HasColumnName here, so the column keeps the property name FirmaID. Because
        // it is Oracle CHAR, a shorter value is stored blank-padded to three characters, which
        // matters when comparing values.
        builder.Property(p => p.FirmaID)
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(3);

        // Maps to the column "KlaDefKode" with a fixed width of six. As a CHAR column, a code such
        // as "AB" is stored padded with four blanks.
        builder.Property(p => p.Kode)
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(6)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Kode)}");

        // Typ through Folge only get a column name. Their store types come from the provider's
        // default mapping for each property's CLR type.
        builder.Property(p => p.Typ)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Typ)}");

        builder.Property(p => p.Art)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Art)}");

        builder.Property(p => p.Ebenen)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebenen)}");

        builder.Property(p => p.Folge)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Folge)}");

        // These are three description texts, each a VARCHAR2 with a model limit of 30 characters.
        // This configuration does not truncate longer values itself.
        builder.Property(p => p.Bezeichnung1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Bezeichnung1)}");

        builder.Property(p => p.Bezeichnung2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Bezeichnung2)}");

        builder.Property(p => p.Bezeichnung3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Bezeichnung3)}");

        // The level captions repeat one pattern for levels 1 to 10, with three texts each. For
        // example, Ebene4Bez2 maps to the column "KlaDefEbene4Bez2", limited to 30 characters.
        builder.Property(p => p.Ebene1Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene1Bez1)}");

        builder.Property(p => p.Ebene1Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene1Bez2)}");

        builder.Property(p => p.Ebene1Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene1Bez3)}");

        builder.Property(p => p.Ebene2Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene2Bez1)}");

        builder.Property(p => p.Ebene2Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene2Bez2)}");

        builder.Property(p => p.Ebene2Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene2Bez3)}");

        builder.Property(p => p.Ebene3Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene3Bez1)}");

        builder.Property(p => p.Ebene3Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene3Bez2)}");

        builder.Property(p => p.Ebene3Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene3Bez3)}");

        builder.Property(p => p.Ebene4Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene4Bez1)}");

        builder.Property(p => p.Ebene4Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene4Bez2)}");

        builder.Property(p => p.Ebene4Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene4Bez3)}");

        builder.Property(p => p.Ebene5Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene5Bez1)}");

        builder.Property(p => p.Ebene5Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene5Bez2)}");

        builder.Property(p => p.Ebene5Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene5Bez3)}");

        builder.Property(p => p.Ebene6Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene6Bez1)}");

        builder.Property(p => p.Ebene6Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene6Bez2)}");

        builder.Property(p => p.Ebene6Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene6Bez3)}");

        builder.Property(p => p.Ebene7Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene7Bez1)}");

        builder.Property(p => p.Ebene7Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene7Bez2)}");

        builder.Property(p => p.Ebene7Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene7Bez3)}");

        builder.Property(p => p.Ebene8Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene8Bez1)}");

        builder.Property(p => p.Ebene8Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene8Bez2)}");

        builder.Property(p => p.Ebene8Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene8Bez3)}");

        builder.Property(p => p.Ebene9Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene9Bez1)}");

        builder.Property(p => p.Ebene9Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene9Bez2)}");

        builder.Property(p => p.Ebene9Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene9Bez3)}");

        // Level 10 follows the same scheme, so its column names carry a two-digit number, for
        // example "KlaDefEbene10Bez1".
        builder.Property(p => p.Ebene10Bez1)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene10Bez1)}");

        builder.Property(p => p.Ebene10Bez2)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene10Bez2)}");

        builder.Property(p => p.Ebene10Bez3)
            .HasColumnType(OracleDbType.Varchar2.ToString())
            .HasMaxLength(30)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Ebene10Bez3)}");

        // From Zone on, most properties are mapped by name only using the KlaDef prefix rule, and
        // they keep the provider's default store type.
        builder.Property(p => p.Zone)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Zone)}");

        builder.Property(p => p.WarenGruppe)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.WarenGruppe)}");

        builder.Property(p => p.InventarGruppe)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.InventarGruppe)}");

        builder.Property(p => p.PreisGruppe)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.PreisGruppe)}");

        builder.Property(p => p.PreisListeKunde)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.PreisListeKunde)}");

        builder.Property(p => p.PreisListeLieferant)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.PreisListeLieferant)}");

        builder.Property(p => p.ProvisionsGrp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ProvisionsGrp)}");

        builder.Property(p => p.DispositionsGrp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.DispositionsGrp)}");

        builder.Property(p => p.EigenschaftGrp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.EigenschaftGrp)}");

        builder.Property(p => p.Gesperrt)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Gesperrt)}");

        // Unlike its neighbours, this column name is a literal with an upper-case A,
        // "KlaDefInAktiv", where the nameof pattern would give "KlaDefInaktiv". Renaming the
        // Inaktiv property therefore leaves this column name unchanged.
        builder.Property(p => p.Inaktiv)
            .HasColumnName("KlaDefInAktiv");

        // UpdateCnt is an optimistic concurrency token. EF Core adds its original value to the
        // WHERE clause of UPDATE and DELETE statements, and if no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. The column keeps the plain name UpdateCnt, without the
        // prefix.
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();

        // The user columns for creation and update keep their default names and are fixed
        // CHAR(14), the same width as the ID column.
        builder.Property(p => p.CreateUser)
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(14);

        builder.Property(p => p.UpdateUser)
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(14);

        // Although it comes after the audit columns, InternetSuche still takes the KlaDef prefix.
        // In this method only FirmaID, UpdateCnt, CreateUser, UpdateUser and TxtID have no
        // explicit column name.
        builder.Property(p => p.InternetSuche)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.InternetSuche)}");

        // TxtID is mapped under its own property name as fixed CHAR(14), matching the width of the
        // ID column.
        builder.Property(p => p.TxtID)
            .HasColumnType(OracleDbType.Char.ToString())
            .HasMaxLength(14);

        builder.Property(p => p.MitarbeiterFunktion)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.MitarbeiterFunktion)}");

        builder.Property(p => p.Abteilung)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Abteilung)}");

        builder.Property(p => p.Zertifikat)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Zertifikat)}");

        builder.Property(p => p.Provisionsklasse)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Provisionsklasse)}");

        builder.Property(p => p.Einsatzpauschale)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Einsatzpauschale)}");

        builder.Property(p => p.Farbe)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Farbe)}");

        builder.Property(p => p.Verrechnungsart)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Verrechnungsart)}");

        builder.Property(p => p.KalkGruppe)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.KalkGruppe)}");

        // The property name is used exactly as written, so the column is
        // "KlaDefAmortisatiosDaten". Any change to the property's spelling changes the column name
        // it must match.
        builder.Property(p => p.AmortisatiosDaten)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.AmortisatiosDaten)}");

        builder.Property(p => p.TourenplanKunde)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.TourenplanKunde)}");

        builder.Property(p => p.ServiceVertraege)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ServiceVertraege)}");

        builder.Property(p => p.SN)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.SN)}");

        builder.Property(p => p.OutlookKategorie)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.OutlookKategorie)}");

        builder.Property(p => p.Artikeltyp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Artikeltyp)}");

        builder.Property(p => p.WartungsTyp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.WartungsTyp)}");

        builder.Property(p => p.Vertrag)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Vertrag)}");

        builder.Property(p => p.Kopieren)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Kopieren)}");

        builder.Property(p => p.QualMerkGrp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.QualMerkGrp)}");

        builder.Property(p => p.Jahreskalender)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Jahreskalender)}");

        builder.Property(p => p.Stichwortparameter)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Stichwortparameter)}");

        builder.Property(p => p.ZugriffslevelKunde)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ZugriffslevelKunde)}");

        builder.Property(p => p.CallsTyp)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.CallsTyp)}");

        builder.Property(p => p.Bonuspunkte)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Bonuspunkte)}");

        builder.Property(p => p.Abschlusswahrsch)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.Abschlusswahrsch)}");

        builder.Property(p => p.SortimentCluster)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.SortimentCluster)}");

        builder.Property(p => p.ServiceKatalog)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ServiceKatalog)}");

        builder.Property(p => p.KennZSla)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.KennZSla)}");

        builder.Property(p => p.InPivotTable)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.InPivotTable)}");

        // Any entity property not configured above is still mapped by EF Core conventions, under
        // its own name and with a default store type, unless it is marked as not mapped.
        builder.Property(p => p.ZugriffslevelLieferant)
            .HasColumnName($"KlaDef{nameof(KlassifizierungsDefDb.ZugriffslevelLieferant)}");
    }
}
