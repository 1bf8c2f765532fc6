/*
 * Maps SMVertraegeAktualisierungDb onto the table SMVERTRAEGEAKTUALISIERUNG for Entity Framework
 * Core. It sets the key and its value generator, column names, types and lengths, a concurrency
 * token and three many-to-one links. EF Core runs Configure once while building the model, before
 * any query or save.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
   public class SMVertraegeAktualisierungDbConfiguration : IEntityTypeConfiguration<SMVertraegeAktualisierungDb>
   {
      public void Configure(EntityTypeBuilder<SMVertraegeAktualisierungDb> builder)
      {
         builder.ToTable("SMVERTRAEGEAKTUALISIERUNG");
         builder.HasKey("ID");
         // Key column SMVertrAktID is Char(14). RadixNewIdValueGenerator fills it when a new
         // entity is added without a key, so each ID it produces must fit in 14 characters.
         builder.Property("ID").HasColumnName("SMVertrAktID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
         builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
         builder.Property("KunID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("Menge").HasColumnName("SMVertrAktMenge");
         builder.Property("Datum").HasColumnName("SMVertrAktDatum");
         builder.Property("Bemerkung").HasColumnName("SMVertrAktBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
         // EF Core puts the loaded UpdateCnt into the WHERE clause of updates and deletes. If the
         // row changed in the meantime, SaveChanges throws a DbUpdateConcurrencyException instead
         // of overwriting the row.
         builder.Property("UpdateCnt").IsConcurrencyToken();
         builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
         builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
         builder.Property("SMVertrBewID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("BemerkungIntern").HasColumnName("SMVertrAktBemerkungIntern").HasColumnType("Varchar2").HasMaxLength(4000);
         builder.Property("EinleseZeit").HasColumnName("SMVertrAktEinleseZeit");
         builder.Property("Verwendet").HasColumnName("SMVertrAktVerwendet");
         builder.Property("ServiceKode").HasColumnName("SMVertrAktServiceKode").HasColumnType("Varchar2").HasMaxLength(255);
         builder.Property("LiefID").HasColumnType("Char").HasMaxLength(14);
         builder.Property("VKPreisHW").HasColumnName("SMVertrAktVKPreisHW");
         builder.Property("EKPreisHW").HasColumnName("SMVertrAktEKPreisHW");

         // WithMany() with no argument gives the target entities no collection back to these rows.
         // Each link uses a single-column foreign key.
         builder.HasOne(s => s.Kunden).WithMany()
           .HasForeignKey(q => new { q.KunID });

         builder.HasOne(s => s.Artikel).WithMany()
           .HasForeignKey(q => new { q.ArtID });

         builder.HasOne(s => s.Lieferanten_LiefID).WithMany()
           .HasForeignKey(q => new { q.LiefID });


      }
   }
}
