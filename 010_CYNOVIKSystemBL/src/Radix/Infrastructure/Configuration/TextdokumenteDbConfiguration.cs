/*
 * Maps TextdokumenteDb to the TEXTDOKUMENTE table for Entity Framework Core. Most properties are
 * renamed to TXDok-prefixed columns, and store types and lengths are set. ID is the single key,
 * filled by RadixNewIdValueGenerator on add. UpdateCnt is checked as a concurrency token.
 * Properties not named here keep EF conventions.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextdokumenteDbConfiguration : IEntityTypeConfiguration<TextdokumenteDb> 
{ 
    
    public void Configure(EntityTypeBuilder<TextdokumenteDb> builder) 
    { 
        builder.ToTable("TEXTDOKUMENTE"); 
        // An anonymous object with one member gives a single-column key; adding members would make
        // the key composite.
        builder.HasKey(t=>new { t.ID }); 
         
        // EF calls RadixNewIdValueGenerator for ID when an entity is added with ID still unset;
        // the length is SysEntityConstants.MaxLenId.
        builder.Property(t=>t.ID).HasColumnName("TXDokID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasValueGenerator<RadixNewIdValueGenerator>(); 
        // Char columns are fixed-length, so values shorter than 100 characters can come back
        // padded.
        builder.Property(t=>t.Kode).HasColumnName("TXDokKode").HasColumnType("Char").HasMaxLength(100); 
        // Without HasColumnName, FirmaID keeps its property name as the column name.
        builder.Property(t=>t.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId); 
        builder.Property(t=>t.Bezeichnung1).HasColumnName("TXDokBezeichnung1").HasColumnType("Varchar2").HasMaxLength(200); 
        builder.Property(t=>t.Bezeichnung2).HasColumnName("TXDokBezeichnung2").HasColumnType("Varchar2").HasMaxLength(200); 
        builder.Property(t=>t.Bezeichnung3).HasColumnName("TXDokBezeichnung3").HasColumnType("Varchar2").HasMaxLength(200); 
        // Properties without HasColumnType, like Typ, get the store type EF derives from their CLR
        // type.
        builder.Property(t=>t.Typ).HasColumnName("TXDokTyp"); 
        // EF adds UpdateCnt to the WHERE clause of updates and deletes; if it has changed
        // meanwhile, SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(t=>t.UpdateCnt).IsConcurrencyToken(true); 
        builder.Property(t=>t.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId); 
        builder.Property(t=>t.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId); 
        builder.Property(t=>t.Temporaer).HasColumnName("TXDokTemporaer"); 
        builder.Property(t=>t.EMail).HasColumnName("TXDokEMail").HasColumnType("Varchar2").HasMaxLength(4000); 
        builder.Property(t=>t.Betreff).HasColumnName("TXDokBetreff").HasColumnType("Varchar2").HasMaxLength(4000); 
        builder.Property(t=>t.Notiz).HasColumnName("TXDokNotiz").HasColumnType("Varchar2").HasMaxLength(4000); 
        builder.Property(t=>t.BenID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId); 
        builder.Property(t=>t.Datum).HasColumnName("TXDokDatum"); 
        // The column name is used exactly as written, with TxDok in mixed case.
        builder.Property(t=>t.Herkunft).HasColumnName("TxDokHerkunft"); 
        builder.Property(t=>t.Gedruckt).HasColumnName("TXDokGedruckt"); 
        builder.Property(t=>t.EmailSender).HasColumnName("TXDokEmailSender").HasColumnType("Varchar2").HasMaxLength(100); 
        // TXDPropWert1 to TXDPropWert10 keep their property names as column names, each up to 250
        // characters.
        builder.Property(t=>t.TXDPropWert1).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert2).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert3).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert4).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert5).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert6).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert7).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert8).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert9).HasColumnType("Varchar2").HasMaxLength(250); 
        builder.Property(t=>t.TXDPropWert10).HasColumnType("Varchar2").HasMaxLength(250); 
        // Clob columns such as TextHTML and TextVonDateiNameMacro get no length limit here.
        builder.Property(t=>t.TextHTML).HasColumnName("TXDokTextHTML").HasColumnType("Clob");
        builder.Property(t => t.CPKode).HasColumnType("Char").HasMaxLength(20);
        builder.Property(t => t.TextVonDatei).HasColumnName("TXDokTextVonDatei");
        builder.Property(t => t.Exportiert).HasColumnName("TXDokExportiert");
        builder.Property(t => t.Archiviert).HasColumnName("TXDokArchiviert");
        builder.Property(t => t.ArchiviertToken).HasColumnName("TXDokArchiviertToken").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(t => t.ProtokollVergeben).HasColumnName("TXDokProtokollVergeben");
        builder.Property(t => t.Protokollnummer).HasColumnName("TXDokProtokollnummer");
        builder.Property(t => t.PECEMAIL).HasColumnName("TXDokPECEMAIL");
        builder.Property(t => t.TextVonDateiNameMacro).HasColumnName("TXDokTextVonDateiNameMacro").HasColumnType("Clob");
        builder.Property(t => t.TextVonDateiNameEditable).HasColumnName("TXDokTextVonDateiNameEditable");
    } 
    
}
