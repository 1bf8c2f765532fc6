/*
 * Maps the rows that link a TeamsDb to a MitarbeiterDb onto the TEAMSMITARBEITER table. Each row
 * has its own generated Char(14) key and points at one team and one employee.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class TeamsMitarbeiterDbConfiguration : IEntityTypeConfiguration<TeamsMitarbeiterDb>
{
    public void Configure(EntityTypeBuilder<TeamsMitarbeiterDb> builder)
    {
        builder.ToTable("TEAMSMITARBEITER");
        // The key is a separate ID, not the pair (TeamID, MitArbID). Nothing in this mapping stops
        // the same employee from being linked to the same team twice.
        builder.HasKey(b => b.ID);
        builder.Property(b => b.ID).HasColumnName("TeamMitArbID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.TeamID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.FixMitglied).HasColumnName("TeamMitArbFixMitglied");


        // WithMany() has no collection on either side, so TeamsDb and MitarbeiterDb cannot
        // navigate to these link rows. Queries have to start from this table.
        builder.HasOne<TeamsDb>(q => q.Teams).WithMany().HasForeignKey(q => q.TeamID);
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
    }
}
