/*
 * Maps the KorrespondenzAdressenDb entity onto the KORRESPONDENZADRESSEN table for Entity
 * Framework Core. It sets a generated key and renames most properties to KorrAdr-prefixed columns.
 * Text and ID columns get fixed types and lengths. UpdateCnt becomes an optimistic-concurrency
 * token. Each record is linked to one address through AdrID.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration
{
    public class KorrespondenzAdressenDbConfiguration : IEntityTypeConfiguration<KorrespondenzAdressenDb>
    {
        public void Configure(EntityTypeBuilder<KorrespondenzAdressenDb> builder)
        {
            builder.ToTable("KORRESPONDENZADRESSEN");

            builder.HasKey(q => q.ID);

            // The key column is KorrAdrID, Char(14). RadixNewIdValueGenerator fills it on Add
            // while ID still holds its default value.
            builder.Property(q => q.ID).HasColumnName("KorrAdrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            // FirmaID is 3 characters wide, while AdrID takes the 14-character ID width used for
            // keys.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            // These columns set only a name, so their types come from the properties' CLR types.
            builder.Property(q => q.Nummer).HasColumnName("KorrAdrNummer");
            builder.Property(q => q.Kuerzel).HasColumnName("KorrAdrKuerzel").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.Seit).HasColumnName("KorrAdrSeit");
            builder.Property(q => q.Rechtsform).HasColumnName("KorrAdrRechtsform");
            builder.Property(q => q.Herkunft).HasColumnName("KorrAdrHerkunft");
            builder.Property(q => q.MwStBerechnung).HasColumnName("KorrAdrMwStBerechnung");
            // MwStID and WaehrID keep their property names as column names. No relationship is set
            // for them here, so EF treats them as plain values.
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung).HasColumnName("KorrAdrBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Gesperrt).HasColumnName("KorrAdrGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("KorrAdrInAktiv");
            // The original UpdateCnt goes into each UPDATE and DELETE condition. If no row
            // matches, SaveChanges fails with DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Uebertragen).HasColumnName("KorrAdrUebertragen");
            // ZartID, VertrID, PreisSchlID, StGrpID and LiefBedID are Char(14) values, but no
            // navigation is configured for any of them.
            builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            // This is the first of two parallel delivery-condition sets. The second set repeats
            // these fields with a 2 suffix on both the property and the column, for example
            // LiefBedWert2 to KorrAdrLiefBedWert2.
            builder.Property(q => q.LiefBedWert).HasColumnName("KorrAdrLiefBedWert");
            builder.Property(q => q.LiefBedAnzahlKM).HasColumnName("KorrAdrLiefBedAnzahlKM");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit).HasColumnName("KorrAdrLiefBedAnzahlFahrtZeit");
            builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedWert2).HasColumnName("KorrAdrLiefBedWert2");
            builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("KorrAdrLiefBedAnzahlKM2");
            builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("KorrAdrLiefBedAnzahlFahrtZeit2");
            builder.Property(q => q.UebertragenLieferant).HasColumnName("KorrAdrUebertragenLieferant");
            builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RabatteAnzeigen).HasColumnName("KorrAdrRabatteAnzeigen");
            // CodiceDestinario and CodiceDestinarioB2B allow 7 characters, while
            // CodiceDestinarioB2BPec allows 265.
            builder.Property(q => q.CodiceDestinario).HasColumnName("KorrAdrCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7);
            builder.Property(q => q.CodiceDestinarioB2B).HasColumnName("KorrAdrCodiceDestinarioB2B").HasColumnType("Varchar2").HasMaxLength(7);
            builder.Property(q => q.CodiceDestinarioB2BPec).HasColumnName("KorrAdrCodiceDestinarioB2BPec").HasColumnType("Varchar2").HasMaxLength(265);
            builder.Property(q => q.AgenziaEntrateRegistrie).HasColumnName("KorrAdrAgenziaEntrateRegistrie");
            builder.Property(q => q.FattElettBefreit).HasColumnName("KorrAdrFattElettBefreit");

            // This is a one-way link: AdrID is the foreign key to the address, and WithMany()
            // leaves the address without a collection of these records.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
        }
    }
}
