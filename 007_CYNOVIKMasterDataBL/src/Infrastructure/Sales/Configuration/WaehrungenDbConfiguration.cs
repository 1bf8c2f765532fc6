/*
 * Maps the WaehrungenDb currency entity onto the WAEHRUNGEN table for EF Core. Most columns take a
 * Waehr prefix, while FirmaID and the audit fields keep their property names. The key is a
 * 14-character Char column filled by RadixNewIdValueGenerator. UpdateCnt is a concurrency token,
 * so EF Core puts its original value in the WHERE clause of updates and deletes, and a row changed
 * meanwhile raises DbUpdateConcurrencyException.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class WaehrungenDbConfiguration : IEntityTypeConfiguration<WaehrungenDb>
{
    public void Configure(EntityTypeBuilder<WaehrungenDb> builder)
    {
        builder.ToTable("WAEHRUNGEN");
        
        builder.HasKey(x => x.ID);
        // EF Core runs the value generator when an entity with an unset key is added, so callers
        // need not assign ID.
        builder.Property(x => x.ID)
            .HasColumnName("WaehrID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            // Identitätsspalte als RadixIdProperty aufbauen
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName map to a column of the same name under EF Core's
        // default convention.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(x => x.Kode).HasColumnName("WaehrKode").HasColumnType("Char").HasMaxLength(3);
        builder.Property(x => x.Kennung).HasColumnName("WaehrKennung").HasColumnType("Char").HasMaxLength(3);
        builder.Property(x => x.Symbol).HasColumnName("WaehrSymbol").HasColumnType("Char").HasMaxLength(1);
        builder.Property(x => x.Bezeichnung1).HasColumnName("WaehrBezeichnung1").HasColumnType("Varchar2")
            .HasMaxLength(30);
        builder.Property(x => x.Bezeichnung2).HasColumnName("WaehrBezeichnung2").HasColumnType("Varchar2")
            .HasMaxLength(30);
        builder.Property(x => x.Bezeichnung3).HasColumnName("WaehrBezeichnung3").HasColumnType("Varchar2")
            .HasMaxLength(30);
        // From here through Inaktiv only the column name is set, so the provider picks the
        // database type from each property's CLR type.
        builder.Property(x => x.BasisWaehrung).HasColumnName("WaehrBasisWaehrung");
        builder.Property(x => x.HauptWaehrung).HasColumnName("WaehrHauptWaehrung");
        builder.Property(x => x.Typ).HasColumnName("WaehrTyp");
        builder.Property(x => x.Kurs).HasColumnName("WaehrKurs");
        builder.Property(x => x.BuchKurs).HasColumnName("WaehrBuchKurs");
        builder.Property(x => x.Dezimalstellen).HasColumnName("WaehrDezimalstellen");
        builder.Property(x => x.DezimalEinzelEK).HasColumnName("WaehrDezimalEinzelEK");
        builder.Property(x => x.DezimalEinzelVK).HasColumnName("WaehrDezimalEinzelVK");
        builder.Property(x => x.Gesperrt).HasColumnName("WaehrGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("WaehrInAktiv");

        // Datensatzsperre über UpdateCnt
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken(true);
        // The audit user columns use the same 14-character Char width as the ID column.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ExternKey).HasColumnName("WaehrExternKey").HasColumnType("Varchar2")
            .HasMaxLength(25);
    }
}
