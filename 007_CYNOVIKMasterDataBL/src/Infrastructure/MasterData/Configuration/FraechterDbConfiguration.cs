/*
 * Maps FraechterDb onto the FRAECHTER table, giving each property its column name and its Oracle
 * type and length. It also wires three many-to-one links, to address, supplier and article
 * entities, through the foreign keys AdrID, LiefID and ArtID. EF Core calls Configure once while
 * building the model.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class FraechterDbConfiguration : IEntityTypeConfiguration<FraechterDb>
{
    public void Configure(EntityTypeBuilder<FraechterDb> builder)
    {
        builder.ToTable("FRAECHTER");
        builder.HasKey(q=>q.ID);

        builder.Property(q => q.ID).HasColumnName("FraID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // AdrID, BenID, LiefID and ArtID use the same 14-character Char format as the generated ID
        // columns.
        builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Kode).HasColumnName("FraKode").HasColumnType("Char").HasMaxLength(20);
        builder.Property(q => q.Bemerkung).HasColumnName("FraBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.Gesperrt).HasColumnName("FraGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("FraInAktiv");
        // UpdateCnt is an optimistic concurrency token, so a save fails when the stored value no
        // longer equals the one that was loaded.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // BenID gets no relationship in this method, unlike AdrID, LiefID and ArtID.
        builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
        // TransportAufteilung and ZuordnungZone get only a column name, so their column type
        // follows the provider's default for the property's CLR type.
        builder.Property(q => q.TransportAufteilung).HasColumnName("FraTransportAufteilung");
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TrackingURL).HasColumnName("FraTrackingURL").HasColumnType("Varchar2").HasMaxLength(250);
        builder.Property(q => q.BerufsVerzeichnissNummer).HasColumnName("FraBerufsVerzeichnissNummer").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.ZuordnungZone).HasColumnName("FraZuordnungZone");

            // WithMany() without an argument declares no collection on the address side, so the
            // link can be navigated only from this entity, through Adressen.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            builder.HasOne(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
