/*
 * Maps KundenAdressenDb onto the KUNDENADRESSEN table, where each row references one customer
 * through KunID and one address through AdrID. The IDs are fixed-length CHAR columns, and the key
 * comes from the same generator as the other master-data tables.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{ 
    public class KundenAdressenDbConfiguration : IEntityTypeConfiguration<KundenAdressenDb>        
    {
        public void Configure(EntityTypeBuilder<KundenAdressenDb> builder)
        {

            builder.ToTable("KUNDENADRESSEN"); 
            // An anonymous type with a single member gives a plain one-column key on ID.
            builder.HasKey(m => new { m.ID });
            builder.Property(m => m.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("KunAdrID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(m => m.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.AdrID).HasColumnType("Char").HasMaxLength(14);
            // With no column type set, the provider picks the type from the property's CLR type.
            builder.Property(m => m.GueltigBis).HasColumnName("KunAdrGueltigBis"); 
            builder.Property(m => m.ImportID).HasColumnName("KunAdrImportID").HasColumnType("Char").HasMaxLength(14);


            // WithMany() with no argument makes a one-to-many link with no collection on KundenDb,
            // so many address rows can point to the same customer.
            builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID); //no change for deletion behavior needed
            builder.HasOne<AdressenDb>(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID); //no change for deletion behavior needed

        }
    }
}
