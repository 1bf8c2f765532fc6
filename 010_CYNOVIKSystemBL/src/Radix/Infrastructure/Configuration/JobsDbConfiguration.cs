/*
 * Maps the JobsDb entity onto the JOBS table for EF Core. When the model is built, Configure ties
 * each property to a column, and most columns get a Job prefix. Many calls also fix an Oracle
 * column type and length. The key is the single ID column JobID, which RadixNewIdValueGenerator
 * fills when a new entity is added without one, and UpdateCnt guards updates against concurrent
 * changes. No runtime state is kept; the result lives only in the model EF Core builds.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
    public class JobsDbConfiguration : IEntityTypeConfiguration<JobsDb>
    {
        /// <summary>
        /// Each call here only records metadata in the model and returns a builder for chaining, so
        /// the order of the calls does not change the result.
        /// </summary>
        public void Configure(EntityTypeBuilder<JobsDb> builder)
        {
            // Only the table name is given and no schema, so the model's default schema applies.
            builder.ToTable("JOBS");

            // Primärschlüssel setzen. HasKey() erfordert mindestens einen der public Getter 
            builder.HasKey(c => new
            {
                c.ID,
            });
            // ID is a fixed-length Char column, so Oracle pads shorter values with blanks up to
            // SysEntityConstants.MaxLenId. EF Core asks RadixNewIdValueGenerator for a value only
            // when a JobsDb is added with ID still at its default; an ID set beforehand is kept.
            builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("JobID").HasValueGenerator<RadixNewIdValueGenerator>();
            // EF Core does not check HasMaxLength when saving, so a Kode longer than 30 characters
            // is rejected by Oracle at SaveChanges, not by this mapping.
            builder.Property(c => c.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("JobKode");
            builder.Property(c => c.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("JobBezeichnung1");
            builder.Property(c => c.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("JobBezeichnung2");
            builder.Property(c => c.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("JobBezeichnung3");
            builder.Property(c => c.ServerBenID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("JobServerBenID");
            builder.Property(c => c.BenID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("JobBenID");
            // Properties without HasColumnType, like this one, get the column type the provider
            // derives from the property's CLR type; only the column name is set here.
            builder.Property(c => c.AufrufArt).HasColumnName("JobAufrufArt");
            builder.Property(c => c.Aufruf).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("JobAufruf");
            builder.Property(c => c.WiederholungsArt).HasColumnName("JobWiederholungsArt");
            builder.Property(c => c.MonatlichArt).HasColumnName("JobMonatlichArt");
            builder.Property(c => c.AusfuehrungNachher).HasColumnName("JobAusfuehrungNachher");
            builder.Property(c => c.StartDatum).HasColumnName("JobStartDatum");
            builder.Property(c => c.StartZeit).HasColumnName("JobStartZeit");
            builder.Property(c => c.EndeDatum).HasColumnName("JobEndeDatum");
            builder.Property(c => c.EndeZeit).HasColumnName("JobEndeZeit");
            builder.Property(c => c.Intervall).HasColumnName("JobIntervall");
            builder.Property(c => c.Montag).HasColumnName("JobMontag");
            builder.Property(c => c.Dienstag).HasColumnName("JobDienstag");
            builder.Property(c => c.Mittwoch).HasColumnName("JobMittwoch");
            builder.Property(c => c.Donnerstag).HasColumnName("JobDonnerstag");
            builder.Property(c => c.Freitag).HasColumnName("JobFreitag");
            builder.Property(c => c.Samstag).HasColumnName("JobSamstag");
            builder.Property(c => c.Sonntag).HasColumnName("JobSonntag");
            builder.Property(c => c.Monatstag).HasColumnName("JobMonatstag");
            builder.Property(c => c.LetzterAufruf).HasColumnName("JobLetzterAufruf");
            builder.Property(c => c.Inaktiv).HasColumnName("JobInaktiv");
            // UpdateCnt is a concurrency token. EF Core puts its loaded value into the WHERE
            // clause of every UPDATE and DELETE. If another writer has changed it, no row matches
            // and SaveChanges throws DbUpdateConcurrencyException. Without HasColumnName, the
            // column keeps the property name.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            // CreateUser, UpdateUser and FirmaID carry no Job prefix; they map to columns named
            // exactly like the properties, so those names must exist in JOBS as they stand.
            builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
            builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
            builder.Property(c => c.Status).HasColumnName("JobStatus");
            builder.Property(c => c.StatusText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("JobStatusText");
            builder.Property(c => c.AusfuehrungText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("JobAusfuehrungText");
            builder.Property(c => c.EinstellungenName).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("JobEinstellungenName");
            builder.Property(c => c.Bedingung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("JobBedingung");
            builder.Property(c => c.AufrufObjekt).HasColumnName("JobAufrufObjekt");
            builder.Property(c => c.AufrufMethode).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("JobAufrufMethode");
            builder.Property(c => c.Fehlerbehandlung).HasColumnName("JobFehlerbehandlung");
            builder.Property(c => c.Prioritaet).HasColumnName("JobPrioritaet");
            // FirmaID uses its own length constant, MaxLenFirmaId, and not MaxLenId like the other
            // ID columns.
            builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
            builder.Property(c => c.Typ).HasColumnName("JobTyp");
            builder.Property(c => c.SystemJob).HasColumnName("JobSystemJob");
            builder.Property(c => c.AusfuehrungJetzt).HasColumnName("JobAusfuehrungJetzt");
            builder.Property(c => c.Lauf).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("JobLauf");
            builder.Property(c => c.Fenster).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("JobFenster");
            builder.Property(c => c.Schreibgeschuetzt).HasColumnName("JobSchreibgeschuetzt");
            builder.Property(c => c.Monatstage).HasColumnType("Varchar2").HasMaxLength(32).HasColumnName("JobMonatstage");
            builder.Property(c => c.Monate).HasColumnType("Varchar2").HasMaxLength(12).HasColumnName("JobMonate");
            builder.Property(c => c.Stunden).HasColumnType("Varchar2").HasMaxLength(48).HasColumnName("JobStunden");
            // DlgSprid is Char(3), the same type and length as SprID in SPRACHEN.
            builder.Property(c => c.DlgSprid).HasColumnType("Char").HasMaxLength(3).HasColumnName("JobDlgSprid");
            builder.Property(c => c.GestartetInfo).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("JobGestartetInfo");
            // These counters and durations are mapped by name only; the mapping sets no default
            // values, so their contents come from the entity or from the table itself.
            builder.Property(c => c.NumGestartet).HasColumnName("JobNumGestartet");
            builder.Property(c => c.NumBeendetOk).HasColumnName("JobNumBeendetOk");
            builder.Property(c => c.NumBeendetWarnungen).HasColumnName("JobNumBeendetWarnungen");
            builder.Property(c => c.NumBeendetFehler).HasColumnName("JobNumBeendetFehler");
            builder.Property(c => c.NumBeendetFehlerSchwer).HasColumnName("JobNumBeendetFehlerSchwer");
            builder.Property(c => c.NumZeitSek).HasColumnName("JobNumZeitSek");
            builder.Property(c => c.ImportProtvorhandenDT).HasColumnName("JobImportProtvorhandenDT");
            builder.Property(c => c.LetzteAusfuehrungDauerSek).HasColumnName("JobLetzteAusfuehrungDauerSek");
        }
    }
}
