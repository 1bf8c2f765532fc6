/*
 * Maps the VerpackungenDb entity onto the VERPACKUNGEN table for Entity Framework Core, which
 * calls Configure while it builds the model. Properties are named by string, so each name must
 * match a member of VerpackungenDb. The compiler does not check these names, and a renamed member
 * only fails when the model is built.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
	public class VerpackungenDbConfiguration : IEntityTypeConfiguration<VerpackungenDb>
	{

		public void Configure(EntityTypeBuilder<VerpackungenDb> builder)
		{
			builder.ToTable("VERPACKUNGEN");
			builder.HasKey("ID");
			// The key is stored in column VpkID as a 14-character CHAR. When an entity is added
			// without a key, EF Core gets one from RadixNewIdValueGenerator.
			builder.Property("ID").HasColumnName("VpkID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// Properties without HasColumnName, such as FirmaID, ArtID and the audit fields, map
			// to a column with the same name as the property.
			builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
			builder.Property("Kode").HasColumnName("VpkKode").HasColumnType("Char").HasMaxLength(10);
			builder.Property("Bezeichnung1").HasColumnName("VpkBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property("Bezeichnung2").HasColumnName("VpkBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property("Bezeichnung3").HasColumnName("VpkBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property("Bemerkung").HasColumnName("VpkBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property("Gesperrt").HasColumnName("VpkGesperrt");
			builder.Property("Inaktiv").HasColumnName("VpkInAktiv");
			// EF Core puts the UpdateCnt value it loaded into the WHERE clause of UPDATE and
			// DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException rather
			// than overwriting another change.
			builder.Property("UpdateCnt").IsConcurrencyToken();
			builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
			builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
			builder.Property("Gewicht").HasColumnName("VpkGewicht");
			builder.Property("Holzmenge").HasColumnName("VpkHolzmenge");
			builder.Property("UebermassBerechnen").HasColumnName("VpkUebermassBerechnen");
			builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
			builder.Property("SonderVerpackung").HasColumnName("VpkSonderVerpackung");
			builder.Property("Laenge").HasColumnName("VpkLaenge");
			builder.Property("Breite").HasColumnName("VpkBreite");
			builder.Property("Hoehe").HasColumnName("VpkHoehe");
			builder.Property("TaraGewicht").HasColumnName("VpkTaraGewicht");

			// WithMany() with no collection makes the link one-way: a package can load its Artikel
			// through ArtID, but the article has no navigation back to its packages.
			builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
		}
	}
}
