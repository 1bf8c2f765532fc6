/*
 * Maps the WaehrungenDb entity to the WAEHRUNGEN table for EF Core, using the same scheme as
 * VertreterDbConfiguration. The key is a generated Char(14) WaehrID, column names carry a Waehr
 * prefix, store types are Char or Varchar2 with lengths, and UpdateCnt is the concurrency token.
 * No relationships are configured in this Configure method.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class WaehrungenDbConfiguration : IEntityTypeConfiguration<WaehrungenDb>
{
    public void Configure(EntityTypeBuilder<WaehrungenDb> builder)
    {
        builder.ToTable("WAEHRUNGEN");

        builder.HasKey(nameof(WaehrungenDb.ID));

        // As for VertreterDb, EF fills ID from RadixNewIdValueGenerator when a new entity is added
        // with ID still at its default.
        builder.Property(nameof(WaehrungenDb.ID))
            .HasColumnName("WaehrID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID has no HasColumnName, so its column keeps the property name. The same applies to
        // UpdateCnt, CreateUser and UpdateUser.
        builder.Property(nameof(WaehrungenDb.FirmaID))
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(nameof(WaehrungenDb.Kode))
            .HasColumnName("WaehrKode")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(nameof(WaehrungenDb.Kennung))
            .HasColumnName("WaehrKennung")
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Symbol has a max length of 1, so a currency symbol made of more than one character does
        // not fit this column.
        builder.Property(nameof(WaehrungenDb.Symbol))
            .HasColumnName("WaehrSymbol")
            .HasColumnType("Char")
            .HasMaxLength(1);

        // The three descriptions are Varchar2 of at most 30 characters each, unlike the
        // fixed-width three-position code columns above.
        builder.Property(nameof(WaehrungenDb.Bezeichnung1))
            .HasColumnName("WaehrBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        builder.Property(nameof(WaehrungenDb.Bezeichnung2))
            .HasColumnName("WaehrBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        builder.Property(nameof(WaehrungenDb.Bezeichnung3))
            .HasColumnName("WaehrBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        // From here on, the flag, rate and decimal-place properties only get a column name, and
        // their store types come from the CLR types of WaehrungenDb.
        builder.Property(nameof(WaehrungenDb.BasisWaehrung))
            .HasColumnName("WaehrBasisWaehrung");

        builder.Property(nameof(WaehrungenDb.HauptWaehrung))
            .HasColumnName("WaehrHauptWaehrung");

        builder.Property(nameof(WaehrungenDb.Typ))
            .HasColumnName("WaehrTyp");

        builder.Property(nameof(WaehrungenDb.Kurs))
            .HasColumnName("WaehrKurs");

        builder.Property(nameof(WaehrungenDb.BuchKurs))
            .HasColumnName("WaehrBuchKurs");

        builder.Property(nameof(WaehrungenDb.Dezimalstellen))
            .HasColumnName("WaehrDezimalstellen");

        builder.Property(nameof(WaehrungenDb.DezimalEinzelEK))
            .HasColumnName("WaehrDezimalEinzelEK");

        builder.Property(nameof(WaehrungenDb.DezimalEinzelVK))
            .HasColumnName("WaehrDezimalEinzelVK");

        builder.Property(nameof(WaehrungenDb.Gesperrt))
            .HasColumnName("WaehrGesperrt");

        builder.Property(nameof(WaehrungenDb.Inaktiv))
            .HasColumnName("WaehrInAktiv");

        // This is the same optimistic check as in VertreterDb: if UpdateCnt is stale, the UPDATE
        // matches no row and SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(nameof(WaehrungenDb.UpdateCnt))
            .IsConcurrencyToken();

        builder.Property(nameof(WaehrungenDb.CreateUser))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(WaehrungenDb.UpdateUser))
            .HasColumnType("Char")
            .HasMaxLength(14);

        // ExternKey is Varchar2 of at most 25 characters, the same length VertreterDb uses for its
        // ExternKey.
        builder.Property(nameof(WaehrungenDb.ExternKey))
            .HasColumnName("WaehrExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);
    }

}
