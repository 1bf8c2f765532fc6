/*
 * Maps the FraechterDb entity onto the FRAECHTER table for EF Core in the same pattern as the
 * address mapping. It sets a generated 14-character key FraID, "Fra"-prefixed columns, an
 * UpdateCnt concurrency token and link columns that keep their default names. Through AdrID and
 * the Adressen navigation, each row is tied to an AdressenDb row.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class FraechterDbConfiguration : IEntityTypeConfiguration<FraechterDb> {
    public void Configure(EntityTypeBuilder<FraechterDb> builder) {

        builder.ToTable("FRAECHTER");
        builder.HasKey(a => a.ID);

        // Just like AdrID on addresses, the generator fills FraID only for added entities whose ID
        // is still the CLR default.
        builder.Property(a => a.ID)
            .HasColumnName("FraID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(a => a.AdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(a => a.Kode)
            .HasColumnName("FraKode")
            .HasColumnType("Char")
            .HasMaxLength(20);

        builder.Property(a => a.Bemerkung)
            .HasColumnName("FraBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(a => a.Gesperrt)
            .HasColumnName("FraGesperrt");

        builder.Property(a => a.Inaktiv)
            .HasColumnName("FraInAktiv");

        // UpdateCnt is used only as an optimistic concurrency check on update and delete. A stale
        // value makes SaveChanges throw instead of overwriting another writer's change.
        builder.Property(a => a.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(a => a.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // BenID, LiefID and ArtID are plain 14-character columns. This configuration declares no
        // relationship or navigation for them.
        builder.Property(a => a.BenID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.TransportAufteilung)
            .HasColumnName("FraTransportAufteilung");

        builder.Property(a => a.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.TrackingURL)
            .HasColumnName("FraTrackingURL")
            .HasColumnType("Varchar2")
            .HasMaxLength(250);

        builder.Property(a => a.BerufsVerzeichnissNummer)
            .HasColumnName("FraBerufsVerzeichnissNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(a => a.ZuordnungZone)
            .HasColumnName("FraZuordnungZone");

        // Many carrier rows can point at one address. AdrID matches AdressenDb's key, and both are
        // Char(14). AdrID's nullability decides whether the link is required and how deletes
        // behave.
        builder
          .HasOne(q => q.Adressen!)
          .WithMany()
          .HasForeignKey(q => q.AdrID);

    }
}
