/*
 * Maps SMZustaendeDb onto the SMZUSTAENDE table for Entity Framework Core, which runs Configure
 * once while building its model. Most properties are renamed to SMZustand-prefixed columns, and
 * string columns get explicit Char or Varchar2 types and lengths.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    public class SMZustaendeDbConfiguration : IEntityTypeConfiguration<SMZustaendeDb>
    {
        public void Configure(EntityTypeBuilder<SMZustaendeDb> builder)
        {
            builder.ToTable("SMZUSTAENDE");
            builder.HasKey(q => q.ID);
            // The key is a 14-character Char column. When a new entity is added without an ID, EF
            // Core asks RadixNewIdValueGenerator for one, so callers need not set it.
            builder.Property(q => q.ID).HasColumnName("SMZustandID")
                .HasColumnType("Char").HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID, CreateUser and UpdateUser have no HasColumnName, so their columns take the
            // property names unchanged.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Char is fixed-length, so a code shorter than 10 characters is stored padded with
            // trailing blanks, and comparisons may need to allow for that.
            builder.Property(q => q.Kode).HasColumnName("SMZustandKode")
                .HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.Bezeichnung1).HasColumnName("SMZustandBezeichnung1")
                .HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung2).HasColumnName("SMZustandBezeichnung2")
                .HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung3).HasColumnName("SMZustandBezeichnung3")
                .HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Status).HasColumnName("SMZustandStatus");
            builder.Property(q => q.Folge).HasColumnName("SMZustandFolge");
            builder.Property(q => q.Farbe).HasColumnName("SMZustandFarbe");
            builder.Property(q => q.Ticket).HasColumnName("SMZustandTicket");
            builder.Property(q => q.Aktivitaet).HasColumnName("SMZustandAktivitaet");
            builder.Property(q => q.Bemerkung).HasColumnName("SMZustandBemerkung")
                .HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Gesperrt).HasColumnName("SMZustandGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("SMZustandInAktiv");
            // The original value of UpdateCnt goes into the WHERE clause of each UPDATE and
            // DELETE. If another writer changed the row, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. EF compares this value but does not advance it.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.OutlookKatTxt).HasColumnName("SMZustandOutlookKatTxt")
                .HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.OutlookKatFarbe).HasColumnName("SMZustandOutlookKatFarbe");
            builder.Property(q => q.IgnoreCRT).HasColumnName("SMZustandIgnoreCRT");
            builder.Property(q => q.IgnoreCDT).HasColumnName("SMZustandIgnoreCDT");
            builder.Property(q => q.IgnoreCST).HasColumnName("SMZustandIgnoreCST");
            builder.Property(q => q.Vertrag).HasColumnName("SMZustandVertrag");
            builder.Property(q => q.EndeCRT).HasColumnName("SMZustandEndeCRT");
        }
    }
}
