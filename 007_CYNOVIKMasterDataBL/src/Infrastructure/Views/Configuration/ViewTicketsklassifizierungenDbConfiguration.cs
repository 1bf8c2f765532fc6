/*
 * Maps the keyless view VIEWTICKETSKLASSIFIZIERUNGEN into the EF Core model and sets the length of
 * each string column, in the same way as the ticket view configuration. With no key, its rows can
 * only be queried and are never tracked or saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewTicketsklassifizierungenDbConfiguration
    : IEntityTypeConfiguration<ViewTicketsklassifizierungenDb>
{
    public void Configure(
        EntityTypeBuilder<ViewTicketsklassifizierungenDb> builder)
    {
        builder.ToTable("VIEWTICKETSKLASSIFIZIERUNGEN").HasNoKey();
        builder.Property("Klaid").HasMaxLength(14);
        builder.Property("Kladefid").HasMaxLength(14);
        // Klakode1 through Klakode10 share a limit of 12, which is two less than the 14 used for
        // the identifier columns, and each is declared on its own line.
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
        builder.Property("Tckklaid").HasMaxLength(14);
        builder.Property("Tckid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Klabezeichnung").HasMaxLength(4000);
        // Sprid, like Firmaid, is limited to 3 characters.
        builder.Property("Sprid").HasMaxLength(3);
    }
}
