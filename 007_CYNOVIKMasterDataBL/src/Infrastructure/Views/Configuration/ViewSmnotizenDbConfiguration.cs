/*
 * Maps the keyless entity type ViewSmnotizenDb onto VIEWSMNOTIZEN and records maximum string
 * lengths for its columns. EF Core runs Configure while building the model. Without a key, rows
 * come back untracked and cannot be written through SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewSmnotizenDbConfiguration : IEntityTypeConfiguration<ViewSmnotizenDb>
    {
        public void Configure(EntityTypeBuilder<ViewSmnotizenDb> builder)
        {
            builder.ToTable("VIEWSMNOTIZEN").HasNoKey();
			// Each string must equal a CLR property name on ViewSmnotizenDb, casing included. EF
			// Core rejects a name with no matching property when it builds the model.
			builder.Property("Smnotizid").HasMaxLength(14);
			builder.Property("Firmaid").HasMaxLength(3);
			builder.Property("Tckid").HasMaxLength(14);
			builder.Property("Aktid").HasMaxLength(14);
			builder.Property("Mitarbid").HasMaxLength(14);
			builder.Property("Ntzgrpid").HasMaxLength(14);
			builder.Property("Smnotiztext").HasMaxLength(4000);
			// Names with an underscore, such as Smnotiztext_Nortf, are matched exactly as written,
			// underscore included.
			builder.Property("Smnotiztext_Nortf").HasMaxLength(4000);
			builder.Property("Createuser").HasMaxLength(14);
			builder.Property("Updateuser").HasMaxLength(14);
			builder.Property("Kontaktid").HasMaxLength(14);
			builder.Property("Callid").HasMaxLength(14);
			// HasMaxLength only records 4000 in the model as column metadata and does not shorten
			// values that are read from the view.
			builder.Property("Smnotiztextlonghtml").HasMaxLength(4000);
			builder.Property("Smnotiztextlong_Nohtml").HasMaxLength(4000);
			builder.Property("Smnotiztextlongrtf").HasMaxLength(4000);
			// The ten numbered option columns follow one pattern, each capped at 500 characters.
			builder.Property("Smnotizstroption1").HasMaxLength(500);
			builder.Property("Smnotizstroption2").HasMaxLength(500);
			builder.Property("Smnotizstroption3").HasMaxLength(500);
			builder.Property("Smnotizstroption4").HasMaxLength(500);
			builder.Property("Smnotizstroption5").HasMaxLength(500);
			builder.Property("Smnotizstroption6").HasMaxLength(500);
			builder.Property("Smnotizstroption7").HasMaxLength(500);
			builder.Property("Smnotizstroption8").HasMaxLength(500);
			builder.Property("Smnotizstroption9").HasMaxLength(500);
			builder.Property("Smnotizstroption10").HasMaxLength(500);
        }
    }
}
