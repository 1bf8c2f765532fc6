/*
 * Maps rows of TICKETSKLASSIFIZIERUNGEN, each linking a TckID to a KlaID under its own generated
 * key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class TicketsKlassifizierungenDbConfiguration : IEntityTypeConfiguration<TicketsKlassifizierungenDb>
{
	public void Configure(EntityTypeBuilder<TicketsKlassifizierungenDb> builder)
	{
		builder.ToTable("TICKETSKLASSIFIZIERUNGEN");

		builder.HasKey(new[] { nameof(TicketsKlassifizierungenDb.ID) });
		builder.Property(t => t.ID).HasColumnName("TckKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		// TckID is mapped only as a 14-character column; of the two IDs, only KlaID gets a
		// relationship in this method.
		builder.Property(t => t.TckID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.KlaID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

		// KlaID is the foreign key to KlassifizierungenDb, reached through the Klassifizierungen
		// navigation; WithMany() with no argument gives KlassifizierungenDb no collection of these
		// rows.
		builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
	}
}
