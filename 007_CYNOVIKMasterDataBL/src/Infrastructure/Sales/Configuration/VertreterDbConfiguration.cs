/*
 * Maps VertreterDb onto the VERTRETER table for EF Core, including a link to an address and a link
 * to a group representative in the same table. Most columns get a Vertr prefix through
 * HasColumnName. Properties without one, such as AdrID, FirmaID, BenID, LiefID and the audit
 * fields, use the property name as the column name. As in the other configuration, property names
 * are strings that the compiler does not check.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
	public class VertreterDbConfiguration : IEntityTypeConfiguration<VertreterDb>
	{

		public void Configure(EntityTypeBuilder<VertreterDb> builder)
		{
			builder.ToTable("VERTRETER");
			builder.HasKey("ID");
			// The key works like the package key, with column VertrID and the same generator. A
			// representative added without an ID gets one when EF Core tracks it.
			builder.Property("ID").HasColumnName("VertrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			builder.Property("AdrID").HasColumnType("Char").HasMaxLength(14);
			builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
			builder.Property("Kode").HasColumnName("VertrKode").HasColumnType("Char").HasMaxLength(20);

			builder.Property("Besuche").HasColumnName("VertrBesuche");
			builder.Property("Bemerkung").HasColumnName("VertrBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property("Gesperrt").HasColumnName("VertrGesperrt");
			builder.Property("Inaktiv").HasColumnName("VertrInAktiv");

			// Because UpdateCnt is a concurrency token, when two contexts edit the same
			// representative, the later SaveChanges fails instead of silently replacing the
			// earlier change.
			builder.Property("UpdateCnt").IsConcurrencyToken();
			builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
			builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);

			// VertrGrpVertrID holds the key of another VERTRETER row, so it has the same
			// 14-character CHAR shape as VertrID. Its relationship is declared at the end of
			// Configure.
			builder.Property("VertrGrpVertrID").HasColumnType("Char").HasMaxLength(14);
			builder.Property("BenID").HasColumnType("Char").HasMaxLength(14);
			builder.Property("Label").HasColumnName("VertrLabel").HasColumnType("Char").HasMaxLength(10);
			// The settings and provision columns here give no column type, so the database
			// provider chooses one from each property's CLR type.
			builder.Property("EigeneEinstellungen").HasColumnName("VertrEigeneEinstellungen");
			builder.Property("ProvMitFaelligkeit").HasColumnName("VertrProvMitFaelligkeit");
			builder.Property("ProvStaffel").HasColumnName("VertrProvStaffel");
			builder.Property("AbsProvisionAbzglRRab").HasColumnName("VertrAbsProvisionAbzglRRab");
			builder.Property("RecRabattProvision").HasColumnName("VertrRecRabattProvision");
			builder.Property("AbzugProvNeutralerBet").HasColumnName("VertrAbzugProvNeutralerBet");
			builder.Property("RechnungOhneProvision").HasColumnName("VertrRechnungOhneProvision");
			builder.Property("ProvisionAuf").HasColumnName("VertrProvisionAuf");
			builder.Property("AnteilProvisionOffRechn").HasColumnName("VertrAnteilProvisionOffRechn");
			builder.Property("InkassoProvision").HasColumnName("VertrInkassoProvision");
			builder.Property("InkassoProvisionStaffel").HasColumnName("VertrInkassoProvisionStaffel");
			builder.Property("TageZahlungPuenktlich").HasColumnName("VertrTageZahlungPuenktlich");
			builder.Property("KeineProvisionBerech").HasColumnName("VertrKeineProvisionBerech");
			builder.Property("ProvisionTeilzahlung").HasColumnName("VertrProvisionTeilzahlung");
			builder.Property("ExternSeqID").HasColumnName("VertrExternSeqID").HasColumnType("Char").HasMaxLength(3);
			builder.Property("RecRabattProvisionStaffel").HasColumnName("VertrRecRabattProvisionStaffel");
			builder.Property("ExternKey").HasColumnName("VertrExternKey").HasColumnType("Varchar2").HasMaxLength(25);
			// LiefID, and likewise BenID and VertrPreisSchlIDEKPreissuche, are plain columns. This
			// class configures no relationship for them, so no navigation loads what they point
			// to.
			builder.Property("LiefID").HasColumnType("Char").HasMaxLength(14);
			builder.Property("ProvisionAufEKPreissuche").HasColumnName("VertrProvisionAufEKPreissuche");
			builder.Property("VertrPreisSchlIDEKPreissuche").HasColumnType("Char").HasMaxLength(14);
			builder.Property("GrpvertrProzent").HasColumnName("VertrGrpvertrProzent");
			builder.Property("MaxAccountingDocAmount").HasColumnName("VertrMaxAccountingDocAmount");

			builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
			// A self-reference: a representative can point to a group representative in the same
			// table. WithMany() leaves the group side without a collection of its members.
			builder.HasOne(q => q.Vertreter_VertrGrpVertrID).WithMany().HasForeignKey(q => q.VertrGrpVertrID);
		}
	}
}
