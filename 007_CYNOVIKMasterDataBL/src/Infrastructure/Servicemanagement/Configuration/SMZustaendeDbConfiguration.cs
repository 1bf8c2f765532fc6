/*
 * Maps the service-management state entity onto table SMZUSTAENDE. It has a generated 14-character
 * key, a 10-character code, three 50-character descriptions, and columns for flags, order, colour
 * and remarks. No relationships are configured, so FirmaID and the user columns are plain Char
 * fields here.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class SMZustaendeDbConfiguration : IEntityTypeConfiguration<SMZustaendeDb>
    {
        public void Configure(EntityTypeBuilder<SMZustaendeDb> builder)
        {
            builder.ToTable("SMZUSTAENDE"); 
            builder.HasKey(t => new {t.ID });
            // The key is stored as SMZustandID. RadixNewIdValueGenerator fills it when an entity
            // is added without a value.
            builder.Property(t => t.ID).HasColumnName("SMZustandID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode is a fixed-width Char(10). Under standard CHAR semantics a shorter value is
            // padded with spaces to 10 characters.
            builder.Property(t => t.Kode).HasColumnName("SMZustandKode").HasColumnType("Char").HasMaxLength(10);
            // There are three parallel descriptions, each capped at 50 characters.
            builder.Property(t => t.Bezeichnung1).HasColumnName("SMZustandBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(t => t.Bezeichnung2).HasColumnName("SMZustandBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(t => t.Bezeichnung3).HasColumnName("SMZustandBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(t => t.Status).HasColumnName("SMZustandStatus");
            builder.Property(t => t.Folge).HasColumnName("SMZustandFolge");
            builder.Property(t => t.Farbe).HasColumnName("SMZustandFarbe");
            builder.Property(t => t.Ticket).HasColumnName("SMZustandTicket");
            builder.Property(t => t.Aktivitaet).HasColumnName("SMZustandAktivitaet");
            builder.Property(t => t.Bemerkung).HasColumnName("SMZustandBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(t => t.Gesperrt).HasColumnName("SMZustandGesperrt");
            // The column is spelled SMZustandInAktiv, with a capital A that the property name
            // lacks. Keep it exactly as written so it matches the table.
            builder.Property(t => t.Inaktiv).HasColumnName("SMZustandInAktiv");
            // A stale UpdateCnt makes an update or delete of this row fail with a concurrency
            // exception.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // This text column is capped at 20 characters, the shortest text column in the table.
            builder.Property(t => t.OutlookKatTxt).HasColumnName("SMZustandOutlookKatTxt").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(t => t.OutlookKatFarbe).HasColumnName("SMZustandOutlookKatFarbe");
            // The Ignore flags and EndeCRT use the SMZustand prefix. Their database type follows
            // the property's CLR type, since none is set here.
            builder.Property(t => t.IgnoreCRT).HasColumnName("SMZustandIgnoreCRT");
            builder.Property(t => t.IgnoreCDT).HasColumnName("SMZustandIgnoreCDT");
            builder.Property(t => t.IgnoreCST).HasColumnName("SMZustandIgnoreCST");
            builder.Property(t => t.Vertrag).HasColumnName("SMZustandVertrag");
            builder.Property(t => t.EndeCRT).HasColumnName("SMZustandEndeCRT");
        }
    }
}
