/*
 * Maps NotizenGruppenDb onto the NOTIZENGRUPPEN table with the same scheme as the employee
 * mapping. That means a generated Char(14) key, a 3-character FirmaID, NtzGrp-prefixed columns and
 * UpdateCnt as a concurrency token. No relationships are configured, and Icon is stored as binary
 * data.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
#nullable enable

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    public class NotizenGruppenDbConfiguration : IEntityTypeConfiguration<NotizenGruppenDb>
    {
		

		public void Configure(EntityTypeBuilder<NotizenGruppenDb> builder)
		{
			builder.ToTable("NOTIZENGRUPPEN");

			builder.HasKey(t => t.ID);
			
			
			// The key column is spelled Ntzgrpid, unlike the NtzGrp prefix of the other columns.
			// The generator fills ID on add only while it still holds its default value.
			builder.Property(t => t.ID)
				.HasColumnName(@"Ntzgrpid")
				.HasColumnType("Char")
				.HasMaxLength(14)
				.HasValueGenerator<RadixNewIdValueGenerator>();
			
			builder.Property(t => t.FirmaID)
				.HasColumnType("Char")
				.HasMaxLength(3);
			
			// This code is Varchar2 of 10, while the employee code is Char of 20.
			builder.Property(t => t.Kode)
				.HasColumnName(@"NtzGrpKode")
				.HasColumnType("Varchar2")
				.HasMaxLength(10);
			
			// There are three parallel description columns of 50 characters each.
			builder.Property(t => t.Bezeichnung1)
				.HasColumnName(@"NtzGrpBezeichnung1")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.Bezeichnung2)
				.HasColumnName(@"NtzGrpBezeichnung2")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.Bezeichnung3)
				.HasColumnName(@"NtzGrpBezeichnung3")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.Bemerkung)
				.HasColumnName(@"NtzGrpbemerkung")
				.HasColumnType("Varchar2")
				.HasMaxLength(500);
			
			builder.Property(t => t.Gesperrt)
				.HasColumnName(@"NtzGrpgesperrt");
			
			builder.Property(t => t.Inaktiv)
				.HasColumnName(@"NtzGrpinaktiv");
			
			// Uses the same optimistic check as for employees: a stale UpdateCnt makes SaveChanges
			// fail instead of overwriting another writer's change.
			builder.Property(t => t.UpdateCnt)
				.IsConcurrencyToken();
			
			builder.Property(t => t.CreateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.UpdateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			// Blob holds raw bytes, and no length limit is set here.
			builder.Property(t => t.Icon)
				.HasColumnName(@"NtzGrpicon")
				.HasColumnType("Blob");
		}
	}
}
