/*
 * Maps the TicketsDb entity onto the TICKETS table for Entity Framework Core. It sets the table
 * name, a single-column key with a generated value, and column names, store types and lengths for
 * each property. It also marks one concurrency token and wires many-to-one links to related
 * entities. Properties given no HasColumnName keep their property name as the column name by EF
 * Core convention. That is why the ID-style columns have no Tck prefix while most plain data
 * columns are renamed to Tck-prefixed names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class TicketsDbConfiguration : IEntityTypeConfiguration<TicketsDb>
    {
        public void Configure(EntityTypeBuilder<TicketsDb> builder)
        {
            builder.ToTable("TICKETS");

            // The anonymous type holds one member, so this is a single-column key equivalent to
            // HasKey(k => k.ID). Adding a member here would make the key composite and change
            // every foreign key that points at tickets.
            builder.HasKey(k => new { k.ID });

            // The key is stored in TckID as a 14-character Char column, the same width as every
            // ID-style foreign key column below. RadixNewIdValueGenerator supplies the value when
            // a new entity is added without one, so callers need not assign IDs themselves.
            builder.Property(p => p.ID).HasColumnName("TckID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();;
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(p => p.TckRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KJahr).HasColumnName("TckKJahr").HasColumnType("Char").HasMaxLength(8);
            // With no column type given, the store type comes from the provider's default mapping
            // for the property's CLR type.
            builder.Property(p => p.Nummer).HasColumnName("TckNummer");
            builder.Property(p => p.NummerZusatz).HasColumnName("TckNummerZusatz").HasColumnType("Char").HasMaxLength(1);
            builder.Property(p => p.DokID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokZeit).HasColumnName("TckDokZeit");
            builder.Property(p => p.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.TckAktTeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.TckAktMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LetzteAktion).HasColumnName("TckLetzteAktion");
            builder.Property(p => p.PriorID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Beginn).HasColumnName("TckBeginn");
            builder.Property(p => p.BeginnZeit).HasColumnName("TckBeginnZeit");
            builder.Property(p => p.Ende).HasColumnName("TckEnde");
            builder.Property(p => p.EndeZeit).HasColumnName("TckEndeZeit");
            builder.Property(p => p.GeplanteDauer).HasColumnName("TckGeplanteDauer");
            // HasMaxLength only describes the column. EF Core does not shorten a longer string, so
            // an oversized Beschreibung or text value reaches the database unchanged on save.
            builder.Property(p => p.Beschreibung).HasColumnName("TckBeschreibung").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(p => p.TechnischenText).HasColumnName("TckTechnischenText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(p => p.KundenText).HasColumnName("TckKundenText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(p => p.TckVaterTckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
            // UpdateCnt is added to the WHERE clause of every UPDATE and DELETE for a ticket. For
            // example, if a ticket is read with UpdateCnt 5 and another save has since changed the
            // stored value to 6, the update matches zero rows and EF Core throws
            // DbUpdateConcurrencyException. This configuration neither generates nor increments
            // the value.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AktuelleEbene).HasColumnName("TckAktuelleEbene");
            // The five VaterTckID columns are plain 14-character columns with no relationship
            // configured below. Unlike TckVaterTckID, no navigation or foreign key constraint is
            // modelled for them.
            builder.Property(p => p.VaterTckID1).HasColumnName("TckVaterTckID1").HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VaterTckID2).HasColumnName("TckVaterTckID2").HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VaterTckID3).HasColumnName("TckVaterTckID3").HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VaterTckID4).HasColumnName("TckVaterTckID4").HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VaterTckID5).HasColumnName("TckVaterTckID5").HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EPKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FakturierStatus).HasColumnName("TckFakturierStatus");
            // Like AufID, BestID, KassID and the other ID columns further down, this one has no
            // HasOne mapping, so EF Core treats it as an ordinary string column.
            builder.Property(p => p.VKRecID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VKLfsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BestID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZeitenFakturieren).HasColumnName("TckZeitenFakturieren");
            builder.Property(p => p.ErsatzteileFakturieren).HasColumnName("TckErsatzteileFakturieren");
            builder.Property(p => p.KassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KunAuftragDatum).HasColumnName("TckKunAuftragDatum");
            builder.Property(p => p.KunAuftragNummer).HasColumnName("TckKunAuftragNummer").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(p => p.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.OutlookTerminText).HasColumnName("TckOutlookTerminText").HasColumnType("Varchar2").HasMaxLength(200);
            // The Flag and CRT/CDT/CST columns take their types from the CLR property types. Only
            // their column names are fixed here.
            builder.Property(p => p.FlagWartung).HasColumnName("TckFlagWartung");
            builder.Property(p => p.FlagCRT).HasColumnName("TckFlagCRT");
            builder.Property(p => p.FlagCDT).HasColumnName("TckFlagCDT");
            builder.Property(p => p.FlagCST).HasColumnName("TckFlagCST");
            builder.Property(p => p.FlagMCBC).HasColumnName("TckFlagMCBC");
            builder.Property(p => p.FlagMDBC).HasColumnName("TckFlagMDBC");
            builder.Property(p => p.CRT).HasColumnName("TckCRT");
            builder.Property(p => p.CDT).HasColumnName("TckCDT");
            builder.Property(p => p.CST).HasColumnName("TckCST");
            builder.Property(p => p.VKRecIDUmbuchung).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.CallID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PlanTermin).HasColumnName("TckPlanTermin").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(p => p.OutlookTerminBeschreibung).HasColumnName("TckOutlookTerminBeschreibung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(p => p.MwstSplitPayment).HasColumnName("TckMwstSplitPayment");
            builder.Property(p => p.ProtokollierungNummer).HasColumnName("TckProtokollierungNummer").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(p => p.ProtokollierungDatum).HasColumnName("TckProtokollierungDatum");
            builder.Property(p => p.RifAmministrazione).HasColumnName("TckRifAmministrazione").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(p => p.RecalcNachkalk).HasColumnName("TckRecalcNachkalk");
            builder.Property(p => p.AufStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Template).HasColumnName("TckTemplate");
            // The SLA time columns and their Ende counterparts are mapped by name only, in the
            // same way as the plain CRT/CDT/CST columns above.
            builder.Property(p => p.CRTSLA).HasColumnName("TckCRTSLA");
            builder.Property(p => p.CDTSLA).HasColumnName("TckCDTSLA");
            builder.Property(p => p.CSTSLA).HasColumnName("TckCSTSLA");
            builder.Property(p => p.CRTSLAEnde).HasColumnName("TckCRTSLAEnde");
            builder.Property(p => p.CDTSLAEnde).HasColumnName("TckCDTSLAEnde");
            builder.Property(p => p.CSTSLAEnde).HasColumnName("TckCSTSLAEnde");
            builder.Property(p => p.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SMVertrIDSLA).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EKLfsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VKLfsIDEingang).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZartID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SLAAusGrundID).HasColumnType("Char").HasMaxLength(14);

            // Each HasOne(...).WithMany() with no collection argument defines a many-to-one link
            // that has no inverse navigation on the target entity. The named property is used as
            // the foreign key instead of a shadow property.
            builder.HasOne(o => o.Register_TckRegID).WithMany().HasForeignKey(k => k.TckRegID);
            builder.HasOne(o => o.Dokumente).WithMany().HasForeignKey(k => k.DokID);
            builder.HasOne(o => o.Mitarbeiter_TckVerantwMitArbID).WithMany().HasForeignKey(k => k.TckVerantwMitArbID);
            builder.HasOne(o => o.Teams_TckAktTeamID).WithMany().HasForeignKey(k => k.TckAktTeamID);
            builder.HasOne(o => o.Mitarbeiter_TckAktMitArbID).WithMany().HasForeignKey(k => k.TckAktMitArbID);
            builder.HasOne(o => o.Prioritaeten).WithMany().HasForeignKey(k => k.PriorID);
            builder.HasOne(o => o.SMZustaende).WithMany().HasForeignKey(k => k.SMZustandID);
            // This is a self-reference: TckVaterTckID points at another row of the same TICKETS
            // table through its TckID key.
            builder.HasOne(o => o.Tickets_TckVaterTckID).WithMany().HasForeignKey(k => k.TckVaterTckID);
            builder.HasOne(o => o.SMFakturierArten).WithMany().HasForeignKey(k => k.SMFakArtID);
            builder.HasOne(o => o.Klassifizierungen_EPKlaID).WithMany().HasForeignKey(k => k.EPKlaID);
            builder.HasOne(o => o.SMVertraege).WithMany().HasForeignKey(k => k.SMVertrID);
            builder.HasOne(o => o.Calls).WithMany().HasForeignKey(k => k.CallID);
            // This is the second link to SMVertraege, kept separate from SMVertrID by its own
            // foreign key SMVertrIDSLA. A ticket can therefore reference two different contracts.
            builder.HasOne(o => o.SMVertraege_SMVertrIDSLA).WithMany().HasForeignKey(k => k.SMVertrIDSLA);
        }
    }
}
