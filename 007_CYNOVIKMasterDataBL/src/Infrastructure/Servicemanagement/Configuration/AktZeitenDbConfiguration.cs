/*
 * Maps the AktZeitenDb entity onto the AKTZEITEN table for Entity Framework Core. The mapping
 * covers the table name, the key, column names, column types and lengths, a concurrency token and
 * seven foreign-key relationships. Configure runs while EF Core builds the model, once this
 * configuration has been applied to the model builder, and the result is cached and reused by
 * later contexts. Properties given a column name are stored under an AktZeit-prefixed name, while
 * the rest keep the property name as their column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration {

    /// <summary>
    /// Implements the EF Core per-entity configuration contract, so it takes effect only when
    /// passed to ApplyConfiguration or picked up by an assembly scan.
    /// </summary>
    public class AktZeitenDbConfiguration : IEntityTypeConfiguration<AktZeitenDb> {

        public void Configure(EntityTypeBuilder<AktZeitenDb> builder) {
             builder.ToTable("AKTZEITEN");
             // An anonymous type with one member gives a single-column key, not a composite one.
             // Adding a member here would make ID part of a composite key and change every foreign
             // key that points at this table.
             builder.HasKey(q => new { q.ID, });
             // ID lives in column AktZeitID. When an entity is added with ID still at its default,
             // EF Core asks RadixNewIdValueGenerator for a value. Fourteen characters is also the
             // width of every foreign-key column below, so keys and references share one size.
             builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("AktZeitID");
             // FirmaID is three characters wide, unlike the fourteen-character IDs, and no
             // relationship is declared for it in this mapping.
             builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
             // Char is a fixed-length type in Oracle, so a value shorter than the declared width
             // is stored blank-padded to the full width.
             builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.MitarbID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.Datum).HasColumnName("AktZeitDatum");
             // Varchar2 is Oracle's variable-length text type, so ZeitRaum is not padded and holds
             // at most 50 characters.
             builder.Property(q => q.ZeitRaum).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AktZeitZeitRaum");
             builder.Property(q => q.Dauer).HasColumnName("AktZeitDauer");
             builder.Property(q => q.EPPauschaleArtID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.PauschaleBetragOW).HasColumnName("AktZeitPauschaleBetragOW");
             builder.Property(q => q.PauschaleBetragHW).HasColumnName("AktZeitPauschaleBetragHW");
             builder.Property(q => q.EPKMArtID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.KMAnzahl).HasColumnName("AktZeitKMAnzahl");
             builder.Property(q => q.KMBetragOW).HasColumnName("AktZeitKMBetragOW");
             builder.Property(q => q.KMBetragHW).HasColumnName("AktZeitKMBetragHW");
             builder.Property(q => q.EPFahrtZeitArtID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.FahrtZeit).HasColumnName("AktZeitFahrtZeit");
             builder.Property(q => q.FahrtZeitBetragHW).HasColumnName("AktZeitFahrtZeitBetragHW");
             builder.Property(q => q.EPWarenrabatt).HasColumnName("AktZeitEPWarenrabatt");
             // The original UpdateCnt value goes into the WHERE clause of each UPDATE and DELETE.
             // If another writer changed the row first, no row matches and SaveChanges throws
             // DbUpdateConcurrencyException rather than overwriting.
             builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
             builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.FahrtZeitBetragOW).HasColumnName("AktZeitFahrtZeitBetragOW");
             builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
             // The three MwSt IDs, like FirmaID and the user columns, are plain columns here, with
             // no navigation or foreign key declared.
             builder.Property(q => q.EPPauschaleMwStID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.EPKMMwStID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.EPFahrtZeitMwStID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.EPBetragOW).HasColumnName("AktZeitEPBetragOW");
             builder.Property(q => q.EPBetragHW).HasColumnName("AktZeitEPBetragHW");
             builder.Property(q => q.EPKlaID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.Gestartet).HasColumnName("AktZeitGestartet");
             builder.Property(q => q.PauschaleBetragEKOW).HasColumnName("AktZeitPauschaleBetragEKOW");
             builder.Property(q => q.PauschaleBetragEKHW).HasColumnName("AktZeitPauschaleBetragEKHW");
             builder.Property(q => q.PauschaleRabatt1).HasColumnName("AktZeitPauschaleRabatt1");
             builder.Property(q => q.PauschaleRabatt2).HasColumnName("AktZeitPauschaleRabatt2");
             builder.Property(q => q.PauschaleRabatt3).HasColumnName("AktZeitPauschaleRabatt3");
             builder.Property(q => q.PauschaleRabatt4).HasColumnName("AktZeitPauschaleRabatt4");
             builder.Property(q => q.PauschaleRabatt5).HasColumnName("AktZeitPauschaleRabatt5");
             builder.Property(q => q.KMBetragEKOW).HasColumnName("AktZeitKMBetragEKOW");
             builder.Property(q => q.KMBetragEKHW).HasColumnName("AktZeitKMBetragEKHW");
             builder.Property(q => q.KMRabatt1).HasColumnName("AktZeitKMRabatt1");
             builder.Property(q => q.KMRabatt2).HasColumnName("AktZeitKMRabatt2");
             builder.Property(q => q.KMRabatt3).HasColumnName("AktZeitKMRabatt3");
             builder.Property(q => q.KMRabatt4).HasColumnName("AktZeitKMRabatt4");
             builder.Property(q => q.KMRabatt5).HasColumnName("AktZeitKMRabatt5");
             builder.Property(q => q.FahrtZeitBetragEKOW).HasColumnName("AktZeitFahrtZeitBetragEKOW");
             builder.Property(q => q.FahrtZeitBetragEKHW).HasColumnName("AktZeitFahrtZeitBetragEKHW");
             builder.Property(q => q.FahrtZeitRabatt1).HasColumnName("AktZeitFahrtZeitRabatt1");
             builder.Property(q => q.FahrtZeitRabatt2).HasColumnName("AktZeitFahrtZeitRabatt2");
             builder.Property(q => q.FahrtZeitRabatt3).HasColumnName("AktZeitFahrtZeitRabatt3");
             builder.Property(q => q.FahrtZeitRabatt4).HasColumnName("AktZeitFahrtZeitRabatt4");
             builder.Property(q => q.FahrtZeitRabatt5).HasColumnName("AktZeitFahrtZeitRabatt5");
             builder.Property(q => q.EPBetragEKOW).HasColumnName("AktZeitEPBetragEKOW");
             builder.Property(q => q.EPBetragEKHW).HasColumnName("AktZeitEPBetragEKHW");
             builder.Property(q => q.EPFakturieren).HasColumnName("AktZeitEPFakturieren");
             // These two free-text columns, capped at 4000 characters, are the longest strings in
             // this entity.
             builder.Property(q => q.TechnischenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktZeitTechnischenText");
             builder.Property(q => q.KundenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktZeitKundenText");
             builder.Property(q => q.EPZeitVonStundenpaket).HasColumnName("AktZeitEPZeitVonStundenpaket");
             builder.Property(q => q.ZeitIntervBerech).HasColumnName("AktZeitZeitIntervBerech");
             // Each HasOne(...).WithMany() pair declares a one-to-many link with no collection on
             // the principal side, so many AKTZEITEN rows may point at one principal row through
             // the named key property. Whether a link is required follows from the nullability of
             // that property, which this file leaves to convention.
             builder.HasOne(x => x.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
             builder.HasOne(x => x.Mitarbeiter_MitarbID).WithMany().HasForeignKey(q => q.MitarbID);
             // The three Artikel_ navigations each follow their own key column, so one row can
             // reference different principal rows for Pauschale, KM and FahrtZeit.
             builder.HasOne(x => x.Artikel_EPPauschaleArtID).WithMany().HasForeignKey(q => q.EPPauschaleArtID);
             builder.HasOne(x => x.Artikel_EPKMArtID).WithMany().HasForeignKey(q => q.EPKMArtID);
             builder.HasOne(x => x.Artikel_EPFahrtZeitArtID).WithMany().HasForeignKey(q => q.EPFahrtZeitArtID);
             builder.HasOne(x => x.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
             builder.HasOne(x => x.Klassifizierungen_EPKlaID).WithMany().HasForeignKey(q => q.EPKlaID);
		}

	}
}
