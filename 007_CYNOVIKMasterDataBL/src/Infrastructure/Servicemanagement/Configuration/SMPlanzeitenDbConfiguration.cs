/*
 * Maps SMPlanzeitenDb onto the SMPLANZEITEN table for Entity Framework Core, following the same
 * pattern as the SMNotizenDb configuration. It sets a generated Char(14) key, Char-typed reference
 * columns, an UpdateCnt concurrency token, SMPlan-prefixed column names and three many-to-one
 * links.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
  public class SMPlanzeitenDbConfiguration : IEntityTypeConfiguration<SMPlanzeitenDb>
  {
    public void Configure(EntityTypeBuilder<SMPlanzeitenDb> builder)
    {
      builder.ToTable("SMPLANZEITEN");
      builder.HasKey(c => new
      {
        c.ID
      });
    
      // SMPlanID is filled client-side by RadixNewIdValueGenerator when a row is added with its ID
      // still at the default value.
      builder.Property(p => p.ID).HasColumnName("SMPlanID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
      builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(p => p.TckID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.AktID).HasColumnType("Char").HasMaxLength(14);
      // Datum, ZeitVon and ZeitBis only get prefixed column names; their types come from the CLR
      // properties.
      builder.Property(p => p.Datum).HasColumnName ("SMPlanDatum");
      builder.Property(p => p.ZeitVon).HasColumnName ("SMPlanZeitVon");
      builder.Property(p => p.ZeitBis).HasColumnName ("SMPlanZeitBis");
      builder.Property(p => p.MitArbID).HasColumnType("Char").HasMaxLength(14);
      // As in SMNotizenDb, UpdateCnt guards updates and deletes. A changed value makes SaveChanges
      // throw DbUpdateConcurrencyException.
      builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
      builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(p => p.Typ).HasColumnName ("SMPlanTyp");
      builder.Property(p => p.Bemerkung).HasColumnName ("SMPlanBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
      // The Outlook entry ID is capped at 500 characters, while the EWS item ID two lines down
      // allows 1000.
      builder.Property(p => p.OutlookEntryID).HasColumnName ("SMPlanOutlookEntryID").HasColumnType("Varchar2").HasMaxLength(500);
      builder.Property(p => p.OutlookLastMod).HasColumnName ("SMPlanOutlookLastMod");
      builder.Property(p => p.EwsItemID).HasColumnName ("SMPlanEwsItemID").HasColumnType("Varchar2").HasMaxLength(1000);
      builder.Property(p => p.EwsLastMod).HasColumnName ("SMPlanEwsLastMod");
      builder.Property(p => p.EwsInProgress).HasColumnName ("SMPlanEwsInProgress");
      builder.Property(p => p.EwsInProgressStart).HasColumnName ("SMPlanEwsInProgressStart");
      builder.Property(p => p.TextErsetzen).HasColumnName ("SMPlanTextErsetzen");
      builder.Property(p => p.IsAllDayEvent).HasColumnName ("SMPlanIsAllDayEvent");
      builder.Property(p => p.ReminderBeforeStart).HasColumnName ("SMPlanReminderBeforeStart");

      // Tickets, Aktivitaeten and Mitarbeiter are one-way many-to-one links through TckID, AktID
      // and MitArbID. None of them has a collection on the other side.
      builder.HasOne<TicketsDb> (q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
      builder.HasOne<AktivitaetenDb> (q => q.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
      builder.HasOne<MitarbeiterDb> (q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
    }
  }
}
