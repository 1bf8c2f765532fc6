/*
 * Maps WaehrungenDb onto the WAEHRUNGEN table for Entity Framework Core. It sets the generated
 * Char(14) key, the Waehr-prefixed column names and the fixed or variable string widths. No
 * relationships are declared here, so loading this entity brings in no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class WaehrungenDbConfiguration : IEntityTypeConfiguration<WaehrungenDb>
    {
        public void Configure(EntityTypeBuilder<WaehrungenDb> builder)
        {


            builder.ToTable("WAEHRUNGEN");

            builder.HasKey(q => q.ID);
            builder.Property(q => q.ID).HasColumnName("WaehrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode and Kennung are fixed-width Char(3) and Symbol is Char(1). A Char column is
            // blank-padded, so a shorter value stored there can come back with trailing spaces.
            builder.Property(q => q.Kode).HasColumnName("WaehrKode").HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kennung).HasColumnName("WaehrKennung").HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Symbol).HasColumnName("WaehrSymbol").HasColumnType("Char").HasMaxLength(1);
            builder.Property(q => q.Bezeichnung1).HasColumnName("WaehrBezeichnung1").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.Bezeichnung2).HasColumnName("WaehrBezeichnung2").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.Bezeichnung3).HasColumnName("WaehrBezeichnung3").HasColumnType("Varchar2").HasMaxLength(30);
            // Only the column name is set for these flag and number properties, so their store
            // types come from the CLR property types by convention.
            builder.Property(q => q.BasisWaehrung).HasColumnName("WaehrBasisWaehrung");
            builder.Property(q => q.HauptWaehrung).HasColumnName("WaehrHauptWaehrung");
            builder.Property(q => q.Typ).HasColumnName("WaehrTyp");
            builder.Property(q => q.Kurs).HasColumnName("WaehrKurs");
            builder.Property(q => q.BuchKurs).HasColumnName("WaehrBuchKurs");
            builder.Property(q => q.Dezimalstellen).HasColumnName("WaehrDezimalstellen");
            builder.Property(q => q.DezimalEinzelEK).HasColumnName("WaehrDezimalEinzelEK");
            builder.Property(q => q.DezimalEinzelVK).HasColumnName("WaehrDezimalEinzelVK");
            builder.Property(q => q.Gesperrt).HasColumnName("WaehrGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("WaehrInAktiv");
            // UpdateCnt is compared on each UPDATE and DELETE. If another save changed it first,
            // no row matches and SaveChanges throws DbUpdateConcurrencyException instead of
            // overwriting that change.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // ExternKey is Varchar2(25) rather than Char, so its value is stored without padding.
            // It is the only string here wider than 3 characters apart from the Bezeichnung
            // columns and the user and ID columns.
            builder.Property(q => q.ExternKey).HasColumnName("WaehrExternKey").HasColumnType("Varchar2").HasMaxLength(25);
        }
    }
}
