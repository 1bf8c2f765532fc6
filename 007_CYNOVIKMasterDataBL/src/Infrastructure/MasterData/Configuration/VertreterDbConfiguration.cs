/*
 * Maps VertreterDb to the VERTRETER table. The ID key gets a generated value, and most properties
 * map to columns prefixed with Vertr. Four foreign keys tie each row to an address, a supplier, a
 * price key and another VertreterDb row. Text columns have explicit fixed or variable widths, and
 * UpdateCnt serves as the concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class VertreterDbConfiguration : IEntityTypeConfiguration<VertreterDb>
    {
        public void Configure(EntityTypeBuilder<VertreterDb> builder)
        {
            builder.ToTable("VERTRETER");
            builder.HasKey(q => q.ID);
            // As in the sibling mappings, the generator supplies the 14-character key when an
            // entity is added without one.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VertrID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode allows 20 characters here, unlike the 6 or 3 characters of the Kode columns in
            // the other mappings.
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("VertrKode");
            builder.Property(q => q.Besuche).HasColumnName("VertrBesuche");
            builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VertrBemerkung");
            builder.Property(q => q.Gesperrt).HasColumnName("VertrGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("VertrInAktiv");
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // Properties whose names already equal their column, such as VertrGrpVertrID, need no
            // HasColumnName, because EF Core then uses the property name as the column name.
            builder.Property(q => q.VertrGrpVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Label).HasColumnType("Char").HasMaxLength(10).HasColumnName("VertrLabel");
            builder.Property(q => q.EigeneEinstellungen).HasColumnName("VertrEigeneEinstellungen");
            builder.Property(q => q.ProvMitFaelligkeit).HasColumnName("VertrProvMitFaelligkeit");
            // From here on, flags and numeric settings get only a column name. Their database type
            // follows from each property's CLR type.
            builder.Property(q => q.ProvStaffel).HasColumnName("VertrProvStaffel");
            builder.Property(q => q.AbsProvisionAbzglRRab).HasColumnName("VertrAbsProvisionAbzglRRab");
            builder.Property(q => q.RecRabattProvision).HasColumnName("VertrRecRabattProvision");
            builder.Property(q => q.AbzugProvNeutralerBet).HasColumnName("VertrAbzugProvNeutralerBet");
            builder.Property(q => q.RechnungOhneProvision).HasColumnName("VertrRechnungOhneProvision");
            builder.Property(q => q.ProvisionAuf).HasColumnName("VertrProvisionAuf");
            builder.Property(q => q.AnteilProvisionOffRechn).HasColumnName("VertrAnteilProvisionOffRechn");
            builder.Property(q => q.InkassoProvision).HasColumnName("VertrInkassoProvision");
            builder.Property(q => q.InkassoProvisionStaffel).HasColumnName("VertrInkassoProvisionStaffel");
            builder.Property(q => q.TageZahlungPuenktlich).HasColumnName("VertrTageZahlungPuenktlich");
            builder.Property(q => q.KeineProvisionBerech).HasColumnName("VertrKeineProvisionBerech");
            builder.Property(q => q.ProvisionTeilzahlung).HasColumnName("VertrProvisionTeilzahlung");
            builder.Property(q => q.ExternSeqID).HasColumnType("Char").HasMaxLength(3).HasColumnName("VertrExternSeqID");
            builder.Property(q => q.RecRabattProvisionStaffel).HasColumnName("VertrRecRabattProvisionStaffel");
            builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("VertrExternKey");
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProvisionAufEKPreissuche).HasColumnName("VertrProvisionAufEKPreissuche");
            builder.Property(q => q.VertrPreisSchlIDEKPreissuche).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GrpvertrProzent).HasColumnName("VertrGrpvertrProzent");
            builder.Property(q => q.MaxAccountingDocAmount).HasColumnName("VertrMaxAccountingDocAmount");

            // Each HasOne/WithMany pair declares a many-to-one link with no collection on the
            // target side. The property named in HasForeignKey holds the target row's ID.
            builder.HasOne<AdressenDb>(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            // This is a self-reference: VertrGrpVertrID points at another row of the same
            // VERTRETER table, so many rows can share the ID of one other VertreterDb row. That
            // row is reachable through Vertreter_VertrGrpVertrID.
            builder.HasOne<VertreterDb>(q => q.Vertreter_VertrGrpVertrID).WithMany().HasForeignKey(q => q.VertrGrpVertrID);
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
            // The foreign key column keeps the property's own name, VertrPreisSchlIDEKPreissuche,
            // since no HasColumnName was given for it.
            builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_VertrPreisSchlIDEKPreissuche).WithMany().HasForeignKey(q => q.VertrPreisSchlIDEKPreissuche);
        }
    }
}
