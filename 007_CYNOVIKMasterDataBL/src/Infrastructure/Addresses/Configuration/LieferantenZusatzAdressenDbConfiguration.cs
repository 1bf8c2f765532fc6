/*
 * Maps the LieferantenZusatzAdressenDb entity onto the LIEFERANTENZUSATZADRESSEN table for Entity
 * Framework Core. Most value properties get an LZusAdr-prefixed column name. Reference properties
 * keep their conventional names and are fixed-width Char columns. The key is generated on insert,
 * UpdateCnt guards updates through optimistic concurrency, and two one-way relationships link each
 * row to the Lieferanten_LiefID and Adressen navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration
{
    public class LieferantenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<LieferantenZusatzAdressenDb>
    {
        public void Configure(EntityTypeBuilder<LieferantenZusatzAdressenDb> builder)
        {
            builder.ToTable("LIEFERANTENZUSATZADRESSEN");

            builder.HasKey(q => q.ID);

            // When an entity is added without an ID, EF Core asks RadixNewIdValueGenerator for
            // one, so callers need not assign keys. The generated value has to fit the
            // 14-character Char column.
            builder.Property(q => q.ID).HasColumnName("LZusAdrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();


            // Properties without HasColumnName map to a column of the same name as the property.
            // FirmaID is the only reference here limited to 3 characters rather than 14.
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);




            builder.Property(q => q.Typ).HasColumnName("LzusAdrTyp");
            builder.Property(q => q.Vorschlag).HasColumnName("LZusAdrVorschlag");
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 is an Oracle column type, so this mapping targets an Oracle provider.
            // Suchbegriff, VerpackArt and Bemerkung are the variable-length text columns, capped
            // at 30, 50 and 4000 characters.
            builder.Property(q => q.Suchbegriff).HasColumnName("LZusAdrSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
            // Both ZahlStop sets store their Von, Bis and Ziel values as 4-character fixed-width
            // Char columns.
            builder.Property(q => q.ZahlStop1Von).HasColumnName("LZusAdrZahlStop1Von").HasMaxLength(4).HasColumnType("Char");
            builder.Property(q => q.ZahlStop1Bis).HasColumnName("LZusAdrZahlStop1Bis").HasMaxLength(4).HasColumnType("Char");
            builder.Property(q => q.ZahlStop1Ziel).HasColumnName("LZusAdrZahlStop1Ziel").HasMaxLength(4).HasColumnType("Char");

            builder.Property(q => q.ZahlStop2Von).HasColumnName("LZusAdrZahlStop2Von").HasMaxLength(4).HasColumnType("Char");
            builder.Property(q => q.ZahlStop2Bis).HasColumnName("LZusAdrZahlStop2Bis").HasMaxLength(4).HasColumnType("Char");
            builder.Property(q => q.ZahlStop2Ziel).HasColumnName("LZusAdrZahlStop2Ziel").HasMaxLength(4).HasColumnType("Char");
            builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert).HasColumnName("LZusAdrLiefBedWert");
            builder.Property(q => q.LiefBedAnzahlKM).HasColumnName("LZusAdrLiefBedAnzahlKM");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit).HasColumnName("LZusAdrLiefBedAnzahlFahrtZeit");
            builder.Property(q => q.VerpackSpesen).HasColumnName("LZusAdrVerpackSpesen");
            builder.Property(q => q.VerpackArt).HasColumnName("LZusAdrVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SpesenBerech).HasColumnName("LZusAdrSpesenBerech");
            builder.Property(q => q.Bemerkung).HasColumnName("LZusAdrBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.Gesperrt).HasColumnName("LZusAdrGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("LZusAdrInAktiv");
            // EF Core puts the original UpdateCnt into the WHERE clause of each UPDATE and DELETE.
            // If another writer changed the row, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. This mapping does not generate or increment the value.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);


            builder.Property(q => q.RechnungsRabatt1).HasColumnName("LZusAdrRechnungsRabatt1");
            builder.Property(q => q.RechnungsRabatt2).HasColumnName("LZusAdrRechnungsRabatt2");
            builder.Property(q => q.RechnungsRabatt3).HasColumnName("LZusAdrRechnungsRabatt3");
            builder.Property(q => q.RechnungsRabatt4).HasColumnName("LZusAdrRechnungsRabatt4");
            builder.Property(q => q.RechnungsRabatt5).HasColumnName("LZusAdrRechnungsRabatt5");
            builder.Property(q => q.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);

            // This second set mirrors LiefBedID, LiefBedWert, LiefBedAnzahlKM and
            // LiefBedAnzahlFahrtZeit, with a 2 suffix on both property and column.
            builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert2).HasColumnName("LZusAdrLiefBedWert2");
            builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("LZusAdrLiefBedAnzahlKM2");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("LZusAdrLiefBedAnzahlFahrtZeit2");


            // WithMany() without an argument declares no collection on the other side, so the
            // relationship can be navigated only from this entity. LiefID and AdrID serve as the
            // foreign keys.
            builder.HasOne(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);

            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
        }
    }
}
