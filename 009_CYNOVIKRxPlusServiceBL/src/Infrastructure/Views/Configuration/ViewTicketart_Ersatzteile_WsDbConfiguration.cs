/*
 * Maps the view of spare part articles per ticket as a keyless entity with its two id columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Keyless mapping of VIEWTICKETART_ERSATZTEILE_WS, read only.
/// </summary>
public class ViewTicketart_Ersatzteile_WsDbConfiguration : IEntityTypeConfiguration<ViewTicketart_Ersatzteile_WsDb>
{
    public void Configure(EntityTypeBuilder<ViewTicketart_Ersatzteile_WsDb> builder)
    {
        builder.ToTable("VIEWTICKETART_ERSATZTEILE_WS")
            .HasNoKey();

        // With no key there is no identity resolution. If a ticket lists the same article twice,
        // the query returns two equal rows rather than one.
        builder.Property(e => e.Tckid)
            .HasMaxLength(14);
        builder.Property(e => e.Artid)
            .HasMaxLength(14);
    }
}
