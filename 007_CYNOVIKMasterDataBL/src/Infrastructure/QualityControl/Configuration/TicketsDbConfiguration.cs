/*
 * Maps the TicketsDb entity onto the TICKETS table for EF Core, setting its key, column names,
 * store types, lengths, a concurrency token and four foreign-key relationships. EF Core calls
 * Configure once while it builds the model, when this configuration is applied to the model
 * builder. Properties given no HasColumnName keep their property name as the column name.
 * Properties given no HasColumnType keep the provider's default store type for their CLR type, so
 * for those only the name may change.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
public class TicketsDbConfiguration : IEntityTypeConfiguration<TicketsDb>
{
public void Configure(EntityTypeBuilder<TicketsDb> builder)
{
// The table name is set explicitly, so the entity does not take the name that EF Core's naming
// convention would otherwise pick.
builder.ToTable("TICKETS");
builder.HasKey(q => q.ID);
// The key lives in the 14-character TckID column. When an entity is added with ID still at its
// default, EF Core fills it from RadixNewIdValueGenerator, so callers need not assign one before
// saving.
builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckID").HasValueGenerator<RadixNewIdValueGenerator>();
// Unlike the 14-character ID references around it, FirmaID is only 3 characters wide. Because it
// is a Char column, the database pads shorter values with blanks to that width.
builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
builder.Property(q => q.TckRegID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("TckKJahr");
// Only the column name changes here. Nummer, like the other properties mapped with just
// HasColumnName, keeps the provider's default type for its CLR type.
builder.Property(q => q.Nummer).HasColumnName("TckNummer");
builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("TckNummerZusatz");
builder.Property(q => q.DokID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.DokZeit).HasColumnName("TckDokZeit");
builder.Property(q => q.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.TckAktTeamID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.TckAktMitArbID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.LetzteAktion).HasColumnName("TckLetzteAktion");
builder.Property(q => q.PriorID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.SMZustandID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.Beginn).HasColumnName("TckBeginn");
builder.Property(q => q.BeginnZeit).HasColumnName("TckBeginnZeit");
builder.Property(q => q.Ende).HasColumnName("TckEnde");
builder.Property(q => q.EndeZeit).HasColumnName("TckEndeZeit");
builder.Property(q => q.GeplanteDauer).HasColumnName("TckGeplanteDauer");
// Varchar2 columns hold variable-length text up to the stated maximum. EF Core does not truncate
// longer strings, so a value over 200 characters fails when the database writes it.
builder.Property(q => q.Beschreibung).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("TckBeschreibung");
builder.Property(q => q.TechnischenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TckTechnischenText");
builder.Property(q => q.KundenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TckKundenText");
builder.Property(q => q.TckVaterTckID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
// EF Core adds the loaded UpdateCnt value to the WHERE clause of each UPDATE and DELETE. If
// another writer has changed it, no row matches and SaveChanges throws
// DbUpdateConcurrencyException.
builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.AktuelleEbene).HasColumnName("TckAktuelleEbene");
// VaterTckID1 to VaterTckID5 are mapped only as 14-character columns. Unlike TckVaterTckID, no
// relationship is configured for them, so EF Core neither links nor loads tickets through these
// columns.
builder.Property(q => q.VaterTckID1).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckVaterTckID1");
builder.Property(q => q.VaterTckID2).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckVaterTckID2");
builder.Property(q => q.VaterTckID3).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckVaterTckID3");
builder.Property(q => q.VaterTckID4).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckVaterTckID4");
builder.Property(q => q.VaterTckID5).HasColumnType("Char").HasMaxLength(14).HasColumnName("TckVaterTckID5");
builder.Property(q => q.EPKlaID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.FakturierStatus).HasColumnName("TckFakturierStatus");
builder.Property(q => q.VKRecID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.VKLfsID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.ZeitenFakturieren).HasColumnName("TckZeitenFakturieren");
builder.Property(q => q.ErsatzteileFakturieren).HasColumnName("TckErsatzteileFakturieren");
builder.Property(q => q.KassID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.KunAuftragDatum).HasColumnName("TckKunAuftragDatum");
builder.Property(q => q.KunAuftragNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("TckKunAuftragNummer");
builder.Property(q => q.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.OutlookTerminText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("TckOutlookTerminText");
builder.Property(q => q.FlagWartung).HasColumnName("TckFlagWartung");
builder.Property(q => q.FlagCRT).HasColumnName("TckFlagCRT");
builder.Property(q => q.FlagCDT).HasColumnName("TckFlagCDT");
builder.Property(q => q.FlagCST).HasColumnName("TckFlagCST");
builder.Property(q => q.FlagMCBC).HasColumnName("TckFlagMCBC");
builder.Property(q => q.FlagMDBC).HasColumnName("TckFlagMDBC");
builder.Property(q => q.CRT).HasColumnName("TckCRT");
builder.Property(q => q.CDT).HasColumnName("TckCDT");
builder.Property(q => q.CST).HasColumnName("TckCST");
builder.Property(q => q.VKRecIDUmbuchung).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.PlanTermin).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TckPlanTermin");
builder.Property(q => q.OutlookTerminBeschreibung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("TckOutlookTerminBeschreibung");
builder.Property(q => q.MwstSplitPayment).HasColumnName("TckMwstSplitPayment");
builder.Property(q => q.ProtokollierungNummer).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TckProtokollierungNummer");
builder.Property(q => q.ProtokollierungDatum).HasColumnName("TckProtokollierungDatum");
builder.Property(q => q.RifAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("TckRifAmministrazione");
builder.Property(q => q.RecalcNachkalk).HasColumnName("TckRecalcNachkalk");
builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.Template).HasColumnName("TckTemplate");
builder.Property(q => q.CRTSLA).HasColumnName("TckCRTSLA");
builder.Property(q => q.CDTSLA).HasColumnName("TckCDTSLA");
builder.Property(q => q.CSTSLA).HasColumnName("TckCSTSLA");
builder.Property(q => q.CRTSLAEnde).HasColumnName("TckCRTSLAEnde");
builder.Property(q => q.CDTSLAEnde).HasColumnName("TckCDTSLAEnde");
builder.Property(q => q.CSTSLAEnde).HasColumnName("TckCSTSLAEnde");
builder.Property(q => q.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.SMVertrIDSLA).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.EKLfsID).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.VKLfsIDEingang).HasColumnType("Char").HasMaxLength(14);
builder.Property(q => q.ZartID).HasColumnType("Char").HasMaxLength(14);
// Each relationship sets a reference navigation on TicketsDb with WithMany() and no collection on
// the other side. The named property becomes the foreign key, so setting the navigation or the ID
// property defines the same link.
builder.HasOne<RegisterDb>(q => q.Register_TckRegID).WithMany().HasForeignKey(q => q.TckRegID);
builder.HasOne<SMZustaendeDb>(q => q.SMZustaende).WithMany().HasForeignKey(q => q.SMZustandID);
// The ticket refers to another row of the same TICKETS table through TckVaterTckID, which makes a
// self-referencing relationship.
builder.HasOne<TicketsDb>(q => q.Tickets_TckVaterTckID).WithMany().HasForeignKey(q => q.TckVaterTckID);
builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_EPKlaID).WithMany().HasForeignKey(q => q.EPKlaID);
}
}
}
