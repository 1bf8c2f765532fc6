/*
 * Maps team rows onto TEAMS for Entity Framework Core, giving most properties Team-prefixed column
 * names and fixed column types and lengths. The relationships at the end link a team to a leader
 * and a deputy in MitarbeiterDb and to one RegisterDb row through TckRegID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class TeamsDbConfiguration : IEntityTypeConfiguration<TeamsDb>
{
	public void Configure(EntityTypeBuilder<TeamsDb> builder)
	{
		builder.ToTable("TEAMS");

		builder.HasKey(new[] { nameof(TeamsDb.ID) });
		// EF runs this generator when a team is added with ID still at its default, so new teams
		// need no ID from the caller; an ID set beforehand is kept.
		builder.Property(t => t.ID).HasColumnName("TeamID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.Kode).HasColumnName("TeamKode").HasColumnType("Char").HasMaxLength(20);
		builder.Property(t => t.Bezeichnung1).HasColumnName("TeamBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(t => t.Bezeichnung2).HasColumnName("TeamBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(t => t.Bezeichnung3).HasColumnName("TeamBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(t => t.Farbe).HasColumnName("TeamFarbe");
		builder.Property(t => t.Folge).HasColumnName("TeamFolge");
		builder.Property(t => t.TeamLeiterMitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.TeamLeiterStvMitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.Bemerkung).HasColumnName("TeamBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(t => t.Gesperrt).HasColumnName("TeamGesperrt");
		builder.Property(t => t.Inaktiv).HasColumnName("TeamInAktiv");
		// This setting makes EF compare UpdateCnt rather than set it: the loaded value joins the
		// WHERE of each UPDATE and DELETE, and if the stored value differs, SaveChanges throws
		// DbUpdateConcurrencyException.
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.TckRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.Icon).HasColumnName("TeamIcon").HasColumnType("Blob");
		builder.Property(t => t.ImCallWaehlbar).HasColumnName("TeamImCallWaehlbar");
		builder.Property(t => t.FuerKunBetreuung).HasColumnName("TeamFuerKunBetreuung");
		builder.Property(t => t.FuerTicket).HasColumnName("TeamFuerTicket");
		builder.Property(t => t.FuerFakturierung).HasColumnName("TeamFuerFakturierung");

		// Two relationships target MitarbeiterDb, so each names its own navigation and foreign
		// key, or EF could not pair them; WithMany() with no argument leaves MitarbeiterDb with no
		// collection of teams.
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TeamLeiterMitArbID).WithMany().HasForeignKey(q => q.TeamLeiterMitArbID);
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TeamLeiterStvMitArbID).WithMany().HasForeignKey(q => q.TeamLeiterStvMitArbID);
		builder.HasOne<RegisterDb>(q => q.Register_TckRegID).WithMany().HasForeignKey(q => q.TckRegID);
	}
}
