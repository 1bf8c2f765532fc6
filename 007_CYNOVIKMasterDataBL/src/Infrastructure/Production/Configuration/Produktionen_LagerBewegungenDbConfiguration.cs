/*
 * Maps the rows that link a production, one of its bill-of-materials lines and a work order to
 * stock movements onto the PRODUKTIONEN_LAGERBEWEGUNGEN table. Configure sets the key and
 * generator, column details, and five one-way references, two of them to the stock-movement type.
 */
using CoreBL = JalraRo.Core.BL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{   
    public class Produktionen_LagerBewegungenDbConfiguration : IEntityTypeConfiguration<Produktionen_LagerBewegungenDb>
    {
        public void Configure(EntityTypeBuilder<Produktionen_LagerBewegungenDb> builder)
        {
            builder.ToTable("PRODUKTIONEN_LAGERBEWEGUNGEN");
            builder.HasKey(q => q.ID);

            // Same key scheme as the bill-of-materials table: a 14-character Char filled by the
            // value generator when a new row is added with its default key.
            builder.Property(q => q.ID).HasColumnName("ProdLagerBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
            // ProdStuID holds the key of a row in PRODUKTIONENSTUECKLISTEN, whose key column has
            // the same name.
            builder.Property(q => q.ProdStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArbAufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            // Checked on update and delete as described for the bill-of-materials entity; EF Core
            // does not change it here.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Menge).HasColumnName("ProdLagerBewMenge");
            builder.Property(q => q.MengeAusschuss).HasColumnName("ProdLagerBewMengeAusschuss");
            builder.Property(q => q.LagerBewIDAusschuss).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Typ).HasColumnName("ProdLagerBewTyp");
            // TransaktionID is wider than the other Char references, 50 characters.
            builder.Property(q => q.TransaktionID).HasColumnType("Char").HasMaxLength(50);

            builder.HasOne(q => q.Produktionen).WithMany().HasForeignKey(q => q.ProdID);
            builder.HasOne(q => q.ProduktionenStuecklisten).WithMany().HasForeignKey(q => q.ProdStuID);
            builder.HasOne(q => q.ArbeitsAuftraege).WithMany().HasForeignKey(q => q.ArbAufID);
            builder.HasOne(q => q.LagerBewegungen).WithMany().HasForeignKey(q => q.LagerBewID);
            // A second reference to the stock-movement type, held in its own column and
            // navigation.
            builder.HasOne(q => q.LagerBewegungen_LagerBewIDAusschuss).WithMany().HasForeignKey(q => q.LagerBewIDAusschuss);
        }
    }
}
