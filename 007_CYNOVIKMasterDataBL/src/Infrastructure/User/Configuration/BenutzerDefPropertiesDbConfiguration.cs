/*
 * Maps the user-defined property definition entity to the BENUTZERDEFPROPERTIES table for Entity
 * Framework Core, which calls Configure once while building the model. Most properties get a
 * BenDef-prefixed column name plus an explicit Oracle column type and size. The concurrency, audit
 * and group-label properties keep the column names EF derives from the property names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class BenutzerDefPropertiesDbConfiguration : IEntityTypeConfiguration<BenutzerDefPropertiesDb>
{
     public void Configure(EntityTypeBuilder<BenutzerDefPropertiesDb> builder)
     {
          builder.ToTable("BENUTZERDEFPROPERTIES");

          builder.HasKey(object (e) => e.ID);
          // EF runs the generator when a new entity is added with no key set, so callers need not
          // assign ID before saving; whatever it produces must fit the 14-character Char column.
          builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenDefID")
               .HasValueGenerator<RadixNewIdValueGenerator>();
          builder.Property(p => p.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("BenDefKode");
          builder.Property(p => p.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100)
               .HasColumnName("BenDefBezeichnung1");
          builder.Property(p => p.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100)
               .HasColumnName("BenDefBezeichnung2");
          builder.Property(p => p.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100)
               .HasColumnName("BenDefBezeichnung3");
          builder.Property(p => p.FieldTyp).HasColumnType("Char").HasMaxLength(1).HasColumnName("BenDefFieldTyp");
          // Without HasColumnType, the provider picks the column type from the property's CLR
          // type, as it does for FieldDezimal, FieldWertTyp and Reihenfolge.
          builder.Property(p => p.FieldLaenge).HasColumnName("BenDefFieldLaenge");
          builder.Property(p => p.FieldDezimal).HasColumnName("BenDefFieldDezimal");
          builder.Property(p => p.FieldspecInfo).HasColumnType("Varchar2").HasMaxLength(80)
               .HasColumnName("BenDefFieldspecInfo");
          builder.Property(p => p.FieldWertTyp).HasColumnName("BenDefFieldWertTyp");
          builder.Property(p => p.Reihenfolge).HasColumnName("BenDefReihenfolge");

          // EF adds the UpdateCnt value it originally read to the WHERE clause of updates and
          // deletes; if no row matches, SaveChanges throws DbUpdateConcurrencyException.
          builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

          builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
          builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);

          builder.Property(p => p.BenGruppeDE).HasColumnType("Varchar2").HasMaxLength(100);
          builder.Property(p => p.BenGruppeIT).HasColumnType("Varchar2").HasMaxLength(100);
          builder.Property(p => p.BenGruppeEN).HasColumnType("Varchar2").HasMaxLength(100);

     }
}
