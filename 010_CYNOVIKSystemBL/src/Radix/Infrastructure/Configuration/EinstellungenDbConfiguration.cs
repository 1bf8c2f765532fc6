/*
 * Maps EinstellungenDb onto the EINSTELLUNGEN table, where each row holds an EinstWert addressed
 * by FirmaID, EinstSection and EinstLabel. EF applies it in Configure while building the model.
 */
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
	#region EinstellungenDbConfiguration
	public class EinstellungenDbConfiguration : IEntityTypeConfiguration<EinstellungenDb>
	{
		#region Konfiguration
		public void Configure(EntityTypeBuilder<EinstellungenDb> builder)
		{
			builder.ToTable("EINSTELLUNGEN");
			// The key is composite and no value generator is configured, so callers set all three
			// parts before saving. Find takes the values in this order: FirmaID, EinstSection,
			// EinstLabel.
			builder.HasKey(c => new
			{
				c.FirmaID,
				c.EinstSection,
				c.EinstLabel
			});
			builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
			builder.Property("EinstSection").HasColumnType("Char").HasMaxLength(80);
			builder.Property("EinstLabel").HasColumnType("Char").HasMaxLength(30);
			builder.Property("EinstWert").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property("UpdateCnt").IsConcurrencyToken();
			builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
		}
		#endregion Konfiguration
	}
	#endregion EinstellungenDbConfiguration
}
