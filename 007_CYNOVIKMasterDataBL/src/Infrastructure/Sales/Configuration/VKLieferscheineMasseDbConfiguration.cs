/*
 * Maps VKLieferscheineMasseDb onto the VKLIEFERSCHEINEMASSE table. Configure sets a single-column
 * key with a generated ID, renames most columns with a VKLfsMass prefix, and fixes Char and
 * Varchar2 store types and lengths. It also marks UpdateCnt for optimistic concurrency and links
 * each row to a VKLieferscheineBewegungenDb row and to five MasseinheitenDb navigations. The five
 * unit foreign keys (Packung, Stueck, Laenge, Breite, Hoehe) each get their own navigation, so EF
 * treats them as distinct relationships.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
	public class VKLieferscheineMasseDbConfiguration : IEntityTypeConfiguration<VKLieferscheineMasseDb>
	{
		public void Configure(EntityTypeBuilder<VKLieferscheineMasseDb> builder)
		{
			builder.ToTable("VKLIEFERSCHEINEMASSE");
			builder.HasKey(q => new { q.ID });
			// The key is stored as VKLfsMassID. EF's attached value generator supplies it when a
			// new entity is added with ID still at its default value.
			builder.Property(p => p.ID).HasColumnName("VKLfsMassID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
			// VKLfsBewID keeps its property name as column name and is the foreign key configured
			// further down toward VKLieferscheineBewegungenDb.
			builder.Property(p => p.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.Position).HasColumnName("VKLfsMassPosition");
			// The five unit-reference columns share the Char(14) key width and keep their property
			// names as column names.
			builder.Property(p => p.VKLfsMassPackungMassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.VKLfsMassStueckMassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.VKLfsMassLaengeMassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.VKLfsMassBreiteMassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.VKLfsMassHoeheMassID).HasColumnType("Char").HasMaxLength(14);
			// Conversion and quantity columns only get a renamed column here; their store type
			// comes from the CLR property type by EF convention.
			builder.Property(p => p.PackungUmrechnung).HasColumnName("VKLfsMassPackungUmrechnung");
			builder.Property(p => p.LaengeUmrechnung).HasColumnName("VKLfsMassLaengeUmrechnung");
			builder.Property(p => p.BreiteUmrechnung).HasColumnName("VKLfsMassBreiteUmrechnung");
			builder.Property(p => p.HoeheUmrechnung).HasColumnName("VKLfsMassHoeheUmrechnung");
			builder.Property(p => p.PackungMenge).HasColumnName("VKLfsMassPackungMenge");
			builder.Property(p => p.StueckMenge).HasColumnName("VKLfsMassStueckMenge");
			builder.Property(p => p.LaengeMenge).HasColumnName("VKLfsMassLaengeMenge");
			builder.Property(p => p.BreiteMenge).HasColumnName("VKLfsMassBreiteMenge");
			builder.Property(p => p.HoeheMenge).HasColumnName("VKLfsMassHoeheMenge");
			builder.Property(p => p.GesamtMenge).HasColumnName("VKLfsMassGesamtMenge");
			builder.Property(p => p.LaengeLagerMenge).HasColumnName("VKLfsMassLaengeLagerMenge");
			builder.Property(p => p.BreiteLagerMenge).HasColumnName("VKLfsMassBreiteLagerMenge");
			builder.Property(p => p.HoeheLagerMenge).HasColumnName("VKLfsMassHoeheLagerMenge");
			builder.Property(p => p.GesamtLagerMenge).HasColumnName("VKLfsMassGesamtLagerMenge");
			// KolloNr, Lattung and PlanPosition are capped at 20 characters, MassVonBis at 50 and
			// Bemerkung at 500.
			builder.Property(p => p.KolloNr).HasColumnName("VKLfsMassKolloNr").HasColumnType("Varchar2").HasMaxLength(20);
			builder.Property(p => p.Lattung).HasColumnName("VKLfsMassLattung").HasColumnType("Varchar2").HasMaxLength(20);
			builder.Property(p => p.MassVonBis).HasColumnName("VKLfsMassMassVonBis").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(p => p.Bemerkung).HasColumnName("VKLfsMassBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
			// With UpdateCnt as a concurrency token, a save whose original UpdateCnt no longer
			// matches the stored row affects no row, and EF raises DbUpdateConcurrencyException.
			builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
			builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.PlanPosition).HasColumnName("VKLfsMassPlanPosition").HasColumnType("Varchar2").HasMaxLength(20);
			// Only the store type is set for KlaID; no relationship for it is configured here.
			builder.Property(p => p.KlaID).HasColumnType("Char").HasMaxLength(14);
			// WithMany() without an argument means VKLieferscheineBewegungenDb exposes no
			// collection of these rows; the link can be navigated only from this side.
			builder.HasOne<VKLieferscheineBewegungenDb>(q => q.VKLieferscheineBewegungen).WithMany().HasForeignKey(q => q.VKLfsBewID);
			// All five MasseinheitenDb links use separate navigations and foreign keys. Without
			// distinct navigation names, EF could not tell the five relationships apart.
			builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_VKLfsMassPackungMassID).WithMany().HasForeignKey(q => q.VKLfsMassPackungMassID);
			builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_VKLfsMassStueckMassID).WithMany().HasForeignKey(q => q.VKLfsMassStueckMassID);
			builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_VKLfsMassLaengeMassID).WithMany().HasForeignKey(q => q.VKLfsMassLaengeMassID);
			builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_VKLfsMassBreiteMassID).WithMany().HasForeignKey(q => q.VKLfsMassBreiteMassID);
			builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten_VKLfsMassHoeheMassID).WithMany().HasForeignKey(q => q.VKLfsMassHoeheMassID);
		}
	}
}
