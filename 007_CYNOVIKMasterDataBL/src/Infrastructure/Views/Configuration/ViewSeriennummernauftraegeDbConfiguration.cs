/*
 * Maps the entity type ViewSeriennummernauftraegeDb onto the database object
 * VIEWSERIENNUMMERNAUFTRAEGE and records a maximum string length for 24 of its columns. EF Core
 * passes Configure a builder for that type when this configuration is applied to the model. The
 * type is declared without a key, so its rows can be queried but not saved back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewSeriennummernauftraegeDbConfiguration : IEntityTypeConfiguration<ViewSeriennummernauftraegeDb>
    {
        public void Configure(EntityTypeBuilder<ViewSeriennummernauftraegeDb> builder)
        {
            // HasNoKey makes the type keyless, so query results are not change-tracked and
            // SaveChanges cannot insert, update or delete them.
            builder.ToTable("VIEWSERIENNUMMERNAUFTRAEGE").HasNoKey();
			// Properties are named by string, so a misspelled name still compiles and only fails
			// when EF Core builds the model and finds no matching property.
			builder.Property("Snaufid").HasMaxLength(14);
			// Firmaid gets 3 characters here, as in the other views configured alongside, while
			// most id columns use 14.
			builder.Property("Firmaid").HasMaxLength(3);
			builder.Property("Snid").HasMaxLength(14);
			builder.Property("Aufbewid").HasMaxLength(14);
			builder.Property("Aufstuid").HasMaxLength(14);
			builder.Property("Massid").HasMaxLength(14);
			builder.Property("Snseriennummer").HasMaxLength(30);
			builder.Property("Artid").HasMaxLength(14);
			builder.Property("Artmatrixid").HasMaxLength(14);
			builder.Property("Liefid").HasMaxLength(14);
			builder.Property("Lieferantgargrpid").HasMaxLength(14);
			builder.Property("Snlieferantseriennummer").HasMaxLength(100);
			builder.Property("Snlieferantbemerkung").HasMaxLength(500);
			builder.Property("Herstellergargrpid").HasMaxLength(14);
			builder.Property("Snherstellerseriennummer").HasMaxLength(100);
			builder.Property("Snherstellerbemerkung").HasMaxLength(500);
			builder.Property("Kunid").HasMaxLength(14);
			builder.Property("Kunrechntraegerid").HasMaxLength(14);
			builder.Property("Kzusadrid").HasMaxLength(14);
			builder.Property("Kundegargrpid").HasMaxLength(14);
			builder.Property("Snkundebemerkung").HasMaxLength(4000);
			builder.Property("Snbemerkung").HasMaxLength(4000);
			builder.Property("Arbschid").HasMaxLength(14);
			builder.Property("Korradrid").HasMaxLength(14);
        }
    }
}
