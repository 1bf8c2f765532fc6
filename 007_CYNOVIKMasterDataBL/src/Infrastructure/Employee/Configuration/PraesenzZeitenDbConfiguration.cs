/*
 * Maps PraesenzZeitenDb onto the PRAESENZZEITEN table for Entity Framework Core. It sets up a
 * single-column key that is generated on insert, PZ-prefixed column names, and fixed-width Char
 * sizes for the ID-like columns. It also declares foreign keys to one Mitarbeiter record and to up
 * to four PraesenzzeitenZusatzdiensteDb records. Configure only describes the model; it runs once
 * when the owning context builds it and issues no queries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration
{
    public class PraesenzZeitenDbConfiguration : IEntityTypeConfiguration<PraesenzZeitenDb>
    {
        /// <summary>
        /// The key ID is stored in column Pzid as Char(14) and is filled by
        /// RadixNewIdValueGenerator when an entity is added without a key value. Properties with no
        /// HasColumnName keep their own name as the column name.
        /// </summary>
        public void Configure(EntityTypeBuilder<PraesenzZeitenDb> builder)
        {

            // Tabelle setzen
            builder.ToTable("PRAESENZZEITEN");


            // Key setzen
            builder.HasKey(x => new { x.ID });


            // ID
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("Pzid")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // Char is a fixed-width type, so the database blank-pads values shorter than the
            // declared length.
            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // MitarbID is the foreign key for the Mitarbeiter_MitarbID relationship below and has
            // the same 14-character width as the generated IDs.
            builder.Property(x => x.MitarbID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.Datum)
                .HasColumnName("PZDatum");

            builder.Property(x => x.Arbeitszeit)
                .HasColumnName("PZArbeitszeit");

            builder.Property(x => x.Urlaub)
                .HasColumnName("PZUrlaub");

            builder.Property(x => x.Zeitausgleich)
                .HasColumnName("PZZeitausgleich");

            builder.Property(x => x.Krankheit)
                .HasColumnName("PZKrankheit");

            builder.Property(x => x.Blutspende)
                .HasColumnName("PZBlutspende");

            // Bemerkung is variable length up to 500, while the PZ time columns around it only get
            // a name, so their SQL type follows the CLR property type.
            builder.Property(x => x.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("PZBemerkung");

            // UpdateCnt
            builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken(true);

            // Because UpdateCnt is a concurrency token, EF Core puts its original value into the
            // WHERE clause of UPDATE and DELETE. If another writer changed it meanwhile, no row
            // matches and SaveChanges throws DbUpdateConcurrencyException.
            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.AussendienstInland)
                .HasColumnName("PZAussendienstInland");

            builder.Property(x => x.AussendienstAusland)
                .HasColumnName("PZAussendienstAusland");

            builder.Property(x => x.Sonstiges)
                .HasColumnName("PZSonstiges");

            builder.Property(x => x.Weiterbildung)
                .HasColumnName("PZWeiterbildung");

            builder.Property(x => x.Zusatzdienste)
                .HasColumnName("PZZusatzdienste");

            // Each of the four PzZusDiensteID columns feeds its own relationship below, so one
            // presence record can point at up to four different service rows.
            builder.Property(x => x.PzZusDiensteID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.PzZusDiensteID2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.PzZusDiensteID3)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(x => x.PzZusDiensteID4)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Relationene Setzen
            builder.HasOne(q => q.Mitarbeiter_MitarbID)
                .WithMany()
                .HasForeignKey(q => q.MitarbID);

            // All four relationships target PraesenzzeitenZusatzdiensteDb. Separate navigations
            // with explicit foreign keys keep them as four distinct relationships. WithMany()
            // without an argument means the principal exposes no collection back to these rows.
            builder.HasOne(q => q.PraesenzzeitenZusatzdienste)
                .WithMany()
                .HasForeignKey(q => q.PzZusDiensteID);

            builder.HasOne(q => q.PraesenzzeitenZusatzdienste_PzZusDiensteID2)
                .WithMany()
                .HasForeignKey(q => q.PzZusDiensteID2);

            builder.HasOne(q => q.PraesenzzeitenZusatzdienste_PzZusDiensteID3)
                .WithMany()
                .HasForeignKey(q => q.PzZusDiensteID3);

            builder.HasOne(q => q.PraesenzzeitenZusatzdienste_PzZusDiensteID4)
                .WithMany()
                .HasForeignKey(q => q.PzZusDiensteID4);
        }
    }
}
