/*
 * Maps CallHistoryDb onto the CALLHISTORY table for Entity Framework Core, which calls Configure
 * once while it builds the model. The mapping sets a generated string key, Char and Varchar2
 * column types, and column names with a CallHistory prefix for several properties. It also sets an
 * UpdateCnt concurrency token and six many-to-one links to CallsDb, MitarbeiterDb (twice),
 * CallStatiDb, KontakteDb and TeamsDb.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class CallHistoryDbConfiguration : IEntityTypeConfiguration<CallHistoryDb>
{
    public void Configure(EntityTypeBuilder<CallHistoryDb> builder)
    {
        builder.ToTable("CALLHISTORY");
        builder.HasKey(nameof(CallHistoryDb.ID));
        // The key column is CallHistoryID, and RadixNewIdValueGenerator supplies its value when an
        // entity is added without one.
        builder.Property(nameof(CallHistoryDb.ID)).HasColumnType("Char").HasMaxLength(14).HasColumnName("CallHistoryID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(nameof(CallHistoryDb.FirmaID)).HasColumnType("Char").HasMaxLength(3);
        builder.Property(nameof(CallHistoryDb.CallID)).HasColumnType("Char").HasMaxLength(14);
        // Renamed properties are read from and written to their prefixed column, so DateTime uses
        // CallHistoryDateTime. Properties with no HasColumnName, such as BenID, keep their own
        // name as the column name.
        builder.Property(nameof(CallHistoryDb.DateTime)).HasColumnName("CallHistoryDateTime");
        builder.Property(nameof(CallHistoryDb.BenID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.MitarbID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.CallStatusID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.KontaktID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.Bemerkung)).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("CallHistoryBemerkung");
        // EF Core checks the loaded UpdateCnt in the WHERE clause of UPDATE and DELETE, so a stale
        // entity fails with a concurrency exception and does not overwrite newer data.
        builder.Property(nameof(CallHistoryDb.UpdateCnt)).IsConcurrencyToken();
        builder.Property(nameof(CallHistoryDb.CreateUser)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.UpdateUser)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.LetzterCall)).HasColumnName("CallHistoryLetzterCall");
        builder.Property(nameof(CallHistoryDb.Typ)).HasColumnName("CallHistoryTyp");
        builder.Property(nameof(CallHistoryDb.TeamID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallHistoryDb.ZugewiesenerMitarbID)).HasColumnType("Char").HasMaxLength(14);
        // Each link is many-to-one, and the empty WithMany() gives the principal type no
        // collection pointing back to the history rows.
        builder.HasOne<CallsDb>(q => q.Calls).WithMany().HasForeignKey(q => q.CallID);
        // Two links target MitarbeiterDb, so each one names its own navigation and foreign key. By
        // convention alone, EF Core could not tell whether MitarbID or ZugewiesenerMitarbID
        // belongs to a given navigation.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_MitarbID).WithMany().HasForeignKey(q => q.MitarbID);
        builder.HasOne<CallStatiDb>(q => q.CallStati).WithMany().HasForeignKey(q => q.CallStatusID);
        builder.HasOne<KontakteDb>(q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
        builder.HasOne<TeamsDb>(q => q.Teams).WithMany().HasForeignKey(q => q.TeamID);
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_ZugewiesenerMitarbID).WithMany().HasForeignKey(q => q.ZugewiesenerMitarbID);
    }
}
