/*
 * Maps WaehrungenDb to the Oracle table WAEHRUNGEN with a single generated key, giving most
 * properties Waehr-prefixed column names and Oracle types and lengths. EF Core calls Configure
 * while it builds the model, so changes here alter the mapped schema and the SQL it generates for
 * every query and save on this entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class WaehrungenDbConfiguration : IEntityTypeConfiguration<WaehrungenDb>
    {
        public void Configure(EntityTypeBuilder<WaehrungenDb> builder)
        {
            _ = builder.ToTable("WAEHRUNGEN");
            // The string overload names the same ID property configured below. EF Core fills it
            // through RadixNewIdValueGenerator when an added entity's ID is still default.
            _ = builder.HasKey("ID");
            _ = builder.Property(x => x.ID)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("WaehrID");
            _ = builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Char columns are fixed-length in Oracle, so a code shorter than 3 characters is
            // stored blank-padded, and comparisons against it must expect the padding.
            _ = builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("WaehrKode");
            _ = builder.Property(x => x.Kennung)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("WaehrKennung");
            _ = builder.Property(x => x.Symbol)
                .HasColumnType("Char")
                .HasMaxLength(1)
                .HasColumnName("WaehrSymbol");
            _ = builder.Property(x => x.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("WaehrBezeichnung1");
            _ = builder.Property(x => x.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("WaehrBezeichnung2");
            _ = builder.Property(x => x.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                .HasColumnName("WaehrBezeichnung3");
            // Properties without HasColumnType keep the provider's default mapping for their CLR
            // type, and only the column name is set.
            _ = builder.Property(x => x.BasisWaehrung)
                .HasColumnName("WaehrBasisWaehrung");
            _ = builder.Property(x => x.HauptWaehrung)
                .HasColumnName("WaehrHauptWaehrung");
            _ = builder.Property(x => x.Typ)
                .HasColumnName("WaehrTyp");
            _ = builder.Property(x => x.Kurs)
                .HasColumnName("WaehrKurs");
            _ = builder.Property(x => x.BuchKurs)
                .HasColumnName("WaehrBuchKurs");
            _ = builder.Property(x => x.Dezimalstellen)
                .HasColumnName("WaehrDezimalstellen");
            _ = builder.Property(x => x.DezimalEinzelEK)
                .HasColumnName("WaehrDezimalEinzelEK");
            _ = builder.Property(x => x.DezimalEinzelVK)
                .HasColumnName("WaehrDezimalEinzelVK");
            _ = builder.Property(x => x.Gesperrt)
                .HasColumnName("WaehrGesperrt");
            _ = builder.Property(x => x.Inaktiv)
                .HasColumnName("WaehrInAktiv");
            // The original UpdateCnt value goes into the WHERE clause of updates and deletes. If
            // no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing here
            // changes its value.
            _ = builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken();
            // CreateUser and UpdateUser keep column names equal to their property names because
            // HasColumnName is not called.
            _ = builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14); ;
            _ = builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14); ;
            // Maximum lengths describe the column. EF Core does not check them before saving, so a
            // longer value is rejected by the database, not by the model.
            _ = builder.Property(x => x.ExternKey)
                .HasColumnType("Varchar2")
                .HasMaxLength(25)
                .HasColumnName("WaehrExternKey");



        }
    }
}
