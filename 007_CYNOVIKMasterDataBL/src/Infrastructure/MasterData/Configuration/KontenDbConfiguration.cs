/*
 * Maps the KontenDb entity onto the Oracle table KONTEN for Entity Framework Core. EF calls
 * Configure once while it builds the model, not per query, and the result applies to every query
 * and save of this entity. The method first fixes the table and key, then sets each property's
 * column name, store type and length, and finally ties eleven foreign-key properties to reference
 * navigations. Properties given only a type or a token flag keep EF's default column name, the
 * property name itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>Represents a configuration for the <see cref="KontenDb"/> entity.</summary>

public class KontenDbConfiguration : IEntityTypeConfiguration<KontenDb>
{
    /// <summary>
    /// Every fluent call returns its builder, which is discarded with _ because only the change to
    /// the model matters.
    /// </summary>
    public void Configure(EntityTypeBuilder<KontenDb> builder)
    {
        _ = builder.ToTable("KONTEN");
        _ = builder.HasKey(e => e.ID);
        // The key column is fixed-length Char(14), the same shape as the *KontoID columns below,
        // so the keys compare like for like. The value generator fills ID when an entity is added
        // with ID still unset, so callers need not assign keys themselves.
        _ = builder.Property(e => e.ID).HasColumnName("KontoID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        // FirmaID is only Char(3), unlike the 14-character IDs, and keeps its property name as the
        // column name.
        _ = builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // With no store type given, the column type follows from the property's CLR type through
        // the provider's default mapping.
        _ = builder.Property(e => e.SummenTyp).HasColumnName("KontoSummenTyp");
        _ = builder.Property(e => e.BewegungsTyp).HasColumnName("KontoBewegungsTyp");
        // A search term longer than 30 characters fails at the database on SaveChanges, not when
        // the property is set.
        _ = builder.Property(e => e.Suchbegriff).HasColumnName("KontoSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);
        _ = builder.Property(e => e.Bezeichnung1).HasColumnName("KontoBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.Bezeichnung2).HasColumnName("KontoBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.Bezeichnung3).HasColumnName("KontoBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungAktPass).HasColumnName("KontoBezeichnungAktPass");
        _ = builder.Property(e => e.BezeichnungAktiva1).HasColumnName("KontoBezeichnungAktiva1").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungAktiva2).HasColumnName("KontoBezeichnungAktiva2").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungAktiva3).HasColumnName("KontoBezeichnungAktiva3").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungPassiva1).HasColumnName("KontoBezeichnungPassiva1").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungPassiva2).HasColumnName("KontoBezeichnungPassiva2").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.BezeichnungPassiva3).HasColumnName("KontoBezeichnungPassiva3").HasColumnType("Varchar2").HasMaxLength(50);
        _ = builder.Property(e => e.Kostenrechnung).HasColumnName("KontoKostenrechnung");
        // The remark is the widest ordinary text column here at 500; the description columns stop
        // at 50.
        _ = builder.Property(e => e.Bemerkung).HasColumnName("KontoBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        _ = builder.Property(e => e.Gesperrt).HasColumnName("KontoGesperrt");
        _ = builder.Property(e => e.Inaktiv).HasColumnName("KontoInAktiv");
        // UpdateCnt's original value goes into the WHERE clause of each UPDATE and DELETE. For
        // example, if an account is loaded with UpdateCnt 5 and another writer has since stored 6,
        // the update matches no row and EF throws DbUpdateConcurrencyException.
        _ = builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
        _ = builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.Anlagenbuchhaltung).HasColumnName("KontoAnlagenbuchhaltung");
        // These Char(14) columns hold IDs. Only those listed in the HasOne calls at the end are
        // bound to navigations; the rest stay plain strings in this configuration.
        _ = builder.Property(e => e.AbschrFondKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AbschrFondVzKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AbschrQuoteKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AbschrQuoteVzKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AbschrQuoteNaKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AKDefID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.Akid).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.OffenePosten).HasColumnName("KontoOffenePosten");
        _ = builder.Property(e => e.ZktrID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.Abgrenzen).HasColumnName("KontoAbgrenzen");
        _ = builder.Property(e => e.TransAbgrenzKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.MwStID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.WaehrID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.PPKode).HasColumnName("KontoPPKode").HasColumnType("Varchar2").HasMaxLength(12);
        _ = builder.Property(e => e.AntizAbgrenzKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.AntizAbgrenzGutKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.LiqPlanung).HasColumnName("KontoLiqPlanung");
        _ = builder.Property(e => e.LiqPlanZahlung).HasColumnName("KontoLiqPlanZahlung");
        _ = builder.Property(e => e.LiqPlanFixerTag).HasColumnName("KontoLiqPlanFixerTag");
        // The property name already carries the Konto prefix, so no column name is set and the
        // property name is used as is.
        _ = builder.Property(e => e.KontoLiqPlanZahlKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.LiqPlanGrpID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.NummerExport).HasColumnName("KontoNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
        _ = builder.Property(e => e.ICKontoID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.WrkFlowMitArbZuweisung).HasColumnName("KontoWrkFlowMitArbZuweisung");
        // This ID column is renamed with the Konto prefix, unlike the other *ID properties, which
        // keep their names.
        _ = builder.Property(e => e.MitArbIDWrkFlow).HasColumnName("KontoMitArbIDWrkFlow").HasColumnType("Char").HasMaxLength(14);
        // The filter is stored as a Clob, which has no Varchar2 length limit. The companion column
        // that follows is capped at 4000, the largest Varchar2 size under Oracle's standard string
        // limit.
        _ = builder.Property(e => e.MitArbIDWrkFlowFilter).HasColumnName("KontoMitArbIDWrkFlowFilter").HasColumnType("Clob");
        _ = builder.Property(e => e.MitArbIDWrkFlowFilterWher).HasColumnName("KontoMitArbIDWrkFlowFilterWher").HasColumnType("Varchar2").HasMaxLength(4000);
        _ = builder.Property(e => e.BusPartID).HasColumnType("Char").HasMaxLength(14);
        _ = builder.Property(e => e.BusinessPartner).HasColumnName("KontoBusinessPartner");

        // WithMany() without an argument means the related entity has no collection pointing back.
        // With no HasPrincipalKey, each foreign key refers to the primary key of the related
        // entity.
        _ = builder.HasOne(q => q.Konten_AbschrFondKontoID).WithMany().HasForeignKey(q => q.AbschrFondKontoID);
        _ = builder.HasOne(q => q.Konten_AbschrFondVzKontoID).WithMany().HasForeignKey(q => q.AbschrFondVzKontoID);
        _ = builder.HasOne(q => q.Konten_AbschrQuoteKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteKontoID);
        _ = builder.HasOne(q => q.Konten_AbschrQuoteVzKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteVzKontoID);
        _ = builder.HasOne(q => q.Konten_AbschrQuoteNaKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteNaKontoID);
        _ = builder.HasOne(q => q.Konten_TransAbgrenzKontoID).WithMany().HasForeignKey(q => q.TransAbgrenzKontoID);
        // The tax code and currency relations use the MwStID and WaehrID properties as foreign
        // keys, in the same one-sided form as the account relations.
        _ = builder.HasOne(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        _ = builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
        _ = builder.HasOne(q => q.Konten_AntizAbgrenzKontoID).WithMany().HasForeignKey(q => q.AntizAbgrenzKontoID);
        _ = builder.HasOne(q => q.Konten_AntizAbgrenzGutKontoID).WithMany().HasForeignKey(q => q.AntizAbgrenzGutKontoID);
        // This is the last of the eleven relations. Each one adds a join when its navigation is
        // included in a query.
        _ = builder.HasOne(q => q.Konten_KontoLiqPlanZahlKontoID).WithMany().HasForeignKey(q => q.KontoLiqPlanZahlKontoID);
    }
}
