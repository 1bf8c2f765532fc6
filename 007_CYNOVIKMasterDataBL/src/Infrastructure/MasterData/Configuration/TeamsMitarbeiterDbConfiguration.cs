/*
 * Maps membership rows onto TEAMSMITARBEITER. Each row pairs a TeamID with a MitArbID under its
 * own generated key and stores FixMitglied as TeamMitArbFixMitglied.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class TeamsMitarbeiterDbConfiguration : IEntityTypeConfiguration<TeamsMitarbeiterDb>
{
	public void Configure(EntityTypeBuilder<TeamsMitarbeiterDb> builder)
	{
		builder.ToTable("TEAMSMITARBEITER");

		// The key is the row's own ID rather than the TeamID and MitArbID pair, so a membership is
		// addressed by that ID.
		builder.HasKey(new[] { nameof(TeamsMitarbeiterDb.ID) });
		builder.Property(t => t.ID).HasColumnName("TeamMitArbID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.TeamID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.MitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.FixMitglied).HasColumnName("TeamMitArbFixMitglied");

		// TeamID and MitArbID are the foreign keys to TeamsDb and MitarbeiterDb; WithMany() with
		// no argument gives neither side a collection of memberships.
		builder.HasOne<TeamsDb>(q => q.Teams).WithMany().HasForeignKey(q => q.TeamID);
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
	}
}
