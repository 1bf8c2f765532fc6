/*
 * Maps ViewVkmwsttabelle_ReportsDb onto the database object VIEWVKMWSTTABELLE_REPORTS as a keyless
 * entity and caps the length of its listed properties. It follows the same pattern as
 * ViewVklieferscheine_DokumenteDbConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewVkmwsttabelle_ReportsDbConfiguration : IEntityTypeConfiguration<ViewVkmwsttabelle_ReportsDb>
    {
        public void Configure(EntityTypeBuilder<ViewVkmwsttabelle_ReportsDb> builder)
        {
            // Without a key, rows are never change-tracked, so this entity can only be read
            // through queries.
            builder.ToTable("VIEWVKMWSTTABELLE_REPORTS").HasNoKey();

            builder
                .Property("Mwsttabid")
                .HasMaxLength(14);

            builder
                .Property("Firmaid")
                .HasMaxLength(3);

            builder
                .Property("Dokid")
                .HasMaxLength(14);

            builder
                .Property("Mwstid")
                .HasMaxLength(14);

            // Mwstkode is capped at 6 and Mwstkassengruppe at 2, both far narrower than the
            // 100-character Mwstbezeichnung fields.
            builder
                .Property("Mwstkode")
                .HasMaxLength(6);

            builder
                .Property("Mwstbezeichnung1")
                .HasMaxLength(100);

            builder
                .Property("Mwstbezeichnung2")
                .HasMaxLength(100);

            builder
                .Property("Mwstbezeichnung3")
                .HasMaxLength(100);

            builder
                .Property("Mwstbemerkung")
                .HasMaxLength(500);

            builder
                .Property("Mwstkassengruppe")
                .HasMaxLength(2);

            builder
                .Property("Mwstbezeichnung")
                .HasMaxLength(100);

            builder
                .Property("Sprid")
                .HasMaxLength(3);



        }
    }
}
