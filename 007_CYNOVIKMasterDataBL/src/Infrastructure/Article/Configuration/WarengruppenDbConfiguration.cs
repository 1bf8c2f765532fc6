/*
 * Maps WarengruppenDb to the Oracle table WARENGRUPPEN and wires five foreign keys to navigation
 * properties. The key column is KlaID rather than a Wgr-prefixed name. That same key also serves
 * as the foreign key to Klassifizierungen, tying each row to one Klassifizierungen row. Many other
 * ID columns are sized as Char(14) but stay plain columns with no relationship configured in this
 * method.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class WarengruppenDbConfiguration : IEntityTypeConfiguration<WarengruppenDb>
    {
        public void Configure(EntityTypeBuilder<WarengruppenDb> builder)
        {
            _ = builder.ToTable("WARENGRUPPEN");
            // The key configured here is reused as the foreign key to Klassifizierungen at the end
            // of Configure.
            _ = builder.HasKey("ID");
            _ = builder.Property(x => x.ID)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("KlaID");
            _ = builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Columns without HasColumnName, such as ErloesKontoID, keep the property name as the
            // column name. These ID fields have no navigation configured here.
            _ = builder.Property(x => x.ErloesKontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.AufwandsKontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.MwStID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.ErloesLizenzKontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Concurrency works as in the other configurations: a stale UpdateCnt makes
            // SaveChanges throw instead of overwriting.
            _ = builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken();
            _ = builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.MaxLagerzeit)
                .HasColumnName("WgrMaxLagerzeit");
            _ = builder.Property(x => x.ErloesKoaID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.ErloesKoeID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.ErloesVtsID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.AufwandKoaID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.AufwandKoeID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.AufwandVtsID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Kassengruppe and IntraUrsprungsLand are two-character Char columns, and Oracle
            // blank-pads shorter values.
            _ = builder.Property(x => x.Kassengruppe)
                .HasColumnType("Char")
                .HasMaxLength(2)
                .HasColumnName("WgrKassengruppe");
            _ = builder.Property(x => x.IntraGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.IntraUmrechnung)
                .HasColumnName("WgrIntraUmrechnung");
            _ = builder.Property(x => x.IntraUrsprungsLand)
                .HasColumnType("Char")
                .HasMaxLength(2)
                .HasColumnName("WgrIntraUrsprungsLand");
            _ = builder.Property(x => x.ErloesZktrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.AufwandZktrID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.ArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.IntraArtBewegung)
                .HasColumnName("WgrIntraArtBewegung");
            _ = builder.Property(x => x.EKPreisschlID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.VKPreisschlID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.TypProzentsatz)
                .HasColumnName("WgrTypProzentsatz");
            _ = builder.Property(x => x.ToleranzVon)
                .HasColumnName("WgrToleranzVon");
            _ = builder.Property(x => x.ToleranzBis)
                .HasColumnName("WgrToleranzBis");
            _ = builder.Property(x => x.KalkHierarchStl)
                .HasColumnName("WgrKalkHierarchStl");
            _ = builder.Property(x => x.BerechVKUeberEKStuPreis)
                .HasColumnName("WgrBerechVKUeberEKStuPreis");
            _ = builder.Property(x => x.ReverseChargeInland)
                .HasColumnName("WgrReverseChargeInland");
            _ = builder.Property(x => x.EkMwStID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.KlaMitArbIDWrkFlow)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // KlaMitArbIDWrkFlowFilter is an unbounded Clob, whereas KlaMitArbIDWrkFlowFilterWhere
            // below is capped at 4000 in the mapping.
            _ = builder.Property(x => x.KlaMitArbIDWrkFlowFilter)
                .HasColumnType("Clob");
            _ = builder.Property(x => x.KlaMitArbIDWrkFlowFilterWhere)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            _ = builder.Property(x => x.ReverseChargeInlandLettera)
                .HasColumnName("WgrReverseChargeInlandLettera");


            // HasForeignKey on ID makes the primary key also the foreign key. WithMany() allows
            // many in the model, but because the key is unique, each Klassifizierungen row can
            // have at most one WARENGRUPPEN row. No inverse collection is declared on the
            // principal.
            _ = builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.ID);
            // IntraGrpID and ArtID link to their principals with no inverse navigation. Whether
            // each link is optional follows from the nullability of the property, which is not set
            // in this method.
            _ = builder.HasOne(q => q.Intrastatgruppen).WithMany().HasForeignKey(q => q.IntraGrpID);
            _ = builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Two relationships target the same PreisSchluessel type, so each pairs its own
            // navigation with its own column: the EK navigation with EKPreisschlID and the VK
            // navigation with VKPreisschlID.
            _ = builder.HasOne(q => q.PreisSchluessel_EKPreisschlID).WithMany().HasForeignKey(q => q.EKPreisschlID);
            _ = builder.HasOne(q => q.PreisSchluessel_VKPreisschlID).WithMany().HasForeignKey(q => q.VKPreisschlID);
        }
    }
}
