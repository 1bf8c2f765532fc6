/*
 * Maps the LagerDb entity onto the LAGER table for Entity Framework Core. It sets the key, column
 * names and fixed-length Char columns, and links the entity to Register and Dokumente entities.
 * Once this class is registered with the model builder, EF Core calls Configure while building the
 * model, and every later query and save of LagerDb uses this mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class LagerDbConfiguration : IEntityTypeConfiguration<LagerDb>
    {
        public void Configure(EntityTypeBuilder<LagerDb> builder)
        {
            builder.ToTable("LAGER");
            builder.HasKey(q => q.ID);
            // Keys are stored in column LagerID as 14-character Char values.
            // RadixNewIdValueGenerator fills the key when a new entity is added without an ID, so
            // the generator's output has to fit in 14 characters.
            builder.Property(q => q.ID).HasMaxLength(14).HasColumnType("Char").HasColumnName("LagerID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasMaxLength(3).HasColumnType("Char");
            builder.Property(q => q.LagerRegID).HasMaxLength(14).HasColumnType("Char");
            // BJahr is kept as 8 fixed characters rather than a number, and a Char column pads a
            // shorter value with trailing blanks.
            builder.Property(q => q.BJahr).HasMaxLength(8).HasColumnType("Char").HasColumnName("LagerBJahr");
            builder.Property(q => q.Nummer).HasColumnName("LagerNummer");
            builder.Property(q => q.NummerZusatz).HasMaxLength(1).HasColumnType("Char").HasColumnName("LagerNummerZusatz");
            builder.Property(q => q.DokID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.Automatisch).HasColumnName("LagerAutomatisch");
            builder.Property(q => q.Datum).HasColumnName("LagerDatum");
            builder.Property(q => q.KW).HasColumnName("LagerKW");
            builder.Property(q => q.KWJahr).HasColumnName("LagerKWJahr");
            // EF Core puts the original UpdateCnt in the WHERE clause of updates and deletes. If
            // another writer changed it in the meantime, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.UpdateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.Definitiv).HasColumnName("LagerDefinitiv");
            builder.Property(q => q.AufID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.VKLfsID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.BestID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.DokIDVonPackmittel).HasMaxLength(14).HasColumnType("Char");

            // WithMany() with no argument means the related entities carry no collection of
            // LagerDb rows. Only the foreign-key properties on this side link them.
            builder.HasOne(q => q.Register_LagerRegID).WithMany().HasForeignKey(q => q.LagerRegID);
            builder.HasOne(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);
            // Dokumente is reached through two separate keys. This second navigation names its own
            // foreign key so that EF keeps it apart from the DokID relationship.
            builder.HasOne(q => q.Dokumente_DokIDVonPackmittel).WithMany().HasForeignKey(q => q.DokIDVonPackmittel);
        }
    }
}
