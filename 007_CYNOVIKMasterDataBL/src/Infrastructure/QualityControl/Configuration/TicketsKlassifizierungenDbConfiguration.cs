/*
 * Maps TicketsKlassifizierungenDb onto the TICKETSKLASSIFIZIERUNGEN table. Each row holds one
 * TckID and one KlaID, linking one TicketsDb to one KlassifizierungenDb. Like TicketsDb, it uses a
 * 14-character generated key and an UpdateCnt concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
public class TicketsKlassifizierungenDbConfiguration : IEntityTypeConfiguration<TicketsKlassifizierungenDb>
{
public void Configure(EntityTypeBuilder<TicketsKlassifizierungenDb> builder)
{
builder.ToTable("TICKETSKLASSIFIZIERUNGEN");
builder.HasKey(q => q.ID);
builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckKlaID").HasValueGenerator<RadixNewIdValueGenerator>();
builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
// The loaded UpdateCnt is checked on every UPDATE and DELETE, so a row changed elsewhere since
// loading makes SaveChanges throw DbUpdateConcurrencyException.
builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
// Neither principal gets a collection navigation, so these links are reached only from this
// entity.
builder.HasOne<TicketsDb>(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
}
}
}
