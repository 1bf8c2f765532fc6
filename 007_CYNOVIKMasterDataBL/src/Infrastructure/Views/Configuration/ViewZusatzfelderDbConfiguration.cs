using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Maps the extra fields view as a keyless, read-only type.
/// </summary>
public class ViewZusatzfelderDbConfiguration : IEntityTypeConfiguration<ViewZusatzfelderDb>
{
    public void Configure(EntityTypeBuilder<ViewZusatzfelderDb> builder)
    {
        builder.ToTable("VIEWZUSATZFELDER").HasNoKey();
    }
}
