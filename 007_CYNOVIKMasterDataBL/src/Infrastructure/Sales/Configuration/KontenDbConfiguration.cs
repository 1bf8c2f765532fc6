/*
 * Maps the account entity KontenDb onto the KONTEN table for Entity Framework Core. EF Core calls
 * Configure once while building the model, and every rule set here then applies to all queries and
 * saves of this entity. Most properties are renamed to columns with a Konto prefix and given
 * explicit store types and lengths; properties without HasColumnName keep EF Core's default column
 * name. The end of the method links KontenDb to itself nine times and to three other entities,
 * each time as a one-way many-to-one link whose foreign key column holds the target's ID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class KontenDbConfiguration : IEntityTypeConfiguration<KontenDb>
{
    public void Configure(EntityTypeBuilder<KontenDb> builder)
    {
        // Table and column names are fixed strings, so renaming a C# property leaves the mapped
        // column unchanged, while changing a string here changes the SQL that EF Core generates.
        builder.ToTable("KONTEN");
        builder.HasKey(q => new {q.ID});
        // The key lives in column KontoID. When an entity is added with ID still at its default
        // value, EF Core fills it from RadixNewIdValueGenerator before the insert, so whatever
        // that generator returns has to fit the 14-character Char column.
        builder.Property(b => b.ID).HasColumnName("KontoID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.SummenTyp).HasColumnName("KontoSummenTyp");
        builder.Property(b => b.BewegungsTyp).HasColumnName("KontoBewegungsTyp");
        builder.Property(b => b.Suchbegriff).HasColumnName("KontoSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(b => b.Bezeichnung1).HasColumnName("KontoBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung2).HasColumnName("KontoBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung3).HasColumnName("KontoBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungAktPass).HasColumnName("KontoBezeichnungAktPass");
        builder.Property(b => b.BezeichnungAktiva1).HasColumnName("KontoBezeichnungAktiva1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungAktiva2).HasColumnName("KontoBezeichnungAktiva2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungAktiva3).HasColumnName("KontoBezeichnungAktiva3").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungPassiva1).HasColumnName("KontoBezeichnungPassiva1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungPassiva2).HasColumnName("KontoBezeichnungPassiva2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.BezeichnungPassiva3).HasColumnName("KontoBezeichnungPassiva3").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Kostenrechnung).HasColumnName("KontoKostenrechnung");
        builder.Property(b => b.Bemerkung).HasColumnName("KontoBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(b => b.Gesperrt).HasColumnName("KontoGesperrt");
        builder.Property(b => b.Inaktiv).HasColumnName("KontoInAktiv");
        // UpdateCnt keeps its default column name and is a concurrency token, so EF Core adds its
        // original value to the WHERE clause of updates and deletes. For example, if a row is read
        // with UpdateCnt 3 and another writer has since saved it with 4, the update matches zero
        // rows and SaveChanges throws DbUpdateConcurrencyException. Nothing in this configuration
        // changes the counter itself.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Anlagenbuchhaltung).HasColumnName("KontoAnlagenbuchhaltung");
        builder.Property(b => b.AbschrFondKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.AbschrFondVzKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.AbschrQuoteKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.AbschrQuoteVzKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.AbschrQuoteNaKontoID).HasColumnType("Char").HasMaxLength(14);
        // AKDefID and Akid are Char(14) like the key columns, but no relationship is declared for
        // them here, so EF Core treats them as plain values.
        builder.Property(b => b.AKDefID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Akid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.OffenePosten).HasColumnName("KontoOffenePosten");
        builder.Property(b => b.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Abgrenzen).HasColumnName("KontoAbgrenzen");
        builder.Property(b => b.TransAbgrenzKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.PPKode).HasColumnName("KontoPPKode").HasColumnType("Varchar2").HasMaxLength(12);
        builder.Property(b => b.AntizAbgrenzKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.AntizAbgrenzGutKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.LiqPlanung).HasColumnName("KontoLiqPlanung");
        builder.Property(b => b.LiqPlanZahlung).HasColumnName("KontoLiqPlanZahlung");
        builder.Property(b => b.LiqPlanFixerTag).HasColumnName("KontoLiqPlanFixerTag");
        builder.Property(b => b.KontoLiqPlanZahlKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.LiqPlanGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.NummerExport).HasColumnName("KontoNummerExport").HasColumnType("Varchar2").HasMaxLength(12);
        builder.Property(b => b.ICKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.WrkFlowMitArbZuweisung).HasColumnName("KontoWrkFlowMitArbZuweisung");
        builder.Property(b => b.MitArbIDWrkFlow).HasColumnName("KontoMitArbIDWrkFlow").HasColumnType("Char").HasMaxLength(14);
        // The filter text is a Clob with no length limit, while the companion column on the next
        // line is capped at 4000 characters. Both column names keep exactly the spelling written
        // here.
        builder.Property(b => b.MitArbIDWrkFlowFilter).HasColumnName("KontoMitArbIDWrkFlowFilter").HasColumnType("Clob");
        builder.Property(b => b.MitArbIDWrkFlowFilterWher).HasColumnName("KontoMitArbIDWrkFlowFilterWher").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(b => b.BusPartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.BusinessPartner).HasColumnName("KontoBusinessPartner");

        // Each HasOne/WithMany pair is a many-to-one link with no inverse collection, so many
        // accounts may point at one account through this foreign key. These self-references target
        // KontenDb's own key, which is why every such ID property above is declared Char(14),
        // matching the KontoID column.
        builder.HasOne<KontenDb>(q => q.Konten_AbschrFondKontoID).WithMany().HasForeignKey(q => q.AbschrFondKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_AbschrFondVzKontoID).WithMany().HasForeignKey(q => q.AbschrFondVzKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_AbschrQuoteKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_AbschrQuoteVzKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteVzKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_AbschrQuoteNaKontoID).WithMany().HasForeignKey(q => q.AbschrQuoteNaKontoID);
        // This links to another entity whose key mapping lives in its own configuration. The
        // foreign key columns ZktrID, MwStID and WaehrID are declared Char(14) above.
        builder.HasOne<ZusatzkostentraegerDb>(q => q.Zusatzkostentraeger).WithMany().HasForeignKey(q => q.ZktrID);
        builder.HasOne<KontenDb>(q => q.Konten_TransAbgrenzKontoID).WithMany().HasForeignKey(q => q.TransAbgrenzKontoID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
        builder.HasOne<KontenDb>(q => q.Konten_AntizAbgrenzKontoID).WithMany().HasForeignKey(q => q.AntizAbgrenzKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_AntizAbgrenzGutKontoID).WithMany().HasForeignKey(q => q.AntizAbgrenzGutKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_KontoLiqPlanZahlKontoID).WithMany().HasForeignKey(q => q.KontoLiqPlanZahlKontoID);
    }
}
