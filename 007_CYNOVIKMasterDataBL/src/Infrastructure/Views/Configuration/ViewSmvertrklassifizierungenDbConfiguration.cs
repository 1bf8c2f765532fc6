/*
 * Maps the keyless entity type ViewSmvertrklassifizierungenDb onto VIEWSMVERTRKLASSIFIZIERUNGEN
 * and records string length limits for its columns. EF Core applies Configure while building the
 * model, and keyless rows are read untracked.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewSmvertrklassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewSmvertrklassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<ViewSmvertrklassifizierungenDb> builder)
        {
            builder.ToTable("VIEWSMVERTRKLASSIFIZIERUNGEN").HasNoKey();
			// Property strings must name existing CLR properties. A wrong name compiles but fails
			// when the model is built.
			builder.Property("Klaid").HasMaxLength(14);
			builder.Property("Kladefid").HasMaxLength(14);
			// The ten numbered code columns are each capped at 12 characters, shorter than the 14
			// used for ids.
			builder.Property("Klakode1").HasMaxLength(12);
			builder.Property("Klakode2").HasMaxLength(12);
			builder.Property("Klakode3").HasMaxLength(12);
			builder.Property("Klakode4").HasMaxLength(12);
			builder.Property("Klakode5").HasMaxLength(12);
			builder.Property("Klakode6").HasMaxLength(12);
			builder.Property("Klakode7").HasMaxLength(12);
			builder.Property("Klakode8").HasMaxLength(12);
			builder.Property("Klakode9").HasMaxLength(12);
			builder.Property("Klakode10").HasMaxLength(12);
			builder.Property("Txtid").HasMaxLength(14);
			builder.Property("Smvertrklaid").HasMaxLength(14);
			builder.Property("Smvertrid").HasMaxLength(14);
			builder.Property("Firmaid").HasMaxLength(3);
			builder.Property("Createuser").HasMaxLength(14);
			builder.Property("Updateuser").HasMaxLength(14);
			builder.Property("Klabezeichnung").HasMaxLength(4000);
			// Sprid and Firmaid both use 3 characters here.
			builder.Property("Sprid").HasMaxLength(3);
        }
    }
}
