/*
 * Maps PlanungSMAppSettingsDb onto the PLANUNGSMAPPSETTINGS table, keyed by a text GUID column. It
 * has BenID and Hostname columns, two Clob filter columns and UpdateCnt as a concurrency token. No
 * relationships are configured.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
#nullable enable

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class PlanungSMAppSettingsDbConfiguration : IEntityTypeConfiguration<PlanungSMAppSettingsDb>
    {
		

		public void Configure(EntityTypeBuilder<PlanungSMAppSettingsDb> builder)
		{
			builder.ToTable("PLANUNGSMAPPSETTINGS");

			// GUID is the primary key. Unlike the ID columns of the other two mappings, no
			// RadixNewIdValueGenerator is attached to it.
			builder.HasKey(t => t.GUID);
			
			
			// At Varchar2 of 100, the key is much wider than the 14-character IDs, so it is not
			// limited to that format.
			builder.Property(t => t.GUID)
				.HasColumnName(@"PlnSMAppGUID")
				.HasColumnType("Varchar2")
				.HasMaxLength(100);
			
			builder.Property(t => t.FirmaID)
				.HasColumnType("Char")
				.HasMaxLength(3);
			
			// Same concurrency check as in the other mappings: a changed UpdateCnt makes the
			// update fail.
			builder.Property(t => t.UpdateCnt)
				.IsConcurrencyToken();
			
			builder.Property(t => t.CreateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.UpdateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.BenID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.Hostname)
				.HasColumnName(@"PlnSMAppHostname")
				.HasColumnType("Varchar2")
				.HasMaxLength(200);
			
			// Both filter columns are Clob with no max length, so this mapping puts no cap on the
			// size of the stored filter text.
			builder.Property(t => t.AktIDFilter)
				.HasColumnName(@"PlnSMAppAktIDFilter")
				.HasColumnType("Clob");
			
			builder.Property(t => t.MitArbIDFilter)
				.HasColumnName(@"PlnSMAppMitArbIDFilter")
				.HasColumnType("Clob");
		}
	}
}
