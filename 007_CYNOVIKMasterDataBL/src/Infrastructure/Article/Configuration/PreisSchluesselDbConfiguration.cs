/*
 * Maps the PreisSchluesselDb entity onto the PREISSCHLUESSEL table for Entity Framework Core. It
 * sets the key and its generated value, the column types, lengths and names, and a concurrency
 * token. It also wires four foreign keys: one pointing back into the same table and three pointing
 * to currency rows.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class PreisSchluesselDbConfiguration : IEntityTypeConfiguration<PreisSchluesselDb>
{
	public void Configure(EntityTypeBuilder<PreisSchluesselDb> builder)
	{
		builder.ToTable("PREISSCHLUESSEL");

		builder.HasKey(e => e.ID);

		// For a new entity whose key is still unset, EF Core asks RadixNewIdValueGenerator for the
		// 14-character ID during tracking, before the insert.
		builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("PreisSchlID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
		// A property without HasColumnName, such as FirmaID, keeps its property name as the column
		// name by EF convention.
		builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(10).HasColumnName("PreisSchlKode");
		builder.Property(e => e.Folge).HasColumnName("PreisSchlFolge");
		builder.Property(e => e.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PreisSchlBezeichnung1");
		builder.Property(e => e.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PreisSchlBezeichnung2");
		builder.Property(e => e.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PreisSchlBezeichnung3");
		builder.Property(e => e.Typ).HasColumnName("PreisSchlTyp");
		builder.Property(e => e.InklusiveMwSt).HasColumnName("PreisSchlInklusiveMwSt");
		builder.Property(e => e.PreisVorschlAbhPreisSchID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.Gesperrt).HasColumnName("PreisSchlGesperrt");
		builder.Property(e => e.Inaktiv).HasColumnName("PreisSchlInaktiv");
		// EF Core puts the original UpdateCnt into the WHERE clause of each update and delete.
		// When no row matches, it throws DbUpdateConcurrencyException. EF Core does not change
		// this value itself.
		builder.Property(e => e.UpdateCnt).IsConcurrencyToken(true);
		builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.WaehrID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.WaehrID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.WaehrID3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(e => e.HauptPreisSchluessel).HasColumnName("PreisSchlHauptPreisSchluessel");
		builder.Property(e => e.VorschlagRundung).HasColumnName("PreisSchlVorschlagRundung");
		builder.Property(e => e.MontageArtID).HasColumnType("Char").HasMaxLength(14);

		// This is a self-reference: the key points at another price key row. WithMany() has no
		// inverse navigation.
		builder.HasOne(q => q.PreisSchluessel_PreisVorschlAbhPreisSchID).WithMany().HasForeignKey(q => q.PreisVorschlAbhPreisSchID);
		// Each of the three currency links has its own navigation and foreign key column, so EF
		// Core keeps them as separate relationships.
		builder.HasOne(q => q.Waehrungen_WaehrID1).WithMany().HasForeignKey(q => q.WaehrID1);
		builder.HasOne(q => q.Waehrungen_WaehrID2).WithMany().HasForeignKey(q => q.WaehrID2);
		builder.HasOne(q => q.Waehrungen_WaehrID3).WithMany().HasForeignKey(q => q.WaehrID3);
	}
}
