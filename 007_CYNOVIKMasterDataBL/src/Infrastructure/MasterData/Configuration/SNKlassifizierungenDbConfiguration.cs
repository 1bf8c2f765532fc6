/*
 * Maps SNKlassifizierungenDb onto the table SNKLASSIFIZIERUNGEN for Entity Framework Core. Each
 * row links one Seriennummern entry and one Klassifizierungen entry through Snid and KlaID, and
 * also holds the Folge column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
   public class SNKlassifizierungenDbConfiguration : IEntityTypeConfiguration<SNKlassifizierungenDb>
   {
      public void Configure(EntityTypeBuilder<SNKlassifizierungenDb> builder)
      {
         builder.ToTable("SNKLASSIFIZIERUNGEN");
         builder.HasKey("ID");
         builder.Property("ID").HasColumnName("SNKlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
         builder.Property("Snid").HasColumnType("Char").HasMaxLength(14);
         builder.Property("KlaID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
         builder.Property("Folge").HasColumnName("SNKlaFolge");
         // Updates and deletes compare UpdateCnt with the value that was loaded. They fail with a
         // concurrency exception when another save changed the row first.
         builder.Property("UpdateCnt").IsConcurrencyToken();
         builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
         builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);

         // Both links are many-to-one with no inverse collection, and they are keyed by the
         // 14-character Snid and KlaID.
         builder.HasOne(s => s.Seriennummern).WithMany()
           .HasForeignKey(q => new { q.Snid });

         builder.HasOne(s => s.Klassifizierungen).WithMany()
           .HasForeignKey(q => new { q.KlaID });


      }
   }
}
