/*
 * Registers VIEWARTIKELTEXTE_WS as a keyless, read-only entity and sets its column widths: 3 for
 * Firmaid and Sprid, 14 for Artid, and 4000 for each text column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewArtikeltexte_WsDbConfiguration : IEntityTypeConfiguration<ViewArtikeltexte_WsDb>
{
	public void Configure(EntityTypeBuilder<ViewArtikeltexte_WsDb> builder)
	{
		builder.ToTable("VIEWARTIKELTEXTE_WS")
			.HasNoKey();

		builder.Property("Firmaid").HasMaxLength(3);
		builder.Property("Artid")
			.HasMaxLength(14);
		builder.Property("Sprid").HasMaxLength(3);
		// Each text comes as a plain and a nohtml column, and both are capped at 4000.
		builder.Property("Artbezeichnung").HasMaxLength(4000);
		builder.Property("Artbezeichnungnohtml")
			.HasMaxLength(4000);
		builder.Property("Arttxttext")
			.HasMaxLength(4000);
		builder.Property("Arttxttextnohtml")
			.HasMaxLength(4000);
	}
}
