/*
 * Maps the TeamsDb entity onto the TEAMS table for Entity Framework Core. Configure runs while the
 * model is built and sets each property's column name, store type and length. It marks UpdateCnt
 * as the concurrency token and declares references to two MitarbeiterDb rows and one RegisterDb
 * row. Properties that are not renamed keep their property name as the column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class TeamsDbConfiguration : IEntityTypeConfiguration<TeamsDb>
{
    public void Configure(EntityTypeBuilder<TeamsDb> builder)
    {
        builder.ToTable("TEAMS");
        builder.HasKey(b => b.ID);
        // RadixNewIdValueGenerator fills the 14-character key when a new team is added without an
        // ID. The foreign key columns below use the same Char(14) width, so they line up with the
        // keys they point at.
        builder.Property(b => b.ID).HasColumnName("TeamID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.Kode).HasColumnName("TeamKode").HasColumnType("Char").HasMaxLength(20);
        builder.Property(b => b.Bezeichnung1).HasColumnName("TeamBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung2).HasColumnName("TeamBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung3).HasColumnName("TeamBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
        // These columns get only a name. Their store type comes from the provider's default
        // mapping for the CLR property type.
        builder.Property(b => b.Farbe).HasColumnName("TeamFarbe");
        builder.Property(b => b.Folge).HasColumnName("TeamFolge");
        builder.Property(b => b.TeamLeiterMitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.TeamLeiterStvMitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Bemerkung).HasColumnName("TeamBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(b => b.Gesperrt).HasColumnName("TeamGesperrt");
        builder.Property(b => b.Inaktiv).HasColumnName("TeamInAktiv");
        // EF Core puts the loaded UpdateCnt in the WHERE clause of each UPDATE and DELETE. If
        // another writer changed the row in between, nothing matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(b => b.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.TckRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Icon).HasColumnName("TeamIcon").HasColumnType("Blob");
        builder.Property(b => b.ImCallWaehlbar).HasColumnName("TeamImCallWaehlbar");
        builder.Property(b => b.FuerKunBetreuung).HasColumnName("TeamFuerKunBetreuung");
        builder.Property(b => b.FuerTicket).HasColumnName("TeamFuerTicket");
        builder.Property(b => b.FuerFakturierung).HasColumnName("TeamFuerFakturierung");

        // Two relationships target MitarbeiterDb, so each one is bound to its own navigation and
        // foreign key. WithMany() has no collection, so MitarbeiterDb has no navigation back to
        // teams.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TeamLeiterMitArbID).WithMany().HasForeignKey(q => q.TeamLeiterMitArbID);
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TeamLeiterStvMitArbID).WithMany().HasForeignKey(q => q.TeamLeiterStvMitArbID);
        builder.HasOne<RegisterDb>(q => q.Register_TckRegID).WithMany().HasForeignKey(q => q.TckRegID);
    }
}
