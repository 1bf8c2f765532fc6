/*
 * Maps PreisAktionenDb onto the PREISAKTIONEN table for Entity Framework Core. Configure sets a
 * generated Char(14) key, column names with a PreisAkt prefix, string types with lengths, a date
 * range, a concurrency token and a foreign key to PreisSchluesselDb through PreisSchlID. EF Core
 * applies these settings when it builds the model, so a change here changes every query and save
 * against this table.
 */
#region Usings

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DBO = CYNOVIK.MasterData.BL.Infrastructure.Article;

#endregion

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class PreisAktionenDbConfiguration
        : IEntityTypeConfiguration<DBO.PreisAktionenDb>
    {
        public void Configure(EntityTypeBuilder<DBO.PreisAktionenDb> builder)
        {
            builder.ToTable("PREISAKTIONEN");
            // The key is the single member ID, stored as Char(14) in column PreisAktID and filled
            // by the Radix generator when an entity is added.
            builder.HasKey(l => new { l.ID });
            // Radix Database-Mapping
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("PreisAktID")
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("PreisAktKode");
            builder.Property(x => x.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("PreisAktBezeichnung1");
            builder.Property(x => x.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("PreisAktBezeichnung2");
            builder.Property(x => x.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("PreisAktBezeichnung3");
            // DatumVon and DatumBis get only column names; their types come from the CLR
            // properties, and this mapping sets no order rule between them.
            builder.Property(x => x.DatumVon)
                .HasColumnName("PreisAktDatumVon");
            builder.Property(x => x.DatumBis)
                .HasColumnName("PreisAktDatumBis");
            builder.Property(x => x.Gesperrt)
                .HasColumnName("PreisAktGesperrt");
            builder.Property(x => x.Inaktiv)
                .HasColumnName("PreisAktInaktiv");

            // EF Core adds the original UpdateCnt value to the WHERE clause of each UPDATE and
            // DELETE, so a stale copy fails with DbUpdateConcurrencyException.
            builder.Property(l => l.UpdateCnt)
                .IsConcurrencyToken();
            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // PreisSchlID is Char(14), the same fixed width as the generated IDs, because it holds
            // the key of a PreisSchluesselDb row.
            builder.Property(x => x.PreisSchlID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            
            // Navigation PreisSchluessel resolves PreisSchlID to its PreisSchluesselDb row.
            // WithMany with a null name adds no collection on PreisSchluesselDb, so the link can
            // be followed only from this side.
            builder.HasOne<DBO.PreisSchluesselDb>(q => q.PreisSchluessel)
                .WithMany((string)null)
                .HasForeignKey(q => q.PreisSchlID)
                ;

        }
    }
}
