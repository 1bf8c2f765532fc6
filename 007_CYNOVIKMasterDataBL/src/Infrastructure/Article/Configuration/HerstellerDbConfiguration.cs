/*
 * Maps the HerstellerDb entity onto the HERSTELLER table through EF Core's model builder, which
 * calls Configure while it builds the model. It sets a single generated key, fixes column types
 * and lengths for text fields, and gives most properties Herstell-prefixed column names. It also
 * marks UpdateCnt as an optimistic concurrency token.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using JalraRo.Core.BL.EntityFrameworkCore;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class HerstellerDbConfiguration : IEntityTypeConfiguration<HerstellerDb>
    {
        public void Configure(EntityTypeBuilder<HerstellerDb> builder)
        {
            builder
                .ToTable("HERSTELLER");

            builder.HasKey(q => new { q.ID });

            // The 14-character key is filled by RadixNewIdValueGenerator when an entity is added
            // with ID still at its default, so callers need not assign it; an ID the caller sets
            // is kept.
            builder.Property(q => q.ID)
                   .HasColumnType("Char").HasMaxLength(14)
                   .HasValueGenerator<RadixNewIdValueGenerator>()
                   .HasColumnName("HerstellID");

            // Properties with no HasColumnName, such as FirmaID, CreateUser, UpdateUser and TxtID,
            // map by EF convention to a column with the property's own name.
            builder.Property(q => q.FirmaID)
                   .HasColumnType("Char").HasMaxLength(3);

            builder.Property(q => q.Kode)
                   .HasColumnType("Char").HasMaxLength(20)
                   .HasColumnName("HerstellKode");

            builder.Property(q => q.Bezeichnung)
                   .HasColumnType("Varchar2").HasMaxLength(50)
                   .HasColumnName("HerstellBezeichnung");

            builder.Property(q => q.UrsprungsLand)
                   .HasColumnType("Char").HasMaxLength(2)
                   .HasColumnName("HerstellUrsprungsLand");

            builder.Property(q => q.Gesperrt)
                   .HasColumnName("HerstellGesperrt");

            // The column name is used exactly as written, including the capital A in InAktiv,
            // which INTRASTATGRUPPEN spells IntraGrpInaktiv.
            builder.Property(q => q.Inaktiv)
                   .HasColumnName("HerstellInAktiv");

            // EF puts the UpdateCnt value it read from the database into the WHERE clause of each
            // UPDATE and DELETE, and if no row matches, SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(q => q.CreateUser)
                .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.Url)
                .HasColumnType("Varchar2").HasMaxLength(100)
                .HasColumnName("HerstellUrl");

            builder.Property(q => q.TxtID)
                   .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.ITscopeManufacturerID)
                   .HasColumnType("Varchar2").HasMaxLength(50);

            builder.Property(q => q.COPManID)
                .HasColumnName("HerstellCOPManID");
        }
    }
}
