/*
 * Maps the MwStKodesDb entity onto the MWSTKODES table for Entity Framework Core. Each property
 * gets its column name, and text properties also get an Oracle type (Char or Varchar2) with a
 * maximum length. Configure only declares metadata. EF reads it when the model is built, and every
 * query and save of this entity then uses the resulting mapping. Properties named here without a
 * column type keep EF's type mapping for their CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

/// <summary>
/// The class holds no state, so calling Configure builds the same mapping each time.
/// </summary>
public class MwStKodesDbConfiguration : IEntityTypeConfiguration<MwStKodesDb>
{
    /// <summary>
    /// Each builder.Property call returns a property builder, so each chained group below refines
    /// only the one property selected by its lambda.
    /// </summary>
    public void Configure(EntityTypeBuilder<MwStKodesDb> builder)
    {
        // The table name is written in upper case, unlike the mixed-case column names below, and
        // EF uses each string exactly as written.
        builder.ToTable("MWSTKODES");

        // ID is the single primary key. EF tracks rows by it, so two tracked instances with the
        // same ID in one context conflict.
        builder.HasKey(r => r.ID);

        // Maps to MwStID as fixed-width Char(14). EF runs the value generator when a new entity is
        // added with ID still at its CLR default, so callers may leave it unset on insert. An ID
        // that is already set is kept.
        builder.Property(r => r.ID)
            .HasColumnName("MwStID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID has no HasColumnName, so EF names the column after the property. Char(3) means
        // the database blank-pads shorter values to three characters.
        builder.Property(r => r.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Property Kode maps to column MwStKode, and most properties here follow this pattern of
        // prefixing the property name with MwSt.
        builder.Property(r => r.Kode)
            .HasColumnName("MwStKode")
            .HasColumnType("Char")
            .HasMaxLength(6);

        // The three description columns share Varchar2(100). Unlike Char, Varchar2 stores each
        // value at its own length without padding.
        builder.Property(r => r.Bezeichnung1)
            .HasColumnName("MwStBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(r => r.Bezeichnung2)
            .HasColumnName("MwStBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(r => r.Bezeichnung3)
            .HasColumnName("MwStBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // Bemerkung allows 500 characters, the widest limit in this mapping. EF Core does not
        // check these limits on save, so the database rejects a longer value.
        builder.Property(r => r.Bemerkung)
            .HasColumnName("MwStBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        // From here on, properties given only a column name keep the column type EF picks for
        // their CLR type. Changing a property's type in the entity therefore changes the expected
        // column type too.
        builder.Property(r => r.Behandlung)
            .HasColumnName("MwStBehandlung");

        builder.Property(r => r.Gruppe)
            .HasColumnName("MwStGruppe");

        builder.Property(r => r.Prozent)
            .HasColumnName("MwStProzent");

        builder.Property(r => r.NichtAbsetzbar)
            .HasColumnName("MwStNichtAbsetzbar");

        builder.Property(r => r.InVerkauf)
            .HasColumnName("MwStInVerkauf");

        builder.Property(r => r.InEinkauf)
            .HasColumnName("MwStInEinkauf");

        builder.Property(r => r.InTageseinnahmen)
            .HasColumnName("MwStInTageseinnahmen");

        builder.Property(r => r.Stempelmarke)
            .HasColumnName("MwStStempelmarke");

        builder.Property(r => r.Plafond)
            .HasColumnName("MwStPlafond");

        // Kassengruppe is Char(2), so a one-character value is stored with a trailing blank.
        builder.Property(r => r.Kassengruppe)
            .HasColumnName("MwStKassengruppe")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property(r => r.Gesperrt)
            .HasColumnName("MwStGesperrt");

        // The column MwStInAktiv has a capital A that the property name Inaktiv lacks. The column
        // string, not the property name, decides which column is read.
        builder.Property(r => r.Inaktiv)
            .HasColumnName("MwStInAktiv");

        // UpdateCnt is an optimistic concurrency token. EF adds its original value to the WHERE
        // clause of updates and deletes, and if no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. No value generation is set for it here.
        builder.Property(r => r.UpdateCnt)
            .IsConcurrencyToken();

        // CreateUser and UpdateUser carry no MwSt prefix and keep their property names as column
        // names. Their Char(14) width matches the ID column.
        builder.Property(r => r.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.PlafondVerkauf)
            .HasColumnName("MwStPlafondVerkauf");

        builder.Property(r => r.ExternKey)
            .HasColumnName("MwStExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property(r => r.KunLiefListe)
            .HasColumnName("MwStKunLiefListe");

        builder.Property(r => r.EKFormularStelle)
            .HasColumnName("MwStEKFormularStelle");

        // This and every other KontoID property below keep their property names as column names
        // and use Char(14), the same width as MwStID.
        builder.Property(r => r.MwStEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.VKFormularStelle)
            .HasColumnName("MwStVKFormularStelle");

        builder.Property(r => r.MwStVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.AufwandsKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.ErloesKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.EKSteuerSchl)
            .HasColumnName("MwStEKSteuerSchl");

        builder.Property(r => r.VKSteuerSchl)
            .HasColumnName("MwStVKSteuerSchl");

        builder.Property(r => r.SkontoEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.SkontoVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.OhneGrundlage)
            .HasColumnName("MwStOhneGrundlage");

        builder.Property(r => r.ZMMeldung)
            .HasColumnName("MwStZMMeldung");

        builder.Property(r => r.NichtAbsetzbarVK)
            .HasColumnName("MwStNichtAbsetzbarVK");

        builder.Property(r => r.Landwirtschaft)
            .HasColumnName("MwStLandwirtschaft");

        builder.Property(r => r.LandwKompSatz)
            .HasColumnName("MwStLandwKompSatz");

        builder.Property(r => r.Art74terTyp)
            .HasColumnName("MwStArt74terTyp");

        builder.Property(r => r.Art74terProzent)
            .HasColumnName("MwStArt74terProzent");

        builder.Property(r => r.ZeilenSkontoVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.LieferSpesenVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.VerpackSpesenVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.BankSpesenVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.StempelSpesenVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.LeergutKautionenVKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.ZeilenSkontoEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.LieferSpesenEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.VerpackSpesenEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.BankSpesenEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(r => r.StempelSpesenEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Natura has the same length as Kode but is Varchar2 rather than Char, so its values are
        // not blank-padded.
        builder.Property(r => r.Natura)
            .HasColumnName("MwStNatura")
            .HasColumnType("Varchar2")
            .HasMaxLength(6);

        builder.Property(r => r.ArtErklaerung)
            .HasColumnName("MwStArtErklaerung");

        builder.Property(r => r.MeldPeriodAbschr)
            .HasColumnName("MwStMeldPeriodAbschr");

        // AswCodIVA, AswFiscalTreatment and XRecVatCategoryCode use a Mwst prefix with a
        // lower-case s, unlike the MwSt prefix elsewhere. Keep these names exactly as written so
        // they match their columns.
        builder.Property(r => r.AswCodIVA)
            .HasColumnName("MwstAswCodIVA")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(r => r.AswFiscalTreatment)
            .HasColumnName("MwstAswFiscalTreatment")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        builder.Property(r => r.KunLiefListeVerkauf)
            .HasColumnName("MwStKunLiefListeVerkauf");

        builder.Property(r => r.PeriodAbschl)
            .HasColumnName("MwStPeriodAbschl");

        builder.Property(r => r.PeriodAbschlVerkauf)
            .HasColumnName("MwStPeriodAbschlVerkauf");

        builder.Property(r => r.MeldPeriodAbschrVerkauf)
            .HasColumnName("MwStMeldPeriodAbschrVerkauf");

        builder.Property(r => r.JaehrlMitteil)
            .HasColumnName("MwStJaehrlMitteil");

        builder.Property(r => r.JaehrlMitteilVerkauf)
            .HasColumnName("MwStJaehrlMitteilVerkauf");

        builder.Property(r => r.ErklUebersicht)
            .HasColumnName("MwStErklUebersicht");

        builder.Property(r => r.ErklUebersichtVerkauf)
            .HasColumnName("MwStErklUebersichtVerkauf");

        builder.Property(r => r.MeldEkVkStPar)
            .HasColumnName("MwStMeldEkVkStPar");

        builder.Property(r => r.MeldEkVkStParVerkauf)
            .HasColumnName("MwStMeldEkVkStParVerkauf");

        builder.Property(r => r.PeriodMitteilRechn)
            .HasColumnName("MwStPeriodMitteilRechn");

        builder.Property(r => r.PeriodMitteilRechnVerkauf)
            .HasColumnName("MwStPeriodMitteilRechnVerkauf");

        // XRecVatCategoryCode is Char(3), so a code shorter than three characters comes back
        // blank-padded from the database.
        builder.Property(r => r.XRecVatCategoryCode)
            .HasColumnName("MwstXRecVatCategoryCode")
            .HasColumnType("Char")
            .HasMaxLength(3);
    }
}
