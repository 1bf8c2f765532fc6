/*
 * Maps LieferantenZusatzAdressenDb onto the LIEFERANTENZUSATZADRESSEN table. The key column is
 * LZusAdrID with a generated value, and the entity's own data columns carry prefixed names. Every
 * ID-style column is Char(14) except FirmaID at Char(3). Twelve one-way relationships, declared
 * after the properties, link the row through those ID columns to Lieferanten_LiefID, Adressen and
 * other referenced entities, and UpdateCnt guards concurrent saves.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LieferantenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<LieferantenZusatzAdressenDb>
    {
        public void Configure(EntityTypeBuilder<LieferantenZusatzAdressenDb> builder)
        {
            builder.ToTable("LIEFERANTENZUSATZADRESSEN");
            builder.HasKey(p => p.ID);
            // RadixNewIdValueGenerator fills ID when an entity is added with the key still at its
            // default value.
            builder.Property(p => p.ID).HasColumnName("LZusAdrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(p => p.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(p => p.Typ).HasColumnName("LzusAdrTyp");
            builder.Property(p => p.Vorschlag).HasColumnName("LZusAdrVorschlag");
            builder.Property(p => p.Suchbegriff).HasColumnName("LZusAdrSuchbegriff").HasColumnType("Varchar2").HasMaxLength(30);
            // Two groups of ZahlStop columns, numbered 1 and 2, each hold Von, Bis and Ziel as
            // Char(4). CHAR columns are blank-padded by the database, so shorter values may read
            // back with trailing spaces.
            builder.Property(p => p.ZahlStop1Von).HasColumnName("LZusAdrZahlStop1Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.ZahlStop1Bis).HasColumnName("LZusAdrZahlStop1Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.ZahlStop1Ziel).HasColumnName("LZusAdrZahlStop1Ziel").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.ZahlStop2Von).HasColumnName("LZusAdrZahlStop2Von").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.ZahlStop2Bis).HasColumnName("LZusAdrZahlStop2Bis").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.ZahlStop2Ziel).HasColumnName("LZusAdrZahlStop2Ziel").HasColumnType("Char").HasMaxLength(4);
            builder.Property(p => p.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            // LiefBedWert, LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit get only a column name, so
            // their store type comes from the provider's mapping of each property's CLR type.
            builder.Property(p => p.LiefBedWert).HasColumnName("LZusAdrLiefBedWert");
            builder.Property(p => p.LiefBedAnzahlKM).HasColumnName("LZusAdrLiefBedAnzahlKM");
            builder.Property(p => p.LiefBedAnzahlFahrtZeit).HasColumnName("LZusAdrLiefBedAnzahlFahrtZeit");
            builder.Property(p => p.VerpackSpesen).HasColumnName("LZusAdrVerpackSpesen");
            builder.Property(p => p.VerpackArt).HasColumnName("LZusAdrVerpackArt").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(p => p.SpesenBerech).HasColumnName("LZusAdrSpesenBerech");
            // Bemerkung, at Varchar2(4000), is the widest bounded text column in this table.
            builder.Property(p => p.Bemerkung).HasColumnName("LZusAdrBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(p => p.Gesperrt).HasColumnName("LZusAdrGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("LZusAdrInAktiv");
            // The UpdateCnt read with the entity goes into the WHERE clause of updates and
            // deletes, and a mismatch makes SaveChanges throw DbUpdateConcurrencyException.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.RechnungsRabatt1).HasColumnName("LZusAdrRechnungsRabatt1");
            builder.Property(p => p.RechnungsRabatt2).HasColumnName("LZusAdrRechnungsRabatt2");
            builder.Property(p => p.RechnungsRabatt3).HasColumnName("LZusAdrRechnungsRabatt3");
            builder.Property(p => p.RechnungsRabatt4).HasColumnName("LZusAdrRechnungsRabatt4");
            builder.Property(p => p.RechnungsRabatt5).HasColumnName("LZusAdrRechnungsRabatt5");
            builder.Property(p => p.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            // LiefBedID2 and the LiefBedWert2, LiefBedAnzahlKM2 and LiefBedAnzahlFahrtZeit2
            // columns after it repeat the first LiefBed group under a 2 suffix. LiefBedID2 has its
            // own relationship below.
            builder.Property(p => p.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedWert2).HasColumnName("LZusAdrLiefBedWert2");
            builder.Property(p => p.LiefBedAnzahlKM2).HasColumnName("LZusAdrLiefBedAnzahlKM2");
            builder.Property(p => p.LiefBedAnzahlFahrtZeit2).HasColumnName("LZusAdrLiefBedAnzahlFahrtZeit2");
            // Each WithMany() is empty, so the referenced entities expose no collection back to
            // this one. The foreign key properties were set to Char(14) above.
            builder.HasOne(p => p.Lieferanten_LiefID).WithMany().HasForeignKey(p => p.LiefID);
            builder.HasOne(p => p.Adressen).WithMany().HasForeignKey(p => p.AdrID);
            builder.HasOne(p => p.MwStKodes).WithMany().HasForeignKey(p => p.MwStID);
            builder.HasOne(p => p.Waehrungen).WithMany().HasForeignKey(p => p.WaehrID);
            builder.HasOne(p => p.Zahlungsarten).WithMany().HasForeignKey(p => p.ZartID);
            builder.HasOne(p => p.Fraechter).WithMany().HasForeignKey(p => p.FraID);
            builder.HasOne(p => p.Versandarten).WithMany().HasForeignKey(p => p.VersArtID);
            builder.HasOne(p => p.Versandmittel).WithMany().HasForeignKey(p => p.VersMittelID);
            builder.HasOne(p => p.PreisSchluessel).WithMany().HasForeignKey(p => p.PreisSchlID);
            // LiefBedID and LiefBedID2 each name their foreign key explicitly, so EF need not
            // guess which column belongs to Lieferbedingungen and which to
            // Lieferbedingungen_LiefBedID2.
            builder.HasOne(p => p.Lieferbedingungen).WithMany().HasForeignKey(p => p.LiefBedID);
            builder.HasOne(p => p.Klassifizierungen_PreisListeKlaID).WithMany().HasForeignKey(p => p.PreisListeKlaID);
            builder.HasOne(p => p.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey(p => p.LiefBedID2);
        }
    }
}
