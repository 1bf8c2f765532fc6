/*
 * Maps ViewArtikelmasseinheitenDb onto VIEWARTIKELMASSEINHEITEN as a keyless, query-only entity
 * and sets the maximum length of each listed string column. EF Core calls Configure once while it
 * builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewArtikelmasseinheitenDbConfiguration : IEntityTypeConfiguration<ViewArtikelmasseinheitenDb>
{
	public void Configure(EntityTypeBuilder<ViewArtikelmasseinheitenDb> builder)
	{
		// HasNoKey means EF Core never change-tracks these rows. They cannot be inserted, updated
		// or deleted through SaveChanges, and two identical rows come back as two objects.
		builder.ToTable("VIEWARTIKELMASSEINHEITEN")
			.HasNoKey();

		// Properties are named by string, so the compiler does not check them. Each name has to
		// match a member of ViewArtikelmasseinheitenDb, or the mismatch only shows up when the
		// model is built.
		builder.Property("Massid")
			.HasMaxLength(14);
		builder.Property("Masskode")
			.HasMaxLength(10);
		builder.Property("Txtid").HasMaxLength(14);
		builder.Property("Massid2")
			.HasMaxLength(14);
		// Free text gets 4000, while id columns such as Massid get 14 and language ids such as
		// Sprid get 3.
		builder.Property("Massbezeichnung").HasMaxLength(4000);
		builder.Property("Sprid").HasMaxLength(3);
		builder.Property("Spralternativesprid")
			.HasMaxLength(3);
		builder.Property("Artmassid")
			.HasMaxLength(14);
		builder.Property("Artid").HasMaxLength(14);
		builder.Property("Reportid")
			.HasMaxLength(14);
		builder.Property("Firmaid").HasMaxLength(3);
		builder.Property("Lgid").HasMaxLength(14);
		builder.Property("Createuser")
			.HasMaxLength(14);
		builder.Property("Updateuser")
			.HasMaxLength(14);
		builder.Property("Artmassstroption1")
			.HasMaxLength(500);
		builder.Property("Artmassstroption2")
			.HasMaxLength(500);
		builder.Property("Artmassstroption3")
			.HasMaxLength(500);
		builder.Property("Artmassstroption4")
			.HasMaxLength(500);
		builder.Property("Artmassstroption5")
			.HasMaxLength(500);
	}
}
